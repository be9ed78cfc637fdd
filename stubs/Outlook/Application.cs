// Stand-in for Microsoft.Office.Interop.Outlook.Application: one in-memory mailbox (Inbox, Drafts, Sent Items),
// one explorer, and the ItemSend event that MailItem.Send() raises. No COM.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        private readonly NameSpace session;
        private readonly Explorer explorer;

        /// <summary>The user's address: OUTLOOKCRYPTO_USER_ADDRESS, else "user@localhost".</summary>
        public Application()
        {
            string address = Environment.GetEnvironmentVariable("OUTLOOKCRYPTO_USER_ADDRESS");
            if (string.IsNullOrEmpty(address)) { address = "user@localhost"; }
            DefaultAccount = new Account(address);
            session = new NameSpace(this);
            explorer = new Explorer(session);
        }

        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        public NameSpace Session { get { return session; } }

        internal Account DefaultAccount { get; }

        public NameSpace GetNamespace(string Type)
        {
            // Type is ignored here; Outlook accepts only "MAPI".
            return session;
        }

        public Explorer ActiveExplorer()
        {
            return explorer;
        }

        public object CreateItem(OlItemType ItemType)
        {
            // Only mail items can be created here, unlike Outlook, which also creates
            // appointments, contacts and other item types.
            if (ItemType != OlItemType.olMailItem) { throw new NotSupportedException(); }
            return new MailItem(this) { SendUsingAccount = DefaultAccount };
        }

        internal void RaiseItemSend(object item, ref bool cancel)
        {
            ItemSend?.Invoke(item, ref cancel);
        }
    }

    public class Account
    {
        public Account(string smtpAddress)
        {
            SmtpAddress = smtpAddress;
            DisplayName = smtpAddress;
        }

        public string SmtpAddress { get; }
        public string DisplayName { get; }
    }
}
