/*
 * Resolves an Outlook address entry to an SMTP address and a display name, and gives a new mail
 * the sending account of the mail it came from. Both helpers are static and keep no state. Callers
 * keep ownership of the COM objects they pass in; only the ExchangeUser fetched here is released
 * before returning.
 */
using Microsoft.Office.Interop.Outlook;
using OutlookCryptoCore;

namespace OutlookCrypto
{
    public static class EMailAddressHelper
    {
        /// <summary>宛先の SMTP アドレスと名前(Exchange の宛先は Exchange ユーザーから)</summary>
        public static void GetSMTPEMailAddress(AddressEntry entry, out string address, out string name)
        {
            // Both outputs start as null, so a null entry yields a null address and a null name.
            address = null;
            name = null;
            if (entry == null) { return; }

            name = entry.Name;
            // For Exchange entries the address is taken from the Exchange user's primary SMTP
            // address, and the name from that user too.
            if (entry.AddressEntryUserType == OlAddressEntryUserType.olExchangeUserAddressEntry
                || entry.AddressEntryUserType == OlAddressEntryUserType.olExchangeRemoteUserAddressEntry)
            {
                ExchangeUser user = entry.GetExchangeUser();
                if (user != null)
                {
                    address = user.PrimarySmtpAddress;
                    name = user.Name;
                    ComReleaser.Release(user);
                    return;
                }
            }
            // Reached for non-Exchange entries, and for Exchange entries whose GetExchangeUser
            // returned null. In both cases the entry's own Address and Name are used.
            address = entry.Address;
        }

        /// <summary>新しいメールを元のメールと同じアカウントから送る</summary>
        public static void CopySenderAccount(object item, MailItem mail)
        {
            MailItem original = item as MailItem;
            // Items that are not a MailItem leave the new mail's account unchanged.
            if (original == null) { return; }
            Account account = original.SendUsingAccount;
            // A null account leaves the new mail on whatever account it already has.
            if (account != null)
            {
                mail.SendUsingAccount = account;
            }
        }
    }
}
