/*
 * Runs a three-step attachment wizard on one tab control. Step 1 collects files and folders into a
 * checked list and keeps a running byte total. Step 2 picks a split size, BASE64 splitting or a
 * cloud upload. Step 3 shows the compression result: a draggable part list, the password, the join
 * scripts and the download address. AddFile measures each path on a worker task and ShowItem then
 * lists it, so AllFileSize and the list stay in step; RemoveFile undoes both. Each tab page's Tag
 * gates navigation: the Selecting handler set up in the constructor cancels any page whose Tag is
 * false.
 */
using OutlookCryptoCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace OutlookCrypto
{
    internal partial class FormAttachFile2 : Form
    {
        /// <summary>
        /// ファイル選択ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOpenFileDialog_Click(object sender, EventArgs e)
        {
            // ファイルオープンダイアログを開く
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // No cancel control is attached to this token, so in practice only a negative
                    // size from AddFile keeps the file off the list. A zero-byte file returns 0
                    // and is still listed.
                    using (var cts = new System.Threading.CancellationTokenSource())
                    {
                        // ファイルサイズ取得
                        var size = await AddFile(dialog.FileName, cts.Token);

                        // 取得出来たら画面に表示
                        if (!cts.IsCancellationRequested && size >= 0) ShowItem(size, dialog.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// フォルダ選択ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOpenDirDialog_Click(object sender, EventArgs e)
        {
            // ダイアログを開く
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // While the folder is being measured, the tab control is disabled and a
                    // temporary CANCEL button is shown. This token links that button to the
                    // recursive size scan.
                    using (var cts = new System.Threading.CancellationTokenSource())
                    {
                        // 戻るのボタンクリック不可
                        tabControl1.Enabled = false;

                        // キャンセルボタンを画面の最前面に表示
                        var cancelButton = new Button() { Text = "CANCEL", Dock = DockStyle.Top };
                        // Cancelling either stops the size task before it starts (AddFile then
                        // returns -1) or makes the recursion skip the remaining folders (AddFile
                        // then returns 0). In both cases the IsCancellationRequested check below
                        // keeps the folder off the list.
                        cancelButton.Click += (ss, ee) => { cts.Cancel(); };
                        Controls.Add(cancelButton);
                        // The button is docked to the form itself rather than a tab page, so
                        // BringToFront is needed to draw it above the tab control.
                        cancelButton.BringToFront();

                        // サイズ取得
                        var size = await AddFile(dialog.SelectedPath, cts.Token);

                        // 取得出来たら画面に表示
                        if (!cts.IsCancellationRequested && size >= 0) ShowItem(size, dialog.SelectedPath);

                        // 表示したキャンセルボタンを消す
                        Controls.Remove(cancelButton);

                        // 戻るのボタンクリック可
                        tabControl1.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// ファイル/フォルダドラッグ＆ドロップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void panelFileDrag_DragDrop(object sender, DragEventArgs e)
        {
            // ファイルの場合
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // ドロップしたファイル情報を全て取得
                var paths = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Paths are measured one at a time because of the await inside the loop. Each path
                // is listed before the next is checked, so two entries with the same name in one
                // drop are caught as duplicates. A rejected path shows its message and the loop
                // moves on to the rest.
                foreach (var path in paths)
                {
                    using (var cts = new System.Threading.CancellationTokenSource())
                    {
                        // ファイルサイズ取得
                        var size = await AddFile(path, cts.Token);

                        // 取得出来たら画面に表示
                        if (!cts.IsCancellationRequested && size >= 0) ShowItem(size, path);
                    }
                }
            }
        }

        /// <summary>
        /// ファイル/フォルダドラッグ＆ドロップEnterイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelFileDrag_DragEnter(object sender, DragEventArgs e)
        {
            // ファイルの場合
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Return here so the None assignment below applies only to non-file data.
                e.Effect = DragDropEffects.All;
                return;
            }
            // ファイル以外の場合
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// ファイル削除ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteFile_Click(object sender, EventArgs e)
        {
            // The checked paths are copied first because RemoveFile deletes from Items, which
            // would break an enumeration of CheckedItems still in progress.
            var removeItem = new List<string>();
            foreach (Item item in lstAttachFiles.CheckedItems) removeItem.Add(item.FullPath);
            foreach (var fullPath in removeItem) RemoveFile(fullPath);
        }

        /// <summary>
        /// リストボックスにファイル/フォルダ情報を表示する
        /// </summary>
        /// <param name="size">バイト数</param>
        /// <param name="fullPath">ファイルフルパス</param>
        private void ShowItem(long size, string fullPath)
        {
            // 呼び出しスレッドが違う場合はもう一回このメソッドを初当しなおしてもらう
            if (InvokeRequired)
            {
                // Invoke runs this method again synchronously on the UI thread, and the return
                // stops the off-thread call from touching controls.
                Invoke(new MethodInvoker(() => { ShowItem(size, fullPath); }));
                return;
            }

            // マルチサイズを足す
            AllFileSize += size;

            // 画面に表示する
            lblSumFileSize.Text = (AllFileSize / (1024.0 * 1024.0)).ToString("0.0");
            // The item is added unchecked and shows only its file name through Item.ToString. The
            // total above is in MB with one decimal: for example 1572864 bytes / 1048576 gives
            // "1.5".
            lstAttachFiles.Items.Add(new Item { FullPath = fullPath, Name = Path.GetFileName(fullPath), Size = size }, false);

            // ファイル暗号化と送信ボタンを利用不可→可
            btnZipEncrypto.Enabled = true;
            // Both step-1 buttons become usable as soon as one item is listed; RemoveFile turns
            // them off again when the list empties.
            btnZipOnly.Enabled = true;
        }

        /// <summary>
        /// 暗号化してZIPを押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZipEncrypto_Click(object sender, EventArgs e)
        {
            NextSelectCompressTab();
            // IsEncrypto is set even when the size check in NextSelectCompressTab refused to move
            // on. It is read only by btnNextTo3_Click, and the next button press sets it again.
            IsEncrypto = true;
        }

        /// <summary>
        /// Zipのみ押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZipOnly_Click(object sender, EventArgs e)
        {
            // Same flow as btnZipEncrypto_Click, but the later compression runs without
            // encryption.
            NextSelectCompressTab();
            IsEncrypto = false;
        }

        /// <summary>
        /// Moves from step 1 to step 2 unless the free edition's limit is exceeded. The limit is 5
        /// * 1024 * 1024 = 5242880 bytes, compared with &gt;, so exactly 5242880 bytes still
        /// passes.
        /// </summary>
        private void NextSelectCompressTab()
        {
            // 無料版で５MBを超えていたらメッセージ
            if (!AppInformation.IsPro && AllFileSize > 5 * 1024 * 1024)
            {
                MessageBox.Show(Properties.Resources.FormAttachFile_BigFile_FreeSize, Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 前の画面に戻らないように
            tabPage1.Tag = false;
            // Tags are set before SelectedIndex changes, so the Selecting handler lets page 2 open
            // and blocks page 1 from the tab strip.
            tabPage2.Tag = true;
            tabControl1.SelectedIndex = 1;

            // 機能制限
            rbtnDivFileByBase64.Enabled = AppInformation.IsPro;
            // In the free edition only the binary split stays usable. The designer checks that
            // radio button by default.
            rbtnUploadCloud.Enabled = AppInformation.IsPro;
            cboCloud.Enabled = AppInformation.IsPro;
        }

        #region メソッド

        /// <summary>
        /// ファイル/フォルダを追加する
        /// </summary>
        /// <param name="fullPath">ファイルパス</param>
        private async Task<long> AddFile(string fullPath, System.Threading.CancellationToken ct)
        {
            // パスからファイル/フォルダ名を取得
            var name = Path.GetFileName(fullPath);

            // 重複ファイルはエラーとする
            foreach (Item it in lstAttachFiles.Items)
                if (Path.GetFileNameWithoutExtension(it.Name) == Path.GetFileNameWithoutExtension(name))
                {
                    // Names are compared without their extensions, so "report.pdf" and
                    // "report.docx", or a folder "data" and a file "data.zip", count as duplicates
                    // and the second one is refused.
                    MessageBox.Show(Properties.Resources.FormAttachFile_BigFile_SameFileName + name, Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Return codes: -1 means rejected or failed, 0 means cancelled (or a truly
                    // empty item), and any other value is the size in bytes. Callers tell
                    // cancelled 0 from empty 0 by checking the token.
                    return -1;
                }

            long result;
            try
            {
                // Any failure from the worker task surfaces at this await: a path that no longer
                // exists, a folder that cannot be listed, or a cancellation before the task
                // starts.
                result = await GetDirectoryFileSize(fullPath, ct);
            }
            catch (Exception)
            {
                // 読めないフォルダなどはメッセージを出して追加しない(開始前のキャンセルは黙って-1)
                if (!ct.IsCancellationRequested) MessageBox.Show(Properties.Resources.FailedToGetInformation + "\r\n" + name, Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            // After a mid-scan cancel, the partial sum is discarded and 0 is returned.
            return !ct.IsCancellationRequested ? result : 0;
        }

        /// <summary>
        /// ファイル/フォルダを削除する
        /// </summary>
        /// <param name="fullPath">ファイルパス</param>
        private void RemoveFile(string fullPath)
        {
            // The loop counts up to the position of the first item whose FullPath matches.
            // btnDeleteFile_Click passes paths read from the list itself.
            int n = -1;
            foreach (Item it in lstAttachFiles.Items)
            {
                n++;
                if (it.FullPath == fullPath) break;
            }

            // ファイル/フォルダピークを取得しなおす
            AllFileSize -= ((Item)lstAttachFiles.Items[n]).Size;

            // 画面に表示する
            lblSumFileSize.Text = (AllFileSize / (1024.0 * 1024.0)).ToString("0.0");
            // The item's own stored Size is subtracted, so the total matches what ShowItem added
            // for that path.
            lstAttachFiles.Items.RemoveAt(n);

            // ファイルが０になった場合は次に進めないように
            if (lstAttachFiles.Items.Count == 0)
            {
                // With an empty list, page 2 is closed off so the tab strip cannot reach step 2.
                tabPage2.Tag = false;

                // ファイル暗号化と送信ボタンを利用可→不可
                btnZipEncrypto.Enabled = false;
                btnZipOnly.Enabled = false;
            }
        }

        /// <summary>
        /// ファイル/フォルダのサイズを取得する
        /// </summary>
        /// <param name="fullPath">ファイルパス</param>
        /// <returns>ファイル/フォルダサイズ</returns>
        private static Task<long> GetDirectoryFileSize(string fullPath, System.Threading.CancellationToken ct)
        {
            // The scan runs on the thread pool so large folders do not freeze the form. Passing
            // the token here makes the task cancel without running if cancellation comes first.
            return Task.Run(() =>
            {
                // フォルダの場合
                if ((File.GetAttributes(fullPath) & FileAttributes.Directory) == FileAttributes.Directory)
                    return GetDirectoryFileSizeRecursion(new DirectoryInfo(fullPath), ct);
                // ファイルの場合
                return new FileInfo(fullPath).Length;
            }, ct);
        }

        /// <summary>
        /// Adds up file lengths depth-first. For example, a folder with files of 100 and 200 bytes
        /// and a subfolder holding 50 bytes gives 350. Cancellation is checked only on entering a
        /// folder, so after a cancel, folders not yet visited add 0. An exception from GetFiles or
        /// GetDirectories aborts the whole measurement.
        /// </summary>
        private static long GetDirectoryFileSizeRecursion(DirectoryInfo dirInfo, System.Threading.CancellationToken ct)
        {
            if (ct.IsCancellationRequested) return 0;

            // 今いるディレクトリにあるファイルのサイズの合計を求める。
            long sum = 0;
            foreach (var file in dirInfo.GetFiles()) sum += file.Length;
            // 今いるディレクトリにあるディレクトリ分、このメソッドを再帰呼び出しする。
            foreach (var dir in dirInfo.GetDirectories()) sum += GetDirectoryFileSizeRecursion(dir, ct);
            return sum;
        }

        /// <summary>
        /// 次へボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextTo3_Click(object sender, EventArgs e)
        {
            // Paths are taken in list order, checked or not; the checkboxes only mark items for
            // deletion.
            var files = new List<string>(lstAttachFiles.Items.Cast<Item>().Select(item => item.FullPath));
            long divSize = 0;
            // Splitting "500MB" on the unit strings leaves ["500"]. The list is DropDownList-only
            // with an item preselected, so Text is always one of the designer's entries.
            var divSizeText = cboDivFileSize.Text.Split(new[] { "MB", "GB" }, StringSplitOptions.RemoveEmptyEntries);
            if (cboDivFileSize.Text.EndsWith("MB"))
                divSize = 1024 * 1024;
            else if (cboDivFileSize.Text.EndsWith("GB"))
                divSize = 1024 * 1024 * 1024;
            // The unit is multiplied in long arithmetic: "500MB" gives 500 * 1048576 = 524288000,
            // and "5GB" gives 5 * 1073741824 = 5368709120, which is beyond int.
            divSize *= int.Parse(divSizeText[0]);
            var isBase64 = false;
            UploadManager.UploaderType? uploader = null;
            // 分割(バイナリ)
            if (rbtnDivFileByBinary.Checked)
            {
                isBase64 = false;
                uploader = null;
            }
            // 分割(BASE64)
            else if (rbtnDivFileByBase64.Checked)
            {
                isBase64 = true;
                uploader = null;
            }
            // クラウドアップロード
            else
            {
                isBase64 = false;
                // The indexes follow the order of the data source set in the constructor: 0 is
                // OneDrive and 1 is Google Drive. Any other index leaves uploader null.
                switch (cboCloud.SelectedIndex)
                {
                    case 0:
                        uploader = UploadManager.UploaderType.OneDrive;
                        break;
                    case 1:
                        uploader = UploadManager.UploaderType.GoogleDrive;
                        break;
                }
                // 分割しない
                divSize = long.MaxValue;
            }
            // 圧縮
            var result = CompressProvider.CompressMultipleWithDivide(files, divSize, isBase64, IsEncrypto, uploader);
            // 圧縮出来た場合
            if (!result.IsCanceled)
            {
                // 圧縮成功
                // 添付ファイルを取得
                if (rbtnDivFileByBinary.Checked || rbtnDivFileByBase64.Checked)
                {
                    IsUpload = false;
                    // With no DivideFileResult, the single ZIP is the only attachment; otherwise
                    // the split parts are attached in their returned order.
                    if (result.DivideFileResult == null)
                        FinalFileList = new[] { result.ZipFilePath };
                    else
                        FinalFileList = result.DivideFileResult.DivideFileList.ToArray();
                    FinalUploadUrl = null;
                }
                else
                {
                    // In upload mode there are no local attachments; the result carries one
                    // download address instead.
                    IsUpload = true;
                    FinalFileList = null;
                    FinalUploadUrl = result.UploadUrl;
                }

                ZipPassword = result.Password;
                OSWindowsJoinScript = result.DivideFileResult?.OSWindowsJoinScript;
                // The join scripts exist only when the archive was split. The SaveScript call
                // below writes them out and returns their paths in WindowsScriptFile and
                // MacScriptFile for picScript_MouseDown.
                OSMacJoinScript = result.DivideFileResult?.OSMacJoinScript;

                // 結合用のスクリプトを保存
                AttachFileProvider.SaveScript(result.ZipFilePath, OSWindowsJoinScript, OSMacJoinScript, out WindowsScriptFile, out MacScriptFile);

                // ファイルリスト作成
                if (!IsUpload)
                {
                    pnlZip.Enabled = true;
                    lstZipFile.Visible = true;
                    // Rows are numbered from 1. The name sub-item's Tag keeps the full path that
                    // lstZipFile_ItemDrag hands to the drop target.
                    int n = 1;
                    foreach (var file in FinalFileList)
                    {
                        var listViewItem = new ListViewItem();
                        listViewItem.Text = n.ToString();
                        listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = Path.GetFileName(file), Tag = file });
                        lstZipFile.Items.Add(listViewItem);
                        n++;
                    }
                }
                else
                {
                    // Upload mode fills no rows, so the file panel is disabled instead.
                    pnlZip.Enabled = false;
                }

                // 説明をセットする
                if (IsUpload || IsEncrypto || OSWindowsJoinScript != null)
                {
                    // The description block appears only when the recipient needs something extra:
                    // a download address, a password or join scripts.
                    lblPassword.Visible = true;
                    lblPassword.Text = Properties.Resources.FormAttachFile_DescriptionSendMessage;
                    picScriptFile.Visible = true;
                    if (OSWindowsJoinScript != null)
                    {
                        lblPassword.Text += Properties.Resources.FormAttachFile_DescriptionSendScriptFile;
                        picScriptFile.Enabled = true;
                        // The script icon can be dragged only when join scripts were produced;
                        // otherwise the disabled image is shown and MouseDown does nothing.
                        picScriptFile.Image = Properties.Resources.AddScript;
                    }
                    else
                    {
                        // 参加スクリプトファイルをドラッグできないイメージ
                        picScriptFile.Enabled = false;
                        picScriptFile.Image = Properties.Resources.AddScriptDisable;
                    }
                    // The text is rebuilt from scratch each run. It can hold a "Password: " line,
                    // the join instructions and a "Download " line, each followed by a blank line.
                    txtText.Text = null;
                    if (ZipPassword != null)
                        txtText.Text += "Password: " + ZipPassword + "\r\n\r\n";
                    if (OSWindowsJoinScript != null)
                    {
                        txtText.Text += Properties.Resources.FormAttachFile_DescriptionJoinFile;
                    }
                    // URLは1つだけ
                    if (FinalUploadUrl != null)
                        txtText.Text += "Download " + FinalUploadUrl + "\r\n\r\n";

                    btnCopy.Visible = true;
                    txtText.Visible = true;
                }
                else
                {
                    // A plain unencrypted, unsplit ZIP needs no explanation, so the whole
                    // description area stays hidden.
                    lblPassword.Visible = false;
                    picScriptFile.Visible = false;
                    btnCopy.Visible = false;
                    txtText.Visible = false;
                }

                // 前の画面に戻らないように
                tabPage2.Tag = false;
                // Page 2 is locked and page 3 opened before the index changes, so the tab strip
                // cannot return to the options once the archive is built.
                tabPage3.Tag = true;
                tabControl1.SelectedIndex = 2;
            }
        }
        #endregion


        private void btnBackTo1_Click(object sender, EventArgs e)
        {
            // 前に戻る
            tabPage1.Tag = true;
            // Reopens page 1 and closes page 2 again, so the user must pass the step-1 size check
            // once more.
            tabPage2.Tag = false;
            tabControl1.SelectedIndex = 0;
        }
        /// <summary>
        /// Both paths come from AttachFileProvider.SaveScript in btnNextTo3_Click; they are
        /// meaningful only after a split run.
        /// </summary>
        string WindowsScriptFile;
        string MacScriptFile;
        private void picScript_MouseDown(object sender, MouseEventArgs e)
        {
            if (OSWindowsJoinScript != null)
            {
                // Both scripts are offered in one FileDrop, so a single drag copies the Windows
                // and Mac versions together.
                DataObject data = new DataObject(DataFormats.FileDrop, new string[] { WindowsScriptFile, MacScriptFile });
                picScriptFile.DoDragDrop(data, DragDropEffects.Copy);
            }
        }

        private void btnBackTo2_Click(object sender, EventArgs e)
        {
            // 前に戻る
            tabPage2.Tag = true;
            tabPage3.Tag = false;
            tabControl1.SelectedIndex = 1;
            // Clearing the rows here keeps a second compression run from appending its parts below
            // the old ones.
            lstZipFile.Items.Clear();
        }

        #region メンバ変数
        /// <summary>
        /// Sum of the Size of every listed Item, in bytes. ShowItem adds to it, RemoveFile
        /// subtracts from it, and NextSelectCompressTab checks it against the free limit.
        /// </summary>
        long AllFileSize;
        /// <summary>
        /// Set by the two step-1 buttons and passed to the compression in btnNextTo3_Click.
        /// </summary>
        bool IsEncrypto;
        /// <summary>
        /// True when the last run uploaded to the cloud. It decides what lstZipFile_ItemDrag puts
        /// on the drag.
        /// </summary>
        bool IsUpload;
        string FinalUploadUrl;
        /// <summary>
        /// Attachment paths from the last run, or null in upload mode.
        /// </summary>
        string[] FinalFileList;
        string ZipPassword;
        string OSWindowsJoinScript;
        string OSMacJoinScript;
        #endregion

        #region アイテム
        /// <summary>
        /// One entry in the step-1 list. Size is the byte count measured by AddFile, kept so
        /// RemoveFile can subtract exactly that amount.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
            public string FullPath { get; set; }
            public long Size { get; set; }

            public override string ToString()
            {
                // CheckedListBox shows items through ToString, so only the file or folder name
                // appears, not the full path.
                return Name;
            }
        }
        #endregion

        private void lnkBuyURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the purchase address from resources to the shell's default
            // handler.
            System.Diagnostics.Process.Start(Properties.Resources.Common_Buy_Url);
        }

        /// <summary>
        /// Holds the instance most recently built by CreateWindow.
        /// </summary>
        private static FormAttachFile2 form;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄"),]
        public static Form CreateWindow()
        {
            var result = ServerHostingChecker.Check(false);
            // A non-null result is only shown as a warning; the form is still created.
            if (result != null)
                MessageBox.Show(result, Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            form = new FormAttachFile2();
            form.Load += (o, e) =>
            {
            };
            form.FormClosed += (o, e) =>
            {
            };
            return form;
        }

        private static System.Drawing.Rectangle AdjustmentWindowBounds(Rectangle bounds)
        {
            // Uses the working area of the screen holding most of the rectangle.
            var workingArea = Screen.FromRectangle(bounds).WorkingArea;

            if (!workingArea.Contains(bounds))
            {
                // The size is clamped first, so the shifts below always have room. For example, in
                // a 1920-wide working area, a 400-wide window at x=1800 has Right 2200, moves by
                // -280 and lands at x=1520. The left and top checks run last, so they win when the
                // window started off the left or top edge.
                if (bounds.Width > workingArea.Width)
                    bounds.Width = workingArea.Width;
                if (bounds.Height > workingArea.Height)
                    bounds.Height = workingArea.Height;

                if (bounds.Right > workingArea.Right)
                    bounds.Offset(workingArea.Right - bounds.Right, 0);
                if (bounds.Bottom > workingArea.Bottom)
                    bounds.Offset(0, workingArea.Bottom - bounds.Bottom);

                if (bounds.Left < workingArea.Left)
                    bounds.Offset(workingArea.Left - bounds.Left, 0);
                if (bounds.Top < workingArea.Top)
                    bounds.Offset(0, workingArea.Top - bounds.Top);
            }

            // Rectangle is a struct, so these changes touch only the local copy, which is
            // returned.
            return bounds;
        }

        private FormAttachFile2()
        {
            // InitializeComponent must run first; before it, every control field below is null.
            InitializeComponent();

            // テキストをリソースファイルから表示
            Text = Properties.Resources.FormAttachFile_Title;
            tabPage1.Text = Properties.Resources.FormAttachFile_Tab1_Name;
            tabPage2.Text = Properties.Resources.FormAttachFile_Tab2_Name;
            tabPage3.Text = Properties.Resources.FormAttachFile_Tab3_Name;

            // 分割ファイルサイズ
            cboDivFileSize.SelectedIndex = 0;

            // 戻る防止用
            tabPage2.Tag = false;
            // tabPage1's Tag stays null, and false.Equals(null) is false, so page 1 remains
            // selectable until a step button sets it to false.
            tabPage3.Tag = false;

            // 戻るのボタンクリック不可
            tabControl1.Selecting += (sender, e) =>
            {
                // Any page whose Tag is exactly false cannot be selected, whether by clicking the
                // tab strip or by a SelectedIndex change. This is why every step button sets Tags
                // before changing the index.
                if (false.Equals(e.TabPage.Tag)) e.Cancel = true;
            };

            // アップロード先指定
            cboCloud.DisplayMember = "Key";
            cboCloud.ValueMember = "Value";
            // The combo shows the Key of each pair. Their order is what the index switch in
            // btnNextTo3_Click relies on.
            cboCloud.DataSource = new[] {
                new KeyValuePair<string, int>("OneDrive (Personal)", 1),
                new KeyValuePair<string, int>("Google Drive (Personal)", 2)
            };

            // テキストをリソースファイルから表示
            panelFileDrag.Text = Properties.Resources.FormAttachFile_Tab1_GroupBox;
            lblDragMsg.Text = Properties.Resources.FormAttachFile_Setp1_Drag;
            btnOpenFileDialog.Text = Properties.Resources.FormAttachFile_Setp1_SelectFile;
            btnOpenDirDialog.Text = Properties.Resources.FormAttachFile_Setp1_SelectFolder;
            lblSumFileSizeTitle.Text = Properties.Resources.FormAttachFile_Setp1_TotalByte;
            btnDeleteFile.Text = Properties.Resources.FormAttachFile_Setp1_DeleteItem;
            btnZipEncrypto.Text = Properties.Resources.FormAttachFile_Setp1_ZipEncrypto;
            btnZipOnly.Text = Properties.Resources.FormAttachFile_Setp1_ZipOnly;
            panelAttachAction.Text = Properties.Resources.FormAttachFile_Setp2_GroupBox;
            lblDivFileSize.Text = Properties.Resources.FormAttachFile_Setp2_SplitSize;
            rbtnDivFileByBase64.Text = Properties.Resources.FormAttachFile_Setp2_1_Attachment;
            rbtnDivFileByBinary.Text = Properties.Resources.FormAttachFile_Setp2_2_Attachment;
            rbtnUploadCloud.Text = Properties.Resources.FormAttachFile_Setp2_3_Cloud;
            lblCloudNotDivide.Text = Properties.Resources.FormAttachFile_Setp2_3_NoneSplit;
            lblStep2Caution.Text = Properties.Resources.FormAttachFile_Setp2_Caution;
            btnBackTo1.Text = Properties.Resources.FormAttachFile_Setp2_Back;
            btnNextTo3.Text = Properties.Resources.FormAttachFile_Setp2_NextStep;
            lblZipTitle.Text = Properties.Resources.FormAttachFile_FileBody_Title;
            btnBackTo2.Text = Properties.Resources.FormAttachFile_Setp3_Back;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The Cancel result is set before closing, so a ShowDialog caller sees the form as
            // cancelled.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void lstZipFile_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // SubItems[1] is the name column, whose Tag holds the full path stored when the list
            // was filled.
            var listViewItem = e.Item as ListViewItem;
            if (listViewItem != null)
            {
                DataObject data;
                // In upload mode the Tag would hold text, not a path, so the drag uses the Text
                // format instead of FileDrop. The list is filled only for attachments,
                // though.
                if (!IsUpload)
                    data = new DataObject(DataFormats.FileDrop, new string[] { (string)listViewItem.SubItems[1].Tag });
                else
                    data = new DataObject(DataFormats.Text, (string)listViewItem.SubItems[1].Tag);
                // DoDragDrop blocks until the drop finishes or is abandoned.
                lstZipFile.DoDragDrop(data, DragDropEffects.All);
            }
        }

        private void MenuItemLicense_Click(object sender, EventArgs e)
        {
            LicenseProvider.ShowDialog();
        }

        private void MenuItemAboutApp_Click(object sender, EventArgs e)
        {
            AboutProvider.ShowDialog();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies the whole composed description, password and download lines included.
            Clipboard.SetText(txtText.Text);
        }
    }
}
