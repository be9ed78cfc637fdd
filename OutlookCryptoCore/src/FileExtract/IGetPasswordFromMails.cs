using System.Collections.Generic;

namespace OutlookCryptoCore.FileExtract
{
    /// <summary>
    /// Gives the candidate passwords found for the mail with this entry id.
    /// </summary>
    public interface IGetPasswordFromMails
    {
        List<string> GetPasswords(ItemType itemType, string mailEntryId, string matchString);
    }
}
