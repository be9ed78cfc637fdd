/*
 * Supplies Outlook's Ribbon XML and handles its buttons, which extract a mail's attachments to a
 * default folder, the desktop or a configured save path, and open the settings, license, about and
 * attach-file windows. GetCustomUI picks a culture-specific XML resource and inserts context menus
 * built from CryptoSetting.Instance, encoding each save-path tree position into a button id that
 * btnCryptoExtractGeneral_Click later decodes to find the matching entity. Extraction resolves the
 * mail from the ribbon context and hands its wrapper to ExtractProvider together with a
 * GetPasswordFromMail. That password source scans mails near the target in a received-time-sorted
 * folder for text that follows a marker string. Most handlers run the host check first, and its
 * message only warns without stopping the action.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Office.Core;
using OutlookCrypto.Properties;
using Use = OutlookCryptoCore.ServerHostingChecker;
using OutlookCryptoCore;
using OutlookCryptoCore.FileExtract;
using System.Text;
using static OutlookCryptoCore.SavePathEntities;
using OutlookCrypto.XMails;

namespace OutlookCrypto
{
	/// <summary>
	/// Exposed to COM so Office can call GetCustomUI and the public handlers whose names appear as
	/// onAction values in the generated XML.
	/// </summary>
	[ComVisible(true)]
	public class Ribbon : IRibbonExtensibility
	{
        public Ribbon()
        {
        }

        /// <summary>
        /// ribon UI 登録
        /// </summary>
        /// <param name="ribbonUI">ribon UI クラス</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="ribbonUI")]
        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
        }

        #region メインRibbon:Extractボタンのイベント定義
        /// <summary>
        /// デフォルト解凍ボタンイベント
        /// </summary>
        /// <param name="control">対象</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public void btnCryptoExtractDefault_Click(IRibbonControl control)
        {
            // Use.Check(false) yields a message or null. A message is shown as a warning only, and
            // the action still runs afterwards; the other handlers repeat this pattern.
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            // Passes a null folder, leaving the destination to ExtractProvider, whereas the
            // desktop and general handlers always pass a concrete path.
            ExtractProcess.Extract(control, null);
        }
        /// <summary>
        /// デスクトップ解凍ボタンイベント
        /// </summary>
        /// <param name="control">対象</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public void btnCryptoExtractDesktop_Click(IRibbonControl control)
        {
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            ExtractProcess.Extract(control, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }
        /// <summary>
        /// 指定場所解凍ボタンイベント
        /// </summary>
        /// <param name="control">対象</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        public void btnCryptoExtractGeneral_Click(IRibbonControl control)
        {
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            // The id was built as "btnCryptoExtract__" + nodeId + "__" + context menu name, so
            // splitting on "__" puts nodeId at index 1. nodeId holds one encoded segment per tree
            // level joined by '_'; for example, entity "A/B" gives "enc(A)_enc(B)", which becomes
            // the two segments here.
            string[] nameParts = control.Id.Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('_');
            for (int i = 0; i < nameParts.Length; i++)
            {
                // Each segment goes through HexString.FromHexString, the counterpart of the
                // ToHexString call that CreateTreeMenu used to build the id.
                nameParts[i] =  HexString.FromHexString(nameParts[i]);
            }
            // Joining with '/' rebuilds the full entity name, which is then compared by exact
            // string equality against each SavePathEntity.Name.
            string treeName = string.Join("/", nameParts);
            // The menu is built once, so the entity may have been renamed or deleted in the settings since.
            SavePathEntity entity = CryptoSetting.Instance.SavePathEntities.Find(e => e.Name == treeName);
            // A missing entity shows a warning and ends the click without extracting.
            if (entity == null)
            {
                MessageBox.Show(Resources.FailedToGetInformation, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string folder = null;
            // With IsOpenFolder the user picks the destination, starting from entity.Path;
            // otherwise entity.Path is used directly.
            if (entity.IsOpenFolder)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = Resources.FormSetting_SelectFolder;
                    dialog.RootFolder = Environment.SpecialFolder.Desktop;
                    dialog.SelectedPath = entity.Path;
                    dialog.ShowNewFolderButton = true;
                    // Only OK assigns folder, so a cancelled dialog leaves it null.
                    if (dialog.ShowDialog() == DialogResult.OK) { folder = dialog.SelectedPath; }
                }
            }
            else
            {
                folder = entity.Path;
            }

            // Unlike the default handler, this one never passes null on: a cancelled selection
            // simply extracts nothing.
            if (folder != null)
            {
                ExtractProcess.Extract(control, folder);
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "control")]
        public void btnAddSavePath_Click(IRibbonControl control)
        {
            // Runs no host check, unlike the other handlers, and opens the settings dialog with
            // argument 1, while btnCryptoSetting_Click passes 0.
            SettingProvider.ShowDialog(1);
        }
        #endregion

        #region メインRibbon:Mainボタンのイベント定義
        /// <summary>
        /// 暗号ツールメッセージ 受取フォルダー設定ボタンクリックイベント
        /// </summary>
        /// <param name="control">対象</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="control")]
        public void btnCryptoSetting_Click(IRibbonControl control)
        {
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            SettingProvider.ShowDialog(0);
        }
        /// <summary>
        /// ライセンスボタンクリックイベント
        /// </summary>
        /// <param name="control">対象</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="control")]
        public void btnLicense_Click(IRibbonControl control)
        {
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            LicenseProvider.ShowDialog();
        }
        /// <summary>
        /// バージョン情報ボタンクリックイベント
        /// </summary>
        /// <param name="control">対象</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="control")]
        public void btnAbout_Click(IRibbonControl control)
        {
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            AboutProvider.ShowDialog();
        }

        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
        SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="control")]
        public void btnAttachFile_Click(IRibbonControl control)
        {
            string hostCheckResult = Use.Check(false);
            if (hostCheckResult != null) { MessageBox.Show(hostCheckResult, Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            AttachFileProvider.CreateWindow().Show();
        }

        #endregion

        #region 拡張
        /// <summary>
        /// Ribbon XML を返却
        /// </summary>
        /// <param name="ribbonID">RibbonのID(インスペクターとウィンドウ)</param>
        /// <returns>Ribbon XML</returns>
        public string GetCustomUI(string ribbonID)
		{
            //カルチャー設定
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The UI culture is set to the current culture, so Resources labels placed into the
            // menu match the culture used to choose the XML.
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            //ー区切りの言語コードを形成
            string[] nameArray = ci.Name.Split(new char[] { '-' });

            string xml = string.Empty;
            // Tries the longest culture name first, then shorter prefixes. For "ja-JP" it tries
            // "OutlookCrypto.UI_ja-JP.xml" and then "OutlookCrypto.UI_ja.xml". An invariant
            // culture has Name "", which yields one empty part and the name
            // "OutlookCrypto.UI_.xml".
            for (int i = nameArray.Length; i > 0; i--)
			{
				string cultureName = String.Join("-", nameArray, 0, i);
                xml = GetResourceText(String.Format("OutlookCrypto.UI_{0}.xml", cultureName));
                if (xml != null)
                {
                    // The placeholder comment in the XML is replaced by the generated contextMenus
                    // block, or by nothing when GetDynamicMenu returns an empty string.
                    xml = xml.Replace("<!--PLACEHOLDER-->", GetDynamicMenu());
                    return xml;
                }
            }
            // The neutral resource has to exist, because its result is used here without a null
            // check.
            xml = GetResourceText("OutlookCrypto.UI.xml");
            xml = xml.Replace("<!--PLACEHOLDER-->", GetDynamicMenu());
            return xml;
		}
        /// <summary>
        /// 動的コンテキストメニューを構築する
        /// </summary>
        /// <returns>コンテキストメニューのXML文字列</returns>
        private static string GetDynamicMenu()
        {
            // When FuncEnable is 1, the placeholder is replaced by an empty string, so no context
            // menu buttons are added at all.
            if (CryptoSetting.Instance.FuncEnable == 1)
            {
                return "";
            }
            CryptoSetting settings = CryptoSetting.Instance;

            //コンテキストメニューの種類
            List<string> contextMenuNames = new List<string>();
            // The same buttons are generated for both the attachment and the mail-item context
            // menus.
            contextMenuNames.Add("ContextMenuAttachments");
            contextMenuNames.Add("ContextMenuMailItem");


            StringBuilder xml = new StringBuilder();
            xml.Append("<contextMenus>");

            foreach (string contextMenu in contextMenuNames)
            {
                // Every button and menu id below ends with the context menu name, which keeps ids
                // unique across the two menus.
                xml.AppendFormat("<contextMenu idMso=\"{0}\">", contextMenu);

                //デフォルト受信フォルダで解凍
                if (settings.IsEnabledSavePathDefault)
                {
                    xml.AppendFormat("<button id=\"btnCryptoExtractDefault_{0}\" label=\"{1}\" onAction=\"btnCryptoExtractDefault_Click\" imageMso=\"OmsEmoticonInsertGallery\" />", contextMenu, Resources.Ribbon_ExtractDefault);
                }

                //デスクトップへ解凍
                if (settings.IsEnabledSavePathDesktop)
                {
                    xml.AppendFormat("<button id=\"btnCryptoExtractDesktop_{0}\" label=\"{1}\" onAction=\"btnCryptoExtractDesktop_Click\" imageMso=\"OmsEmoticonInsertGallery\" />", contextMenu, Resources.Ribbon_ExtractDesktop);
                }

                //解凍受信フォルダツリー作成開始
                Node rootNode = new Node();

                //同一ルートに追加
                foreach (SavePathEntity entity in settings.SavePathEntities)
                {
                    // Builds one tree under rootNode from every entity name, merging entries that
                    // share leading segments. The callback receives a segment name, the existing
                    // node for it (or null) and whether the segment is the last one.
                    NameTree.MakeTreeNode(0, entity.Name, rootNode, (string name, NameTree.INode findNode, bool isTerminal, object arg) =>
                    {
                        SavePathEntity savePathEntity = arg as SavePathEntity;
                        // With no existing node, a new Node is returned whose Path is set only at
                        // the terminal segment, so intermediate levels stay pure submenus.
                        if (findNode == null)
                        {
                            return new Node() { Name = name, Path = isTerminal ? savePathEntity.Path : null };
                        }
                        else
                        {
                            Node node = findNode as Node;
                            // For an existing node, a Path is filled only if it is still null.
                            // With duplicate names the first entity's path is kept, and a later
                            // entity that ends on an existing intermediate node gives it a path.
                            if (node.Path == null)
                            {
                                node.Path = isTerminal ? savePathEntity.Path : null;
                            }
                            return null;
                        }
                    }, entity);
                }

                // Emits the tree's buttons and submenus under this context menu, starting with an
                // empty parent id.
                CreateTreeMenu(rootNode, "", xml, contextMenu);

                //解凍受信フォルダ編集
                xml.AppendFormat("<button id=\"btnAddSavePath_{0}\" label=\"{1}\" onAction=\"btnAddSavePath_Click\" imageMso=\"OmsEmoticonInsertGallery\" />", contextMenu, Resources.Ribbon_AddReceiveFolder);
                // The edit button comes last, after the tree, in each context menu.
                xml.Append("</contextMenu>");
            }

            xml.Append("</contextMenus>");

            return xml.ToString();
        }

        /// <summary>
        /// A tree node for the save-path menu; GetChildren returns the live list, so NameTree can
        /// add children to it.
        /// </summary>
        private class Node : NameTree.INode
        {
            public string Name { get; set; }
            public List<NameTree.INode> GetChildren() { return Children_; }

            private List<NameTree.INode> Children_ = new List<NameTree.INode>();
            /// <summary>
            /// Null means the node is only a grouping level; a non-null value makes CreateTreeMenu
            /// emit an extract button for it.
            /// </summary>
            public string Path;
        }

        /// <summary>
        /// Walks the children depth-first and appends XML in child-list order, carrying the
        /// accumulated encoded id down each level.
        /// </summary>
        private static void CreateTreeMenu(Node parent, string parentId, StringBuilder sb, string contextMenu)
        {
            foreach (Node node in parent.GetChildren())
            {
                string nodeId = string.Empty;
                // Child ids extend the parent's with '_' and an encoded name. For example,
                // "enc(A)" becomes "enc(A)_enc(B)", the shape that btnCryptoExtractGeneral_Click
                // splits apart.
                if (parentId != "")
                {
                    nodeId = parentId + "_" + HexString.ToHexString(node.Name);
                }
                else
                {
                    nodeId = HexString.ToHexString(node.Name);
                }

                if (node.Path != null)
                {
                    // The button's label shows the escaped node name, not the full path. All such
                    // buttons share btnCryptoExtractGeneral_Click, which tells them apart only by
                    // id.
                    sb.AppendFormat("<button id=\"btnCryptoExtract__" + nodeId + "__{0}\" label=\"" + Resources.Ribbon_ExtractUser + "({1})\" onAction=\"btnCryptoExtractGeneral_Click\" imageMso=\"OmsEmoticonInsertGallery\" />", contextMenu, System.Security.SecurityElement.Escape(node.Name));
                }
                // A node with both a Path and children yields a button followed by a submenu with
                // the same name.
                if (node.GetChildren().Count > 0)
                {
                    sb.AppendFormat("<menu id=\"menuCryptoExtact__" + nodeId + "__{0}\" label=\"{1}\" imageMso=\"OmsEmoticonInsertGallery\" >", contextMenu, System.Security.SecurityElement.Escape(node.Name));
                    CreateTreeMenu(node, nodeId, sb, contextMenu);
                    sb.AppendFormat("</menu>");
                }
            }
        }

        /// <summary>
        /// リソースファイルからテキストを取得
        /// </summary>
        /// <param name="resourceName">リソースファイルのパス</param>
        /// <returns>リソースファイルのテキスト</returns>
        private static string GetResourceText(string resourceName)
        {
            // Looks up the manifest resource by case-insensitive ordinal comparison, so the
            // culture-built names need not match the stored casing.
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (System.IO.StreamReader resourceReader = new System.IO.StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            // Null signals that no resource matched, which lets GetCustomUI move on to a shorter
            // culture name.
            return null;
        }
        #endregion

        //Extract処理
        private static class ExtractProcess
        {
            //解凍(control:リボンデータ、folder:解凍先、Nullでプロパティ値を参照)
            public static void Extract(IRibbonControl control, string folder)
            {
                // The context is used dynamically; its Parent tells whether the click came from
                // within a mail or from a selection.
                var context = control.Context;
                var session = context.Session;
                var parent = context.Parent;

                dynamic mailItem = null;
                // When the parent is a MailItem, the mail is fetched again through the session by
                // its EntryID, not used from the context object.
                if (parent is Microsoft.Office.Interop.Outlook.MailItem)
                {
                    //コンテキストメニュー前の状態のメールから解凍対象ファイルを抽出
                    //元メールを取得
                    mailItem = session.GetItemFromID(parent.EntryID, Type.Missing);
                }
                else
                {
                    // Otherwise the context is cast to a Selection and its first item is taken;
                    // Outlook collections are 1-based.
                    mailItem = (control.Context as Microsoft.Office.Interop.Outlook.Selection)[1];
                }


                try
                {
                    var xMail = XMailFactory.GetXMail(mailItem, true);
                    // Extraction runs only when the wrapped mail has attachments; without any, the
                    // click does nothing beyond releasing the COM objects.
                    if (xMail.Attachments.Count > 0)
                    {
                        // The password source lives only for the duration of
                        // ExtractProvider.Execute.
                        using (GetPasswordFromMail getPassword = new GetPasswordFromMail(Globals.ThisAddIn.Application))
                        {
                            ExtractProvider.Execute(xMail, folder, getPassword);
                        }
                    }
                }
                finally
                {
                    // The finally block releases every COM object taken from the context,
                    // including the mail item, even when extraction throws.
                    ComReleaser.Release(parent);
                    ComReleaser.Release(context);
                    ComReleaser.Release(session);
                    ComReleaser.Release(mailItem);
                }
            }
            /// <summary>
            /// Searches mails near the target for passwords that follow a marker string, and
            /// returns each candidate with several prefix lengths.
            /// </summary>
            public sealed class GetPasswordFromMail : IGetPasswordFromMails, IDisposable
            {
                private Microsoft.Office.Interop.Outlook.Application application;

                public GetPasswordFromMail(Microsoft.Office.Interop.Outlook.Application application)
                {
                    this.application = application;
                }

                public List<string> GetPasswords(ItemType itemType, string mailEntryId, string matchString)
                {
                    //アクティブエクスプローラーを取得(解凍処理時にはエクスプローラーが変わっていうことを想定)
                    Microsoft.Office.Interop.Outlook.Folder activeFolder = null;
                    // Each read of Folder.Items gives a new collection, so the one that is sorted is kept and used.
                    Microsoft.Office.Interop.Outlook.Items inboxItems = null;
                    // Prefers the folder shown in the active explorer and falls back to the
                    // default Inbox.
                    Microsoft.Office.Interop.Outlook.Explorer activeExplorer = application.ActiveExplorer();
                    if (activeExplorer != null)
                    {
                        activeFolder = activeExplorer.CurrentFolder as Microsoft.Office.Interop.Outlook.Folder;
                        ComReleaser.Release(activeExplorer);
                        activeExplorer = null;
                        // If CurrentFolder is not a Folder, reading Items fails as well; the catch
                        // then clears activeFolder so the Inbox fallback runs.
                        try
                        {
                            inboxItems = activeFolder.Items;
                            // The true argument sorts in descending order, so index 1 is the
                            // newest received item.
                            inboxItems.Sort("ReceivedTime", true);
                        }
                        catch
                        {
                            //ソートできないフォルダの場合
                            activeFolder = null;
                        }
                    }
                    //エクスプローラー上からフォルダーが取得できない場合
                    if (activeFolder == null)
                    {
                        // The fallback Inbox is sorted the same way, so index order means the same
                        // thing in both cases.
                        Microsoft.Office.Interop.Outlook.NameSpace olNms = application.GetNamespace("MAPI").Session;
                        //既定の受信トレイを開く
                        activeFolder = olNms.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox) as Microsoft.Office.Interop.Outlook.Folder;
                        ComReleaser.Release(olNms);
                        //受信日でソート
                        inboxItems = activeFolder.Items;
                        inboxItems.Sort("ReceivedTime", true);
                    }

                    // The sorted Items is reused, because the indices collected later are only
                    // meaningful against this same sorted collection.
                    int inboxCount = inboxItems.Count;

                    //パスワードメール候補メールのENTRY_IDを取得する
                    RingBuffer ring = CollectPasswordCandidateMail(itemType, inboxCount, inboxItems, mailEntryId);

                    //パスワードメール候補の中から目的のメールを検索する
                    List<string> passwords = new List<string>();
                    try
                    {
                        // Releasing the folder and the sorted Items in finally keeps them alive
                        // until the candidate bodies have been read.
                        passwords = FindPasswordFromCandidateMail(ring, inboxItems, matchString);
                    }
                    finally
                    {
                        ComReleaser.Release(activeFolder);
                        activeFolder = null;
                        ComReleaser.Release(inboxItems);
                        inboxItems = null;
                    }
                    return passwords;
                }

                //パスワードを持つ最高30件のメールを取得する
                private static RingBuffer CollectPasswordCandidateMail(ItemType itemType, int inboxCount, Microsoft.Office.Interop.Outlook.Items inboxItems, string mailEntryId)
                {
                    RingBuffer ring = null;

                    //メール以外の場合([受信トレイ]フォルダの可能性)は直近300件を検査対象の候補に
                    if (itemType != ItemType.MailItem) 
                    {
                        // Only the first 300 positions in sort order (the newest) are enqueued. An
                        // empty folder yields a ring of size 0 that returns nothing.
                        ring = new RingBuffer(inboxCount > 300 ? 300 : inboxCount);
                        // Positions start at 1 to match Outlook's 1-based Items indexing.
                        for (int i = 0; i < inboxCount && i < 300; i++)
                        {
                            ring.Enqueue(i + 1);
                        }
                    }
                    //コンテキストメニューからの解凍の場合
                    else
                    {
                        // preCount limits the ring to 30 positions; preCount / 2 allows up to 15
                        // items after the target.
                        int preCount = 30;
                        ring = new RingBuffer(preCount);

                        // Returns the EntryID only for MailItem entries and null for every other
                        // item type, and releases each fetched item.
                        Func<int, string> getEntryId = (int ix) =>
                        {
                            string entryId = null;
                            var item = inboxItems[ix];
                            //MailItemをメールアイテムのみで扱うのはコレクションの都合
                            Microsoft.Office.Interop.Outlook.MailItem mailItem = item as Microsoft.Office.Interop.Outlook.MailItem;
                            if (mailItem != null) { entryId = mailItem.EntryID; }
                            ComReleaser.Release(item);
                            return entryId;
                        };

                        string itemEntryId = "";
                        // Walks from newest to oldest and enqueues every mail. The ring keeps only
                        // the last 30 seen, so if the target is never found, the oldest 30 mails
                        // remain.
                        for (int i = 0; i < inboxCount; i++)
                        {
                            itemEntryId = getEntryId(i + 1);
                            if (itemEntryId != null)
                            {
                                ring.Enqueue(i + 1);
                                //複合化対称メール(entryid)以前のメールの最大30が対象
                                if (itemEntryId == mailEntryId)
                                {
                                    i++;
                                    // Adds up to 15 following (older) positions, capped at
                                    // inboxCount. With the target at position 50, the loop
                                    // enqueues positions 51 to 65, and the ring ends holding 36 to
                                    // 65, fewer if non-mail items are skipped.
                                    for (int j = ((i + preCount / 2) > inboxCount) ? inboxCount : (i + preCount / 2), n = i; n < j; n++)
                                    {
                                        itemEntryId = getEntryId(n + 1);
                                        if (itemEntryId != null)
                                        {
                                            ring.Enqueue(n + 1);
                                        }
                                    }
                                    // The scan stops once the window after the target has been
                                    // added.
                                    break;
                                }
                            }
                        }
                    }
                    return ring;
                }

                //パスワードを持つメールの中から、パスワード候補を抽出する
                private static List<string> FindPasswordFromCandidateMail(RingBuffer ring, Microsoft.Office.Interop.Outlook.Items inboxItems, string matchString)
                {
                    List<string> passwords = new List<string>();
                    int? demandIndex;
                    // Candidates are read in FIFO order, so with the descending sort the newest
                    // retained mail is checked first.
                    while ((demandIndex = ring.Dequeue()) != null)
                    {
                        object itemItem = inboxItems[(int)demandIndex];
                        //MailItemをメールアイテムのみで扱うのはコレクションの都合
                        Microsoft.Office.Interop.Outlook.MailItem candidateMailItem = inboxItems[(int)demandIndex] as Microsoft.Office.Interop.Outlook.MailItem;
                        // Non-mail items are skipped, and only the fetched MailItem is released
                        // here.
                        if (candidateMailItem != null)
                        {
                            string candidateMailBody = candidateMailItem.Body;
                            ComReleaser.Release(candidateMailItem);

                            //パスワード通知メールの検索
                            if (candidateMailBody != null)
                            {
                                // Each occurrence of matchString starts a segment running to the
                                // next occurrence or to the end of the body. The closing marker
                                // becomes the next opening one, so with marker "X", "X a X b"
                                // yields " a " and " b ".
                                int candidateIndex = candidateMailBody.IndexOf(matchString);
                                while (candidateIndex > -1)
                                {
                                    string extractTarget = String.Empty;
                                    int stIndex = candidateIndex + matchString.Length;
                                    int edIndex = candidateMailBody.IndexOf(matchString, stIndex);
                                    if (edIndex > -1)
                                    {
                                        extractTarget = candidateMailBody.Substring(stIndex, edIndex - stIndex);
                                    }
                                    else
                                    {
                                        extractTarget = candidateMailBody.Substring(stIndex);
                                    }
                                    candidateIndex = edIndex;

                                    //候補文字列は複数の可能性があるのを考慮し候補文字列に分割(携帯電話会社のfax2メールで解凍パスワードメールが添付されてくる場合を想定)
                                    foreach (string subTarget in extractTarget.Trim().Split(new char[] { ' ', '　', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        // Each whitespace-separated token, including full-width
                                        // spaces, adds its prefixes from longest down to 4
                                        // characters; "abcdef" adds "abcdef", "abcde" and "abcd",
                                        // and tokens of 3 or fewer characters add nothing.
                                        // Duplicates are kept.
                                        for (int i = subTarget.Length; i > 3; i--)
                                        {
                                            passwords.Add(subTarget.Substring(0, i));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return passwords;
                }

                /// <summary>
                /// Dispose only drops the reference; the Application object itself is not released
                /// here.
                /// </summary>
                public void Dispose()
                {
                    this.application = null;
                }
                /// <summary>
                /// A bounded FIFO that keeps only the most recent size entries; a size of 0 drops
                /// every entry at once.
                /// </summary>
                private sealed class RingBuffer
                {
                    private int size;
                    private Queue<int> buffer = new Queue<int>();

                    public RingBuffer(int size)
                    {
                        this.size = size;
                    }

                    public void Enqueue(int data)
                    {
                        buffer.Enqueue(data);
                        // When the count exceeds the limit, the oldest entry is removed, so at
                        // most size entries remain.
                        if (buffer.Count > size) { buffer.Dequeue(); }
                    }
                    public int? Dequeue()
                    {
                        // Returns null when empty, which ends the dequeue loop in
                        // FindPasswordFromCandidateMail.
                        if (buffer.Count == 0) { return null; }
                        return buffer.Dequeue();
                    }
                }
            }
        }
    }
}
