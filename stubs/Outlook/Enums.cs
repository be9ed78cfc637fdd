// Stand-in for the Ol* enums of Microsoft.Office.Interop.Outlook that the add-in uses (values as in Outlook).
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Only olMailItem is defined; Outlook's OlItemType also has appointment, contact and other
    /// item types.
    /// </summary>
    public enum OlItemType
    {
        olMailItem = 0,
    }

    public enum OlBodyFormat
    {
        olFormatUnspecified = 0,
        olFormatPlain = 1,
        olFormatHTML = 2,
        olFormatRichText = 3,
    }

    public enum OlDefaultFolders
    {
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderDrafts = 16,
    }

    public enum OlMailRecipientType
    {
        olOriginator = 0,
        olTo = 1,
        olCC = 2,
        olBCC = 3,
    }

    public enum OlAddressEntryUserType
    {
        olExchangeUserAddressEntry = 0,
        olExchangeRemoteUserAddressEntry = 5,
        olSmtpAddressEntry = 30,
    }

    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
}
