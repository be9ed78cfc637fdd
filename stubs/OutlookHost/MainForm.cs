// Stands in for Outlook's windows: the explorer (ribbon group from GetCustomUI, folders, mail list with the
// ContextMenuMailItem menu, reading pane whose attachment list has the ContextMenuAttachments menu) and the
// New Mail window. Ribbon callbacks are called by name with an IRibbonControl, as Office does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal sealed class MainForm : Form, IRibbonUI
    {
        private readonly Outlook.Application app;
        private readonly Outlook.Explorer explorer;
        private readonly IRibbonExtensibility ribbon;
        private readonly ListBox folderList = new ListBox { Dock = DockStyle.Left, Width = 140, IntegralHeight = false, DisplayMember = "Name" };
        private readonly ListView mailList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly TextBox bodyBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
        private readonly ListBox attachmentList = new ListBox { Dock = DockStyle.Right, Width = 260, IntegralHeight = false, DisplayMember = "FileName", SelectionMode = SelectionMode.MultiExtended };
        private List<Outlook.MailItem> shownMails;
        private Outlook.MailItem openMail;
        private bool loading;

        public MainForm(Outlook.Application app, IRibbonExtensibility ribbon)
        {
            this.app = app;
            this.ribbon = ribbon;
            explorer = app.ActiveExplorer();
            Text = "Outlook (stand-in)";
            Size = new Size(1100, 750);

            // Only the explorer's ribbon XML is requested; Outlook also calls GetCustomUI with the
            // ribbon ID of each inspector type, so the New Mail window here shows no add-in
            // controls.
            XElement ui = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Outlook.Explorer")).Root;
            XNamespace ns = ui.Name.Namespace;

            // リボン: New Mail / Refresh と、XML の group ごとの button
            var strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 38, Padding = new Padding(4) };
            strip.Controls.Add(MakeButton("New Mail", (s, e) => new ComposeForm(this, app).Show(this)));
            strip.Controls.Add(MakeButton("Refresh", (s, e) => RefreshMails(false)));
            // Only group labels and their button children are shown, flat in one strip; Office
            // also lays out the tab and other control types such as toggle buttons, menus and
            // galleries, which are ignored here.
            foreach (XElement group in ui.Descendants(ns + "group"))
            {
                strip.Controls.Add(new Label { Text = "| " + (string)group.Attribute("label") + ":", AutoSize = true, Margin = new Padding(8, 8, 0, 0) });
                foreach (XElement button in group.Elements(ns + "button"))
                {
                    strip.Controls.Add(MakeButton((string)button.Attribute("label"), (s, e) => CallAction(button, explorer)));
                }
            }

            // コンテキストメニュー: Context は Outlook が渡すもの(Selection / 開いたメールの添付選択)
            foreach (XElement menu in ui.Descendants(ns + "contextMenu"))
            {
                switch ((string)menu.Attribute("idMso"))
                {
                    case "ContextMenuMailItem":
                        mailList.ContextMenuStrip = BuildMenu(menu, () => explorer.Selection, () => mailList.SelectedItems.Count > 0);
                        break;
                    case "ContextMenuAttachments":
                        attachmentList.ContextMenuStrip = BuildMenu(menu,
                            () => new Outlook.AttachmentSelection(openMail, attachmentList.SelectedItems.Cast<Outlook.Attachment>()),
                            () => openMail != null && attachmentList.SelectedItems.Count > 0);
                        break;
                }
            }

            mailList.Columns.Add("From", 220);
            mailList.Columns.Add("Subject", 460);
            mailList.Columns.Add("Received", 160);
            mailList.SelectedIndexChanged += (s, e) => OnMailSelected();
            attachmentList.MouseDown += (s, e) =>
            {
                // 右クリックした添付を選択する(Outlook と同じ)
                int index = attachmentList.IndexFromPoint(e.Location);
                if (e.Button == MouseButtons.Right && index >= 0 && !attachmentList.GetSelected(index))
                {
                    attachmentList.ClearSelected();
                    attachmentList.SetSelected(index, true);
                }
            };
            folderList.Items.AddRange(new[] { Outlook.OlDefaultFolders.olFolderInbox, Outlook.OlDefaultFolders.olFolderDrafts, Outlook.OlDefaultFolders.olFolderSentMail }
                .Select(f => (object)app.Session.GetDefaultFolder(f)).ToArray());
            folderList.SelectedIndexChanged += (s, e) =>
            {
                explorer.CurrentFolder = (Outlook.Folder)folderList.SelectedItem;
                RefreshMails(true);
            };

            var readingPane = new Panel { Dock = DockStyle.Bottom, Height = 280 };
            readingPane.Controls.Add(bodyBox);
            readingPane.Controls.Add(attachmentList);
            Controls.Add(mailList);
            Controls.Add(readingPane);
            Controls.Add(folderList);
            Controls.Add(strip);

            var timer = new Timer { Interval = 1000 };
            timer.Tick += (s, e) => RefreshMails(false);
            timer.Start();
            folderList.SelectedIndex = 0;

            string onLoad = (string)ui.Attribute("onLoad");
            if (onLoad != null) { Call(onLoad, this); }
        }

        // getLabel などの動的コールバックは XML にないので、無効化しても何も変わらない
        void IRibbonUI.Invalidate()
        {
        }

        /// <summary>
        /// An empty body; in Office, InvalidateControl makes the ribbon query that control's
        /// callbacks again the next time it is shown.
        /// </summary>
        void IRibbonUI.InvalidateControl(string ControlID)
        {
        }

        internal static Button MakeButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>Shows a callback's (or a send's) exception.</summary>
        internal void ShowError(Exception e)
        {
            Console.Error.WriteLine(e);
            MessageBox.Show(this, e.Message, e.GetType().FullName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows the current folder's mails (newest first) when they changed, or always when <paramref name="force"/>.</summary>
        internal void RefreshMails(bool force)
        {
            List<Outlook.MailItem> mails = explorer.CurrentFolder.Items.Cast<Outlook.MailItem>().OrderByDescending(m => m.ReceivedTime).ToList();
            if (!force && shownMails != null && mails.SequenceEqual(shownMails)) { return; }
            List<object> selected = explorer.Selection.Cast<object>().ToList();
            loading = true;
            mailList.BeginUpdate();
            mailList.Items.Clear();
            foreach (Outlook.MailItem mail in mails)
            {
                string received = mail.ReceivedTime.Year >= 4501 ? "" : mail.ReceivedTime.ToString("yyyy-MM-dd HH:mm:ss");
                ListViewItem item = mailList.Items.Add(new ListViewItem(new[] { mail.SenderEmailAddress ?? "", mail.Subject ?? "", received }) { Tag = mail });
                item.Selected = selected.Contains(mail);
            }
            mailList.EndUpdate();
            shownMails = mails;
            loading = false;
            OnMailSelected();
        }

        private void OnMailSelected()
        {
            if (loading) { return; }
            explorer.ClearSelection();
            foreach (ListViewItem item in mailList.SelectedItems)
            {
                explorer.AddToSelection(item.Tag);
            }
            openMail = mailList.SelectedItems.Count > 0 ? (Outlook.MailItem)mailList.SelectedItems[0].Tag : null;
            bodyBox.Text = Regex.Replace(openMail?.Body ?? "", "\r?\n", "\r\n");
            attachmentList.Items.Clear();
            if (openMail != null)
            {
                foreach (Outlook.Attachment attachment in openMail.Attachments)
                {
                    attachmentList.Items.Add(attachment);
                }
            }
        }

        private ContextMenuStrip BuildMenu(XElement menu, Func<object> context, Func<bool> canOpen)
        {
            var strip = new ContextMenuStrip();
            AddMenuItems(strip.Items, menu, context);
            strip.Opening += (s, e) => e.Cancel = strip.Items.Count == 0 || !canOpen();
            return strip;
        }

        /// <summary>button → item calling onAction; menu → nested items. The id is kept in the item's Name; the label shows as written ("&" is no shortcut mark).</summary>
        private void AddMenuItems(ToolStripItemCollection items, XElement parent, Func<object> context)
        {
            foreach (XElement element in parent.Elements())
            {
                var item = new ToolStripMenuItem(((string)element.Attribute("label")).Replace("&", "&&")) { Name = (string)element.Attribute("id") };
                // Separators, toggle buttons and other item types are skipped here, though Office
                // would show them in the menu.
                if (element.Name.LocalName == "button") { item.Click += (s, e) => CallAction(element, context()); }
                else if (element.Name.LocalName == "menu") { AddMenuItems(item.DropDownItems, element, context); }
                else { continue; }
                items.Add(item);
            }
        }

        private void CallAction(XElement element, object context)
        {
            string onAction = (string)element.Attribute("onAction");
            if (onAction == null) { return; }
            Call(onAction, new RibbonControl((string)element.Attribute("id"), context, (string)element.Attribute("tag")));
            RefreshMails(false);
        }

        /// <summary>Calls the ribbon object's public method <paramref name="name"/> by reflection.</summary>
        private void Call(string name, object argument)
        {
            try
            {
                MethodInfo method = ribbon.GetType().GetMethod(name);
                if (method == null) { throw new MissingMethodException(ribbon.GetType().FullName, name); }
                method.Invoke(ribbon, new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                // Every callback exception is shown in a message box; Office by default drops such
                // errors silently and reports them only when the option to show add-in user
                // interface errors is on.
                ShowError(e.InnerException);
            }
            catch (Exception e)
            {
                ShowError(e);
            }
        }

        private sealed class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id, object context, string tag)
            {
                Id = id;
                Context = context;
                Tag = tag;
            }

            public string Id { get; }
            public dynamic Context { get; }
            public string Tag { get; }
        }
    }

    /// <summary>Outlook's New Mail window. A send cancelled by ItemSend leaves the window (and the draft) open.</summary>
    internal sealed class ComposeForm : Form
    {
        private readonly MainForm host;
        private readonly Outlook.Application app;
        private readonly TextBox to = new TextBox { Name = "To" };
        private readonly TextBox cc = new TextBox { Name = "CC" };
        private readonly TextBox bcc = new TextBox { Name = "BCC" };
        private readonly TextBox subject = new TextBox { Name = "Subject" };
        private readonly TextBox body = new TextBox { Name = "Body", Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        private readonly ListBox files = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private Outlook.MailItem mail;

        public ComposeForm(MainForm host, Outlook.Application app)
        {
            this.host = host;
            this.app = app;
            Text = "New Mail";
            Size = new Size(700, 560);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 110, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.Add(MainForm.MakeButton("Attach…", (s, e) => Attach()));
            buttons.Controls.Add(MainForm.MakeButton("Send", (s, e) => Send()));
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 110 };
            bottom.Controls.Add(files);
            bottom.Controls.Add(buttons);
            Controls.Add(body);
            Controls.Add(bottom);
            foreach (TextBox box in new[] { subject, bcc, cc, to })
            {
                var row = new Panel { Dock = DockStyle.Top, Height = 26 };
                box.Dock = DockStyle.Fill;
                row.Controls.Add(box);
                row.Controls.Add(new Label { Text = box.Name, Dock = DockStyle.Left, Width = 70, TextAlign = ContentAlignment.MiddleLeft });
                Controls.Add(row);
            }
        }

        private void Attach()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) { files.Items.AddRange(dialog.FileNames); }
            }
        }

        private void Send()
        {
            // 同じウィンドウからの再送信は同じアイテム(キャンセル後は下書きに残っている)
            if (mail == null) { mail = (Outlook.MailItem)app.CreateItem(Outlook.OlItemType.olMailItem); }
            try
            {
                mail.To = to.Text;
                mail.CC = cc.Text;
                mail.BCC = bcc.Text;
                mail.Subject = subject.Text;
                mail.Body = body.Text;
                while (mail.Attachments.Count > 0) { mail.Attachments.Remove(1); }
                foreach (string path in files.Items) { mail.Attachments.Add(path); }
                mail.Send();
            }
            catch (Exception e)
            {
                host.ShowError(e);
            }
            host.RefreshMails(false);
            if (Equals(mail.Parent, app.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail))) { Close(); }
        }
    }
}
