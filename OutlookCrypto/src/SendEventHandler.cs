/*
 * Intercepts an outgoing Outlook item and, depending on settings gathered through SendProvider,
 * checks it, may zip its attachments with a password, may hand large files to a separate form, and
 * may set deferred delivery. Handler saves the item first so it has an EntryID, then runs each
 * check in order and sets Cancel on the first failure. It then calls SendFinalProcess to swap
 * attachments on the COM item. Follow-up forms go into the static SerializeProcess queue and are
 * shown one after another once the send is allowed, while a cancel or an exception disposes
 * whatever is still queued. The finally block releases the COM objects and deletes the XMail's
 * saved files whenever an XMail was obtained.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using OutlookCryptoCore;
using OutlookCrypto.XMails;
using OutlookCrypto.Properties;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookCrypto
{
    /// <summary>ItemSendイベントハンドラークラス</summary>
    internal static class SendEventHandler
    {
        /// <summary>送信を暗号化メールにする</summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public static void Handler(object Item, ref bool Cancel)
        {
            // リサンドなら処理中断
            if (CryptoSetting.Instance.FuncEnable == 2) { return; }
            // ローカル変数
            Outlook.Application _outlookApp = null;
            // Declared outside the try so the catch and finally blocks can see how far the method
            // got: _outlookApp is set only once the item is reached, which the draft check in the
            // catch relies on.
            dynamic _mailItem = null;
            XMail _xMail = null;
            try
            {
                // Null means the item is not handled here, and the method ends with Cancel
                // unchanged; the finally block still runs but has nothing to release.
                _xMail = XMailFactory.GetXMail(Item, false);
                if (_xMail != null)
                {
                    // パスワード付きファイルの件名を確認
                    if (!SendProvider.IsFirstMail(_xMail.Subject)) { return; }
                    _mailItem = Item;
                    _outlookApp = _mailItem.Application;
                    // Saving gives the item an EntryID, which is recorded next and later compared
                    // against the Drafts folder if an exception occurs.
                    _mailItem.Save();
                    // パスワード付きファイルのメールIDとして保存しておく
                    _xMail.DraftPasswordMailID = _mailItem.EntryID;

                    // 今から送るメールを確認する
                    if (!SendProvider.CheckForgettingAttachFile(_xMail)) { Cancel = true; return; }
                    // Filled by GetFileOperationMethod; a false return cancels the send before any
                    // of them is used.
                    Boolean isCompress;
                    String passwordType, passwordArg;
                    Int64 sendTiming;
                    Boolean isBigSend;
                    if (!SendProvider.GetFileOperationMethod(
                        _xMail,
                        out isCompress,
                        out passwordType,
                        out passwordArg,
                        out sendTiming,
                        out isBigSend)) { Cancel = true; return; }
                    // A big-file send needs a MailItem; any other item type reaching this point
                    // cancels with a warning.
                    if (isBigSend && !(_mailItem is MailItem))
                    { // HTML形式では大容量添付フォームを表示できないためエラー
                        MessageBox.Show(
                            Resources.SendEventHandler_MessageBoxBodyCannotSendBigFile,
                            Resources.MessageBoxTitleWarning,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        Cancel = true;
                        return;
                    }
                    if (isCompress)
                    {
                        // サーバがホスティング対象かチェックする
                        var host = ServerHostingChecker.Check(false);
                        // A non-null result is only a warning text; the send continues after it is
                        // shown.
                        if (host != null)
                        {
                            MessageBox.Show(
                                host,
                                Resources.MessageBoxTitleWarning,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                        // 暗号方式毎の設定を確認する
                        if (passwordType != null)
                        {
                            // Returns an error text or null; only a non-null text stops the send.
                            var passwordError = SendProvider.CheckSendPassword(AppInformation.IsPro, passwordType, passwordArg);
                            if (passwordError != null)
                            {
                                MessageBox.Show(
                                    passwordError,
                                    Resources.MessageBoxTitleError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                Cancel = true;
                                return;
                            }
                        }
                        // ファイル名を確認する
                        var fileNameError = SendProvider.CheckFileName(_xMail);
                        if (fileNameError != null)
                        {
                            MessageBox.Show(
                                fileNameError,
                                Resources.MessageBoxTitleError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            Cancel = true;
                            return;
                        }
                    }

                    // 開封確認
                    if (SendProvider.IsConfirmDialog(_xMail, passwordType))
                    {
                        // The confirmation dialog may change sendTiming through ref,
                        // so the delay is applied only after this step.
                        if (!SendProvider.SendConfirm(_xMail, ref sendTiming))
                        {
                            Cancel = true;
                            return;
                        }
                    }

                    // 配信遅延時間
                    if (!Cancel && sendTiming != 0)
                    {
                        // Values below 100 are taken as hours from now, so 3 gives the current
                        // time plus three hours; larger values are used as a tick count for new
                        // DateTime. Zero leaves the delivery time untouched. Cancel is the ref
                        // argument, so a true value passed in by the caller also skips this.
                        _mailItem.DeferredDeliveryTime = sendTiming < 100
                          ? DateTime.Now.AddHours(sendTiming)
                          : new DateTime(sendTiming);
                    }

                    // 圧縮する場合は圧縮して添付する
                    String zipPassword = null;
                    // Stays null when nothing is compressed, which keeps the temporary-file
                    // deletion below from running.
                    String compressFile = null;
                    if (isCompress)
                    {
                        // On success this yields the archive path and its password; on failure
                        // the send is cancelled.
                        if(CompressProvider.CompressSingleFolder(_xMail.AttachmentsFolder, Path.GetDirectoryName(_xMail.AttachmentsFolder), passwordType,passwordArg,out compressFile,out zipPassword))
                        {
                            // Only password type "3" enqueues a SendPassword form, and only when
                            // Send returns one; every other type gets SendSubFunction.AddAd on the
                            // item instead.
                            if (passwordType == "3")
                            {
                                var sendPassword = SendPassword.Send(_outlookApp, _mailItem, _xMail, zipPassword);
                                if (sendPassword != null)
                                {
                                    SendEventHandler.SerializeProcess.Enqueue(sendPassword);
                                }
                            }
                            else
                            {
                                SendSubFunction.AddAd(_mailItem);
                            }
                            // Successful compression sets Cancel to false regardless of the value
                            // the caller passed in.
                            Cancel = false;
                        }
                        else
                        {
                            Cancel = true;
                        }
                    }

                    // When nothing was compressed, Cancel still holds its value on entry, so this
                    // branch follows the caller's setting.
                    if (!Cancel)
                    {
                        if (isBigSend)
                        {
                            // Enqueued after any password form, so the forms appear in that order
                            // once the queue starts.
                            var sendBigFile = SendBigFile.Send(_outlookApp, _mailItem, _xMail);
                            SendEventHandler.SerializeProcess.Enqueue(sendBigFile);
                        }
                        // The attachment changes are made before StartSerializeProcess shows the
                        // first queued form.
                        SendFinalProcess(_mailItem, compressFile, isCompress, _xMail.BigFileInfos);
                        SendEventHandler.SerializeProcess.StartSerializeProcess();
                    }
                    else
                    {
                        // Disposes every queued form so none of this send's forms is shown by a
                        // later send.
                        SendEventHandler.SerializeProcess.Clear();

                    }

                    // 一時ファイル置き場にあるファイルを削除する
                    if (compressFile != null && File.Exists(compressFile))
                    {
                        // Runs whether the send went ahead or was cancelled, so the temporary
                        // archive does not stay on disk.
                        Deleter.DeleteFile(compressFile);
                    }
                }
            }
            catch
            { // 送信はキャンセルする
                Cancel = true;
                // 待ち行列に残ったこのメールの画面は次の送信で出さない
                SendEventHandler.SerializeProcess.Clear();
                // エラー画面を表示する前に下書きに下書きメールが残っていないか確認して残っていた場合は残っていることを知らせる
                if (_outlookApp != null && _xMail != null)
                {
                    var error = false;

                    // Only the Drafts folder of the default MAPI store is searched.
                    NameSpace myNameSpace = _outlookApp.GetNamespace("MAPI").Session;
                    var folder = myNameSpace.GetDefaultFolder(OlDefaultFolders.olFolderDrafts) as Folder;
                    ComReleaser.Release(myNameSpace);
                    // Drafts may hold other item types (meetings, posts); every one has an EntryID.
                    foreach (dynamic draft in folder.Items)
                    {
                        if (draft.EntryID != null)
                        {
                            // Matches either the mail's draft ID or the ID saved earlier in this
                            // method; the loop keeps going after a match, so error only records
                            // whether any draft matched.
                            if (_xMail.DraftMailID == draft.EntryID || _xMail.DraftPasswordMailID == draft.EntryID)
                            {
                                error = true;
                            }
                        }
                    }
                    // The exception itself is not shown; the user is told only when a draft copy
                    // remains.
                    if (error)
                    {
                        MessageBox.Show(
                            Resources.SendEventHandler_MessageBoxBodyCannotSend,
                            Resources.FormExtractWarning_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
            finally
            {
                // Released on every path, including early returns and exceptions.
                if (_mailItem != null)
                {
                    ComReleaser.Release(_mailItem);
                }
                if (_outlookApp != null)
                {
                    ComReleaser.Release(_outlookApp);
                }
                // 添付ファイルのコピー(SendFileCache)を削除する
                if (_xMail != null)
                {
                    // Runs whether or not the send was cancelled, so the saved copies do not
                    // outlive the event.
                    XMailFactory.DeleteSavedFiles(_xMail);
                }
            }
        }
        /// <summary>
        /// Rewrites the item's attachments before it is sent. Without compression it removes the
        /// attachments named in bigFileInfos; with compression it removes each attachment that
        /// IsAttachFile accepts and attaches the archive at file. bigFileInfos is read only when
        /// isCompress is false.
        /// </summary>
        private static void SendFinalProcess(dynamic dynamicItem, string file, Boolean isCompress, List<string> bigFileInfos)
        {
            Attachments attachments = dynamicItem.Attachments;
            //送信処理
            //大容量送信を行っていた場合当該添付ファイルを削除
            if (!isCompress && bigFileInfos.Count > 0)
            {
                foreach(string delFile in bigFileInfos)
                {
                    var delPosition = -1;
                    var position = -1;
                    // Stops at the first attachment whose file name equals the name part of
                    // delFile, so with duplicate names only the first is removed for each entry.
                    foreach (Attachment attachment in attachments)
                    {
                        var attachFile = attachment.FileName;
                        position++;
                        // Released after FileName is read and before the comparison, including the
                        // attachment that matches.
                        ComReleaser.Release(attachment);
                        if (attachFile == Path.GetFileName(delFile))
                        {
                            delPosition = position;
                            break;
                        }
                    }
                    if (delPosition != -1)
                    {
                        // position counts from 0 but the Attachments collection is 1-based: a
                        // match on the third attachment gives position 2 and Remove(3).
                        attachments.Remove(delPosition + 1);
                    }
                }
            }
            //暗号化を行っていた場合元添付ファイルを削除
            if (isCompress)
            {
                // Walks from the last index down so a removal never shifts an attachment still to
                // be checked: with three attachments, removing 3 leaves 1 and 2 where they were.
                for (int i = attachments.Count; i > 0; i--)
                {
                    var attachment = attachments[i];
                    if (XMailFactory.IsAttachFile(attachment, dynamicItem.HTMLBody as String))
                    {
                        attachments.Remove(i);
                    }
                }
            }
            //暗号化の結果生成された圧縮ファイルを添付
            if (isCompress)
            {
                // Added after the removals so the new archive is not itself tested by
                // IsAttachFile.
                attachments.Add(file);
            }
        }

        /// <summary>
        /// FIFO queue of IFormWait forms shared by all sends; forms are shown one at a time, each
        /// after the previous one closes.
        /// </summary>
        public static class SerializeProcess
        {

            public static void Enqueue(IFormWait form)
            {
                SerializeProcess.SerializeQueue.Enqueue(form);
            }
            public static IFormWait Dequeue()
            {
                return SerializeProcess.SerializeQueue.Dequeue();
            }
            /// <summary>
            /// 処理を破棄する場合はこちら
            /// </summary>
            public static void Clear()
            {
                // The count is taken once, so exactly the forms present at the start are dequeued
                // and disposed.
                int count = SerializeQueue.Count;
                for (int i = 0; i < count; i++)
                {
                    Dequeue().Dispose();
                }
            }
            public static void StartSerializeProcess()
            {
                try
                {
                    if (SendEventHandler.SerializeProcess.SerializeQueue.Count > 0)
                    {
                        // Only one form is taken per call; the next call comes from this form's
                        // FormClosed handler.
                        var form = Dequeue();
                        // Closing without cancel shows the next queued form, and a cancel disposes
                        // everything left; the chain ends when the queue is empty.
                        form.FormClosed += (o, e) =>
                        {
                            //キャンセルが無い場合のみ処理開始
                            if (!form.IsCanceled)
                            {
                                StartSerializeProcess();
                                return;
                            }
                            Clear();
                        };
                        form.StartPosition = FormStartPosition.CenterScreen;
                        // Show is modeless, so Handler returns without waiting for the form to
                        // close.
                        form.Show();
                    }

                }
                catch
                {
                    // An exception while showing a form is reported with the same warning text
                    // used for a failed send.
                    MessageBox.Show(
                            Resources.SendEventHandler_MessageBoxBodyCannotSend,
                            Resources.FormExtractWarning_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Static for the life of the process, so entries left behind would be shown by a later
            /// send unless Clear runs.
            /// </summary>
            private static Queue<IFormWait> SerializeQueue = new Queue<IFormWait>();

        }
    }
}
