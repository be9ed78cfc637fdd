// Stand-in for Microsoft.Office.Interop.Outlook MailItem and MeetingItem.
// Save() gives an EntryID and keeps a new item in Drafts. Send() raises Application.ItemSend and, unless
// cancelled, moves the item to Sent Items and puts a received copy into the Inbox (a mail sent here arrives here).
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public class MailItem
    {
        /// <summary>Outlook's "no date" value.</summary>
        private static readonly DateTime NoDate = new DateTime(4501, 1, 1);

        private string body;
        private string htmlBody;
        private Folder folder;

        internal MailItem(Application application)
        {
            Application = application;
            Recipients = new Recipients();
            Attachments = new Attachments();
            BodyFormat = OlBodyFormat.olFormatPlain;
            DeferredDeliveryTime = NoDate;
            SentOn = NoDate;
            ReceivedTime = NoDate;
        }

        public Application Application { get; }

        /// <summary>The folder the item is in (null before Save or Send).</summary>
        public object Parent { get { return folder; } }

        /// <summary>null until the item is saved or sent.</summary>
        public string EntryID { get; private set; }

        public string Subject { get; set; }

        public OlBodyFormat BodyFormat { get; set; }

        public string Body
        {
            get { return body; }
            set { body = value; htmlBody = null; }
        }

        /// <summary>Without an HTML body of its own, the plain body as HTML. Setting it makes the item HTML.</summary>
        public string HTMLBody
        {
            get { return htmlBody ?? "<html><body><pre>" + WebUtility.HtmlEncode(body ?? "") + "</pre></body></html>"; }
            set
            {
                htmlBody = value;
                body = WebUtility.HtmlDecode(Regex.Replace(value ?? "", "<[^>]*>", ""));
                BodyFormat = OlBodyFormat.olFormatHTML;
            }
        }

        /// <summary>"a;b" fills Recipients with To recipients; reads the names joined by "; ".</summary>
        public string To
        {
            get { return GetRecipients(OlMailRecipientType.olTo); }
            set { SetRecipients(OlMailRecipientType.olTo, value); }
        }

        public string CC
        {
            get { return GetRecipients(OlMailRecipientType.olCC); }
            set { SetRecipients(OlMailRecipientType.olCC, value); }
        }

        public string BCC
        {
            get { return GetRecipients(OlMailRecipientType.olBCC); }
            set { SetRecipients(OlMailRecipientType.olBCC, value); }
        }

        public Recipients Recipients { get; }

        public Attachments Attachments { get; }

        /// <summary>4501-01-01 when unset.</summary>
        public DateTime DeferredDeliveryTime { get; set; }

        public Account SendUsingAccount { get; set; }

        /// <summary>Set by Send() on the received copy; settable so that a host or test can put a mail from elsewhere in place.</summary>
        public string SenderEmailAddress { get; set; }

        /// <summary>4501-01-01 until sent.</summary>
        public DateTime SentOn { get; set; }

        /// <summary>4501-01-01 until sent or received.</summary>
        public DateTime ReceivedTime { get; set; }

        public void Save()
        {
            if (EntryID == null) { EntryID = NewEntryID(); }
            if (folder == null) { MoveTo(Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts)); }
        }

        /// <summary>Moves the item into <paramref name="DestFldr"/> and returns it.</summary>
        public object Move(Folder DestFldr)
        {
            if (EntryID == null) { EntryID = NewEntryID(); }
            MoveTo(DestFldr);
            return this;
        }

        public void Send()
        {
            bool cancel = false;
            Application.RaiseItemSend(this, ref cancel);
            if (cancel) { return; }

            DateTime now = DateTime.Now;
            string sender = (SendUsingAccount ?? Application.DefaultAccount).SmtpAddress;
            if (EntryID == null) { EntryID = NewEntryID(); }
            SenderEmailAddress = sender;
            SentOn = now;
            ReceivedTime = now;
            MoveTo(Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));

            var received = new MailItem(Application)
            {
                EntryID = NewEntryID(),
                Subject = Subject,
                body = body,
                htmlBody = htmlBody,
                BodyFormat = BodyFormat,
                SendUsingAccount = SendUsingAccount,
                SenderEmailAddress = sender,
                SentOn = now,
                ReceivedTime = now,
            };
            foreach (Recipient recipient in Recipients)
            {
                received.Recipients.list.Add(new Recipient(recipient.Address, recipient.Type));
            }
            Attachments.CopyTo(received.Attachments);
            received.MoveTo(Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
        }

        private void MoveTo(Folder destination)
        {
            if (folder != null) { folder.Items.Remove(this); }
            folder = destination;
            folder.Items.Add(this);
        }

        private string GetRecipients(OlMailRecipientType type)
        {
            return string.Join("; ", Recipients.list.Where(r => r.Type == (int)type).Select(r => r.Name));
        }

        private void SetRecipients(OlMailRecipientType type, string value)
        {
            Recipients.list.RemoveAll(r => r.Type == (int)type);
            foreach (string address in (value ?? "").Split(';').Select(a => a.Trim()).Where(a => a.Length > 0))
            {
                Recipients.list.Add(new Recipient(address, (int)type));
            }
        }

        private static string NewEntryID()
        {
            return "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant();
        }
    }

    /// <summary>Only what SendSubFunction.AddAd reads of a meeting item; this mailbox never holds one.</summary>
    public class MeetingItem
    {
        public string Body { get; set; }
    }
}
