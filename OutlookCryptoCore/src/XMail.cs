/*
 * Holds a mail's sender, recipients, subject, body and attachment paths without any Outlook types,
 * and splits its recipients into address lists for sending. GetRecipients routes each recipient
 * whose address looks like a phone number into an SMS list, and can keep it in the mail lists too.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace OutlookCryptoCore
{
    /// <summary>
    /// メール情報(Outlookの型を持たない)
    /// </summary>
    public class XMail
    {
        public enum RecipientType
        {
            To = 1,
            CC = 2,
            BCC = 3,
        }

        public class Recipient
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public RecipientType Type { get; set; }
        }

        public class Attachment
        {
            public string FileName { get; set; }
            public string FilePath { get; set; }
        }

        public string EntryID { get; set; }
        public ItemType ItemType { get; set; }
        public string SenderEmailAddress { get; set; }
        public DateTime SentOn { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<Attachment> Attachments { get; } = new List<Attachment>();
        public List<string> BigFileInfos { get; } = new List<string>();
        public string AttachmentsFolder { get; set; }
        public List<Recipient> Recipients { get; } = new List<Recipient>();
        public string DraftMailID { get; set; }
        public string DraftPasswordMailID { get; set; }

        /// <summary>
        /// 宛先をTo/CC/BCCとSMS(電話番号の宛先)に分ける
        /// </summary>
        /// <param name="excludes">除外するアドレス(nullは除外なし)</param>
        /// <param name="isSmsInMail">SMSの宛先もメールの宛先に残すか</param>
        public void GetRecipients(List<string> excludes, out List<string> to, out List<string> cc, out List<string> bcc, out SmsSend sms, bool isSmsInMail)
        {
            // All four outputs are new on each call, so results never accumulate across calls;
            // with no recipients they are all empty.
            to = new List<string>();
            cc = new List<string>();
            bcc = new List<string>();
            sms = new SmsSend() { SmsList = new List<SmsItem>() };

            foreach (var recipient in Recipients)
            {
                // The match is exact, case-sensitive string equality on Address.
                if (excludes != null && excludes.Contains(recipient.Address)) { continue; }

                if (IsPhoneNumber(recipient.Address))
                {
                    sms.SmsList.Add(new SmsItem() { Name = recipient.Name, Phone = recipient.Address });
                    // When isSmsInMail is true the phone-number recipient also falls through to
                    // its To, CC or BCC list.
                    if (!isSmsInMail) { continue; }
                }

                // A Type outside the three enum values adds the address to no list.
                switch (recipient.Type)
                {
                    case RecipientType.To: to.Add(recipient.Address); break;
                    case RecipientType.CC: cc.Add(recipient.Address); break;
                    case RecipientType.BCC: bcc.Add(recipient.Address); break;
                }
            }
        }

        private static bool IsPhoneNumber(string address)
        {
            // Optional leading plus, a digit first, then only digits and hyphens: "+12-345"
            // matches, "12 34" and "-12" do not; a null address is never a phone number.
            return address != null && Regex.IsMatch(address, @"^\+?[0-9][0-9-]*$");
        }
    }
}
