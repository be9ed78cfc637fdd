using System;
using System.IO;
using Microsoft.Office.Interop.Outlook;
using OutlookCryptoCore;

namespace OutlookCrypto.XMails
{
    /// <summary>Outlook のメールから XMail を作る(添付ファイルはディスクへ保存)</summary>
    public static class XMailFactory
    {
        /// <summary>インライン画像の Content-ID (PR_ATTACH_CONTENT_ID)</summary>
        const string PR_ATTACH_CONTENT_ID = "http://schemas.microsoft.com/mapi/proptag/0x3712001F";
        const string BigFileInfoName = "@@BigFileInfo";

        /// <summary>
        /// MailItem から XMail を作る。MailItem 以外は null。
        /// 送信時は添付ファイルを SendFileCache の下の新しいフォルダ(AttachmentsFolder、圧縮ファイル名になる)へ、
        /// 受信時は ReceiveFileCache(EntryID) へ保存する。
        /// </summary>
        public static XMail GetXMail(object item, bool isReceive)
        {
            MailItem mail = item as MailItem;
            if (mail == null) { return null; }

            XMail xMail = new XMail()
            {
                EntryID = mail.EntryID,
                ItemType = ItemType.MailItem,
                SenderEmailAddress = mail.SenderEmailAddress,
                SentOn = mail.SentOn,
                Subject = mail.Subject,
                Body = mail.Body,
                DraftMailID = mail.EntryID,
            };

            // 宛先
            string mailTo, mailCc, mailBcc;
            SendSubFunction.GetEMailRecipients(mail, out mailTo, out mailCc, out mailBcc);
            AddRecipients(xMail, mailTo, XMail.RecipientType.To);
            AddRecipients(xMail, mailCc, XMail.RecipientType.CC);
            AddRecipients(xMail, mailBcc, XMail.RecipientType.BCC);

            // 添付ファイル
            string folder = isReceive ? AppFolder.GetReceiveFileCache(mail.EntryID) : GetNewFolderName(AppFolder.GetSendFileCache());
            string htmlBody = mail.HTMLBody;
            Attachments attachments = mail.Attachments;
            int bigFileCount = 0;
            foreach (Attachment attachment in attachments)
            {
                try
                {
                    string fileName = attachment.FileName;
                    if (fileName == BigFileInfoName)
                    {
                        // 大容量送信の情報ファイルは圧縮対象に入れない
                        string bigFileFolder = folder + "_BigFileInfo" + (++bigFileCount);
                        Directory.CreateDirectory(bigFileFolder);
                        string bigFilePath = Path.Combine(bigFileFolder, fileName);
                        attachment.SaveAsFile(bigFilePath);
                        xMail.BigFileInfos.Add(bigFilePath);
                    }
                    else if (IsAttachFile(attachment, htmlBody))
                    {
                        Directory.CreateDirectory(folder);
                        xMail.AttachmentsFolder = folder;
                        string filePath = Path.Combine(folder, fileName);
                        attachment.SaveAsFile(filePath);
                        xMail.Attachments.Add(new XMail.Attachment() { FileName = fileName, FilePath = filePath });
                    }
                }
                finally
                {
                    ComReleaser.Release(attachment);
                }
            }
            ComReleaser.Release(attachments);

            return xMail;
        }

        /// <summary>GetXMail が保存した添付ファイルと大容量送信の情報ファイルのフォルダを削除する</summary>
        public static void DeleteSavedFiles(XMail xMail)
        {
            Deleter.DeleteDirectory(xMail.AttachmentsFolder);
            foreach (string bigFilePath in xMail.BigFileInfos)
            {
                Deleter.DeleteDirectory(Path.GetDirectoryName(bigFilePath));
            }
        }

        /// <summary>本文(HTML)に cid: で表示されるインライン画像は添付ファイルではない</summary>
        public static bool IsAttachFile(Attachment attachment, string htmlBody)
        {
            if (string.IsNullOrEmpty(htmlBody)) { return true; }
            string contentId = null;
            PropertyAccessor accessor = attachment.PropertyAccessor;
            try
            {
                contentId = accessor.GetProperty(PR_ATTACH_CONTENT_ID) as string;
            }
            catch
            {
                // Content-ID なし
            }
            finally
            {
                ComReleaser.Release(accessor);
            }
            if (string.IsNullOrEmpty(contentId)) { return true; }
            return htmlBody.IndexOf("cid:" + contentId, StringComparison.OrdinalIgnoreCase) < 0;
        }

        private static void AddRecipients(XMail xMail, string addresses, XMail.RecipientType type)
        {
            if (addresses == null) { return; }
            foreach (string address in addresses.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                xMail.Recipients.Add(new XMail.Recipient() { Name = address, Address = address, Type = type });
            }
        }

        /// <summary>まだ無いフォルダ名(日時)を返す。作成は最初の添付ファイル保存時</summary>
        private static string GetNewFolderName(string root)
        {
            string name = Path.Combine(root, DateTime.Now.ToString("yyyyMMddHHmmss"));
            string folder = name;
            for (int i = 1; Directory.Exists(folder) || Directory.Exists(folder + "_BigFileInfo1"); i++)
            {
                folder = name + "_" + i;
            }
            return folder;
        }
    }
}
