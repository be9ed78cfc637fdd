/*
 * Extracts the ZIP attachments of a received mail into a folder, trying passwords taken from the
 * sender's rule and from password notification mails. Execute wraps ExecuteCore so that the
 * attachment copies saved on receipt are deleted even when extraction throws or is cancelled.
 * ExecuteCore filters attachments by the rule's receive extensions. It builds the password list
 * once, at the first ZIP, and runs each extraction through ExtractWithWait, which shows a modal
 * wait form while the work runs on a background task. A cancel stops the whole loop, while a
 * failed ZIP shows an error and moves on to the next attachment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;
using OutlookCryptoCore.FileExtract;
using OutlookCrypto.XMails;

namespace OutlookCrypto
{
    /// <summary>
    /// 受信メールの添付ファイルの解凍
    /// </summary>
    public static class ExtractProvider
    {
        // パスワード通知メールの目印(SendPassword.DefaultKeyWord)
        private const string PasswordMailMarker = "Password:";

        /// <summary>
        /// 添付ファイルを folder(null:設定の既定の保存先)に解凍する。終わったら受信時にコピーした添付ファイルを消す
        /// </summary>
        public static void Execute(XMail xMail, string folder, IGetPasswordFromMails getPassword)
        {
            try
            {
                ExecuteCore(xMail, folder, getPassword);
            }
            finally
            {
                // This runs in finally, so the saved copies are removed on every path, including
                // cancel and exceptions from ExecuteCore.
                XMailFactory.DeleteSavedFiles(xMail);
            }
        }

        private static void ExecuteCore(XMail xMail, string folder, IGetPasswordFromMails getPassword)
        {
            // A null folder means the configured default save path.
            if (folder == null) { folder = CryptoSetting.Instance.DefaultSavePath; }

            // 送信者のルール
            var rule = CryptoSetting.Instance.CryptoEntities.Find(e => string.Equals(e.EMail, xMail.SenderEmailAddress, StringComparison.OrdinalIgnoreCase));

            // 対象のファイル形式(ルールの受信ファイル形式、なければZIP)
            string fileExtension = (rule != null && !string.IsNullOrEmpty(rule.ReceiveFileExtension)) ? rule.ReceiveFileExtension : ".ZIP";
            // The setting is split on '|', ',', ';' or space, and empty pieces are dropped. For
            // example ".ZIP|.LZH" gives [".ZIP", ".LZH"]. When there is no rule, or its extension
            // setting is empty, only ".ZIP" is accepted.
            string[] extensions = fileExtension.Split(new char[] { '|', ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            List<string> passwords = null;
            foreach (var attachment in xMail.Attachments)
            {
                // FilePath is used when FileName is null. The comparison ignores case, so "a.zip"
                // matches ".ZIP".
                string extension = Path.GetExtension(attachment.FileName ?? attachment.FilePath);
                if (!extensions.Any(x => string.Equals(x, extension, StringComparison.OrdinalIgnoreCase))) { continue; }

                // An extension the rule accepts but that is not ZIP has no extraction method, so
                // an information box is shown and the attachment is skipped.
                if (!string.Equals(extension, ".ZIP", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(OutlookCryptoCore.Properties.Resources.FileExtract_NoMethod, Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    continue;
                }

                // パスワード候補は最初のZIPのときに一度だけ集める
                if (passwords == null) { passwords = GetPasswords(xMail, rule, getPassword); }

                // The same password list is reused for every ZIP in this mail.
                ExtractResult result = ExtractWithWait(attachment, folder, passwords);
                // Cancel returns at once and leaves the later attachments unextracted; Execute's
                // finally still deletes the saved files.
                if (result == ExtractResult.Canceled)
                {
                    MessageBox.Show(Resources.ExtractProvider_MessageBoxBodyProcessCanceled, Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // NoPassword also stands for any exception during extraction. After the error box
                // the loop continues; any other result passes silently.
                if (result == ExtractResult.NoPassword)
                {
                    MessageBox.Show(Resources.ExtractProvider_MessageBoxBodyCannotExtract, Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 試すパスワードの候補(ルールのもの、次にパスワード通知メールのもの)
        /// </summary>
        private static List<string> GetPasswords(XMail xMail, CryptoEntities.CryptoEntity rule, IGetPasswordFromMails getPassword)
        {
            // Candidates are ordered with the rule's password first, then those found in
            // notification mails.
            var passwords = new List<string>();
            if (rule != null)
            {
                switch (rule.ReceivePasswordType)
                {
                    // Type "1" uses the stored password as it is.
                    case "1":
                        passwords.Add(rule.ReceivePassword);
                        break;
                    // Type "2" appends the mail's sent date as eight digits, yyyyMMdd. For
                    // example, a stored "abc" becomes "abc" followed by those eight digits.
                    case "2":
                        passwords.Add(rule.ReceivePassword + xMail.SentOn.ToString("yyyyMMdd"));
                        break;
                    // Type "3" treats the stored value as a search marker for the password-mail
                    // lookup. Any other type adds nothing.
                    case "3":
                        // 空の目印では検索が終わらないので使わない
                        if (!string.IsNullOrEmpty(rule.ReceivePassword))
                        {
                            passwords.AddRange(getPassword.GetPasswords(xMail.ItemType, xMail.EntryID, rule.ReceivePassword));
                        }
                        break;
                }
            }
            // The search for the fixed "Password:" marker runs for every mail, with or without a
            // rule, so getPassword must not be null.
            passwords.AddRange(getPassword.GetPasswords(xMail.ItemType, xMail.EntryID, PasswordMailMarker));
            return passwords;
        }

        /// <summary>
        /// 待機画面を出してZIPを解凍する。壊れた書庫などの失敗は合うパスワードがないときと同じ
        /// </summary>
        private static ExtractResult ExtractWithWait(XMail.Attachment attachment, string folder, List<string> passwords)
        {
            // This value is returned if the Shown handler never assigns a result.
            ExtractResult result = ExtractResult.Canceled;
            using (var form = new FormWait())
            {
                form.UIMessage.Text = attachment.FileName;
                // Extraction starts from Shown so the dialog is visible first. Task.Run keeps the
                // archive work off the UI thread while ShowDialog pumps messages, and the code
                // after the await closes the form.
                form.Shown += async (x, y) =>
                {
                    var cts = new CancellationTokenSource();
                    // Cancelling only signals the token; the extractor has to observe it to stop.
                    form.Canceled += (a, b) => { cts.Cancel(); };
                    try
                    {
                        result = await Task.Run(() => ZipExtractor.Extract(attachment.FilePath, folder, passwords, cts.Token));
                    }
                    catch (Exception)
                    {
                        // Any exception, such as a corrupt archive, is reported as NoPassword.
                        result = ExtractResult.NoPassword;
                    }
                    // Closing ends ShowDialog, so the method returns only after result has been
                    // set.
                    form.Close();
                };
                form.ShowDialog();
            }
            return result;
        }
    }
}
