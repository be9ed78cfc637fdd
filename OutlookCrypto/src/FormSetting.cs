/*
 * The settings dialog for encryption rules, send options and receive save paths. The constructor
 * copies each rule from the shared CryptoSetting into a private working list and loads the other
 * controls from the setting. The add, edit and delete buttons change only that list and the grid.
 * Nothing reaches CryptoSetting until Save has validated the save-path rows; then the rules, combo
 * indexes, text fields and paths replace the stored values and Update is called. Cancel closes
 * without writing, so every edit made in the dialog is dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;
using static OutlookCryptoCore.CryptoEntities;
using static OutlookCryptoCore.SavePathEntities;

namespace OutlookCrypto
{
    /// <summary>
    /// 設定画面(暗号ルール／送信／受信)。編集はコピーに対して行い、保存ボタンで CryptoSetting に書き戻す
    /// </summary>
    public class FormSetting : Form
    {
        // 暗号ルールの作業用コピー
        private List<CryptoEntity> rules = new List<CryptoEntity>();

        private TabControl tabControl;
        private TabPage tabCryptoRule;
        private TabPage tabSend;
        private TabPage tabReceive;
        private Label lblCryptoRules;
        private ListView lstCryptoRules;
        private Button btnAddRule;
        private Button btnEditRule;
        private Button btnDeleteRule;
        private Label lblFuncEnable;
        private ComboBox cboFuncEnable;
        private Label lblConfirmType;
        private ComboBox cboConfirmType;
        private Label lblPasswordTiming;
        private ComboBox cboPasswordTiming;
        private Label lblBeforeText;
        private TextBox txtBeforeText;
        private CheckBox chkSavePathDefault;
        private TextBox txtDefaultSavePath;
        private Button btnBrowseSavePath;
        private CheckBox chkSavePathDesktop;
        private Label lblSavePaths;
        private DataGridView gridSavePaths;
        private Button btnAddSavePath;
        private Button btnDeleteSavePath;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// コンストラクタ(page 0:最初のタブ 1:受信タブ)
        /// </summary>
        public FormSetting(int page)
        {
            InitializeComponent();

            CryptoSetting setting = CryptoSetting.Instance;
            foreach (var rule in setting.CryptoEntities)
            {
                // Rules are copied so that edits don't touch the shared objects before Save.
                rules.Add(CopyRule(rule));
            }
            RefreshRules();

            // SelectIndex turns any stored value outside the combo's range into 0.
            SelectIndex(cboFuncEnable, setting.FuncEnable);
            SelectIndex(cboConfirmType, (int)setting.LastSendingConfirmType);
            SelectIndex(cboPasswordTiming, setting.SendPasswordTiming);
            txtBeforeText.Text = setting.BeforeTextForPasswordEMail;

            chkSavePathDefault.Checked = setting.IsEnabledSavePathDefault;
            txtDefaultSavePath.Text = setting.DefaultSavePath;
            chkSavePathDesktop.Checked = setting.IsEnabledSavePathDesktop;
            foreach (var entity in setting.SavePathEntities)
            {
                // Each cell is filled in column order: name, path, open-folder flag.
                gridSavePaths.Rows.Add(entity.Name, entity.Path, entity.IsOpenFolder);
            }

            // Any page value other than 1 opens the rules tab.
            tabControl.SelectedTab = (page == 1) ? tabReceive : tabCryptoRule;
        }

        private static void SelectIndex(ComboBox combo, int index)
        {
            // For example, a stored 5 on a four-item combo gives 0, and so does -1.
            combo.SelectedIndex = (index >= 0 && index < combo.Items.Count) ? index : 0;
        }

        private static CryptoEntity CopyRule(CryptoEntity src)
        {
            // Only the properties listed here are carried into the copy. The self-extract fields
            // are not edited in the rule form, so they survive only through this copy.
            return new CryptoEntity()
            {
                Name = src.Name,
                EMail = src.EMail,
                SendPasswordType = src.SendPasswordType,
                SendPassword = src.SendPassword,
                ReceivePasswordType = src.ReceivePasswordType,
                ReceivePassword = src.ReceivePassword,
                ReceiveFileExtension = src.ReceiveFileExtension,
                SelfExtractEnabled = src.SelfExtractEnabled,
                SelfExtractFileExtension = src.SelfExtractFileExtension,
                SelfExtract = src.SelfExtract,
            };
        }

        private void RefreshRules()
        {
            // The list is rebuilt in the same order as rules, so a list index equals a rules
            // index; SelectedRuleIndex and the buttons rely on that.
            lstCryptoRules.Items.Clear();
            foreach (var rule in rules)
            {
                lstCryptoRules.Items.Add(new ListViewItem(new string[] { rule.Name, rule.EMail }));
            }
        }

        /// <summary>
        /// ルール画面で編集する(OKのときtrue、ruleに書き戻す)
        /// </summary>
        private bool EditRule(CryptoEntity rule)
        {
            // The rule is written back only on OK, so a cancelled edit leaves it unchanged.
            using (var form = new FormCryptoRule())
            {
                form.IdName = rule.Name;
                form.EMail = rule.EMail;
                form.Send = rule.SendPasswordType;
                form.SendPassword = rule.SendPassword;
                form.Receive = rule.ReceivePasswordType;
                form.ReceivePassword = rule.ReceivePassword;
                form.ReceiveFileExtension = rule.ReceiveFileExtension;
                if (form.ShowDialog(this) != DialogResult.OK) { return false; }

                rule.Name = form.IdName;
                rule.EMail = form.EMail;
                rule.SendPasswordType = form.Send;
                rule.SendPassword = form.SendPassword;
                rule.ReceivePasswordType = form.Receive;
                rule.ReceivePassword = form.ReceivePassword;
                rule.ReceiveFileExtension = form.ReceiveFileExtension;
                return true;
            }
        }

        private int SelectedRuleIndex()
        {
            // Mono の SelectedIndices はハンドル作成前(非表示のタブ)だと空なので項目を見る
            foreach (ListViewItem item in lstCryptoRules.Items)
            {
                // MultiSelect is false, so at most one item is selected and the first hit is the
                // answer.
                if (item.Selected) { return item.Index; }
            }
            return -1;
        }

        private void btnAddRule_Click(object sender, EventArgs e)
        {
            var rule = new CryptoEntity();
            // A new rule is added only when its edit ends with OK.
            if (EditRule(rule))
            {
                rules.Add(rule);
                RefreshRules();
            }
        }

        /// <summary>
        /// This also runs on a double-click in the rule list, and does nothing when no row is
        /// selected.
        /// </summary>
        private void btnEditRule_Click(object sender, EventArgs e)
        {
            int i = SelectedRuleIndex();
            if (i < 0) { return; }
            // コピーを編集し、OKのときだけ差し替える
            var rule = CopyRule(rules[i]);
            if (EditRule(rule))
            {
                // Replacing by index keeps the rule's position in the list.
                rules[i] = rule;
                RefreshRules();
            }
        }

        private void btnDeleteRule_Click(object sender, EventArgs e)
        {
            int i = SelectedRuleIndex();
            if (i < 0) { return; }
            // The rule is removed from the working list only; the stored rules change on Save.
            rules.RemoveAt(i);
            RefreshRules();
        }

        private void btnBrowseSavePath_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = Resources.FormSetting_SelectFolder;
                // The browser opens at the path currently in the text box.
                dialog.SelectedPath = txtDefaultSavePath.Text;
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog(this) == DialogResult.OK) { txtDefaultSavePath.Text = dialog.SelectedPath; }
            }
        }

        private void btnAddSavePath_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so this button is the only way to add rows. A row left
            // blank is skipped on Save.
            gridSavePaths.Rows.Add("", "", false);
        }

        private void btnDeleteSavePath_Click(object sender, EventArgs e)
        {
            // The row holding the current cell is removed; with no current row, nothing happens.
            if (gridSavePaths.CurrentRow != null) { gridSavePaths.Rows.Remove(gridSavePaths.CurrentRow); }
        }

        private static void ShowError(string message)
        {
            MessageBox.Show(message, Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so its value is read below.
            gridSavePaths.EndEdit();

            // An empty default path is rejected only when the default-path option is checked.
            if (chkSavePathDefault.Checked && string.IsNullOrEmpty(txtDefaultSavePath.Text))
            {
                ShowError(Resources.FormSetting_MessageBoxBodyRequiredSavePath);
                return;
            }

            // 保存先一覧(空行は無視、名前と場所は必須、名前は一意)
            var paths = new List<SavePathEntity>();
            foreach (DataGridViewRow row in gridSavePaths.Rows)
            {
                if (row.IsNewRow) { continue; }
                // メニューと同じく空の "/" 区切りは落とす
                string name = string.Join("/", Convert.ToString(row.Cells[0].Value).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                string path = Convert.ToString(row.Cells[1].Value);
                // A null cell, such as an untouched new row, counts as false.
                bool isOpenFolder = row.Cells[2].Value is bool b && b;
                // A row whose name and path are both empty after cleanup is skipped silently,
                // including a row with name "/" and no path.
                if (name.Length == 0 && path.Length == 0) { continue; }
                // 名前は "/" でサブメニューに分かれるので "/" だけの名前は不可
                if (name.Trim('/', ' ').Length == 0)
                {
                    ShowError(Resources.FormSetting_MessageBoxBodyRequiredSavePathName);
                    return;
                }
                // A row with a valid name but no path is rejected.
                if (path.Length == 0)
                {
                    ShowError(Resources.FormSetting_MessageBoxBodyRequiredSavePath);
                    return;
                }
                // Names are compared case-sensitively after cleanup, so "A/B" and "A//B" collide
                // but "a" and "A" don't.
                if (paths.Exists(p => p.Name == name))
                {
                    ShowError(Resources.FormSetting_MessageBoxBodyRequiredUniqueName);
                    return;
                }
                paths.Add(new SavePathEntity() { Name = name, Path = path, IsOpenFolder = isOpenFolder });
            }

            CryptoSetting setting = CryptoSetting.Instance;
            // All validation has finished before this point, so an error above leaves
            // CryptoSetting unchanged.
            setting.CryptoEntities.Clear();
            // The working rule objects themselves are placed into the setting.
            setting.CryptoEntities.AddRange(rules);
            setting.FuncEnable = cboFuncEnable.SelectedIndex;
            // Combo positions are stored directly as the setting values, so the item order in
            // InitializeComponent defines these codes.
            setting.LastSendingConfirmType = (LastSendingConfirmTypes)cboConfirmType.SelectedIndex;
            setting.SendPasswordTiming = cboPasswordTiming.SelectedIndex;
            setting.BeforeTextForPasswordEMail = txtBeforeText.Text;
            setting.IsEnabledSavePathDefault = chkSavePathDefault.Checked;
            setting.DefaultSavePath = txtDefaultSavePath.Text;
            setting.IsEnabledSavePathDesktop = chkSavePathDesktop.Checked;
            setting.SavePathEntities.Clear();
            setting.SavePathEntities.AddRange(paths);
            // Update runs only after every field has been assigned.
            setting.Update();

            // btnSave has no DialogResult of its own, so a validation error keeps the form open;
            // this line closes it with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabCryptoRule = new TabPage();
            this.tabSend = new TabPage();
            this.tabReceive = new TabPage();
            this.lblCryptoRules = new Label();
            this.lstCryptoRules = new ListView();
            this.btnAddRule = new Button();
            this.btnEditRule = new Button();
            this.btnDeleteRule = new Button();
            this.lblFuncEnable = new Label();
            this.cboFuncEnable = new ComboBox();
            this.lblConfirmType = new Label();
            this.cboConfirmType = new ComboBox();
            this.lblPasswordTiming = new Label();
            this.cboPasswordTiming = new ComboBox();
            this.lblBeforeText = new Label();
            this.txtBeforeText = new TextBox();
            this.chkSavePathDefault = new CheckBox();
            this.txtDefaultSavePath = new TextBox();
            this.btnBrowseSavePath = new Button();
            this.chkSavePathDesktop = new CheckBox();
            this.lblSavePaths = new Label();
            this.gridSavePaths = new DataGridView();
            this.btnAddSavePath = new Button();
            this.btnDeleteSavePath = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSavePaths)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            //
            // tabCryptoRule (暗号ルール)
            //
            this.lblCryptoRules.Name = "lblCryptoRules";
            this.lblCryptoRules.Text = Resources.FormSetting_CryptoRule_Table;
            this.lblCryptoRules.SetBounds(10, 10, 560, 20);
            this.lstCryptoRules.Name = "lstCryptoRules";
            this.lstCryptoRules.View = View.Details;
            this.lstCryptoRules.FullRowSelect = true;
            this.lstCryptoRules.MultiSelect = false;
            this.lstCryptoRules.HideSelection = false;
            this.lstCryptoRules.Columns.Add(Resources.FormSetting_SendPasswordRule_IdName, 200);
            this.lstCryptoRules.Columns.Add(Resources.FormSetting_EMail, 330);
            this.lstCryptoRules.SetBounds(10, 35, 560, 300);
            this.lstCryptoRules.DoubleClick += new EventHandler(this.btnEditRule_Click);
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Text = Resources.FormSetting_AddNewRow;
            this.btnAddRule.SetBounds(580, 35, 110, 30);
            this.btnAddRule.Click += new EventHandler(this.btnAddRule_Click);
            this.btnEditRule.Name = "btnEditRule";
            this.btnEditRule.Text = Resources.FormCryptoRule_Title;
            this.btnEditRule.SetBounds(580, 75, 110, 30);
            this.btnEditRule.Click += new EventHandler(this.btnEditRule_Click);
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Text = Resources.FormSetting_DeleteRow;
            this.btnDeleteRule.SetBounds(580, 115, 110, 30);
            this.btnDeleteRule.Click += new EventHandler(this.btnDeleteRule_Click);
            this.tabCryptoRule.Name = "tabCryptoRule";
            this.tabCryptoRule.Text = Resources.FormSetting_CryptoRule_Tab;
            this.tabCryptoRule.Controls.AddRange(new Control[] { this.lblCryptoRules, this.lstCryptoRules, this.btnAddRule, this.btnEditRule, this.btnDeleteRule });
            //
            // tabSend (送信)
            //
            this.lblFuncEnable.Name = "lblFuncEnable";
            this.lblFuncEnable.Text = Resources.FormSetting_Description;
            this.lblFuncEnable.SetBounds(10, 15, 250, 20);
            this.cboFuncEnable.Name = "cboFuncEnable";
            this.cboFuncEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            // FuncEnable 0:送受信 1:送信のみ 2:受信のみ
            this.cboFuncEnable.Items.AddRange(new object[] { Resources.FormSetting_Common_CrytpoEnabled, Resources.FormSetting_Common_SendEnabled, Resources.FormSetting_Common_ReceiveEnabled });
            this.cboFuncEnable.SetBounds(270, 12, 400, 24);
            this.lblConfirmType.Name = "lblConfirmType";
            this.lblConfirmType.Text = Resources.FormSetting_SendAction_Action3;
            this.lblConfirmType.SetBounds(10, 55, 250, 20);
            this.cboConfirmType.Name = "cboConfirmType";
            this.cboConfirmType.DropDownStyle = ComboBoxStyle.DropDownList;
            // LastSendingConfirmTypes の順(確認なし／添付ファイルがあるときだけ確認／常に確認)
            this.cboConfirmType.Items.AddRange(new object[] { Resources.FormSetting_SendAction_Action3_Item2, Resources.FormSetting_SendAction_Action3_Item1 + " (" + Resources.FormSetting_SendAction_Action1 + ")", Resources.FormSetting_SendAction_Action3_Item1 });
            this.cboConfirmType.SetBounds(270, 52, 400, 24);
            this.lblPasswordTiming.Name = "lblPasswordTiming";
            this.lblPasswordTiming.Text = Resources.FormSetting_SendAction_Action4_SendPasswordTiming_Lable;
            this.lblPasswordTiming.SetBounds(10, 95, 250, 20);
            this.cboPasswordTiming.Name = "cboPasswordTiming";
            this.cboPasswordTiming.DropDownStyle = ComboBoxStyle.DropDownList;
            // SendPasswordTiming 0～3
            this.cboPasswordTiming.Items.AddRange(new object[] { Resources.FormSetting_SendAction_Action4_SendPasswordTiming1, Resources.FormSetting_SendAction_Action4_SendPasswordTiming2, Resources.FormSetting_SendAction_Action4_SendPasswordTiming3, Resources.FormSetting_SendAction_Action4_SendPasswordTiming4 });
            this.cboPasswordTiming.SetBounds(270, 92, 400, 24);
            this.lblBeforeText.Name = "lblBeforeText";
            this.lblBeforeText.Text = Resources.FormSetting_PasswordMailMessage;
            this.lblBeforeText.SetBounds(10, 135, 660, 20);
            this.txtBeforeText.Name = "txtBeforeText";
            this.txtBeforeText.Multiline = true;
            this.txtBeforeText.AcceptsReturn = true;
            this.txtBeforeText.ScrollBars = ScrollBars.Vertical;
            this.txtBeforeText.SetBounds(10, 160, 660, 170);
            this.tabSend.Name = "tabSend";
            this.tabSend.Text = Resources.FormSetting_SendAction_Tab;
            this.tabSend.Controls.AddRange(new Control[] { this.lblFuncEnable, this.cboFuncEnable, this.lblConfirmType, this.cboConfirmType, this.lblPasswordTiming, this.cboPasswordTiming, this.lblBeforeText, this.txtBeforeText });
            //
            // tabReceive (受信)
            //
            this.chkSavePathDefault.Name = "chkSavePathDefault";
            this.chkSavePathDefault.Text = Resources.FormSetting_ReceiveSavePathDefault;
            this.chkSavePathDefault.SetBounds(10, 12, 250, 24);
            this.txtDefaultSavePath.Name = "txtDefaultSavePath";
            this.txtDefaultSavePath.SetBounds(270, 12, 360, 24);
            this.btnBrowseSavePath.Name = "btnBrowseSavePath";
            this.btnBrowseSavePath.Text = "...";
            this.btnBrowseSavePath.SetBounds(635, 10, 35, 26);
            this.btnBrowseSavePath.Click += new EventHandler(this.btnBrowseSavePath_Click);
            this.chkSavePathDesktop.Name = "chkSavePathDesktop";
            this.chkSavePathDesktop.Text = Resources.FormSetting_ReceiveSavePathDesktop;
            this.chkSavePathDesktop.SetBounds(10, 45, 660, 24);
            this.lblSavePaths.Name = "lblSavePaths";
            this.lblSavePaths.Text = Resources.FormSetting_ReceiveSavePath;
            this.lblSavePaths.SetBounds(10, 80, 560, 20);
            this.gridSavePaths.Name = "gridSavePaths";
            this.gridSavePaths.AllowUserToAddRows = false;
            this.gridSavePaths.RowHeadersVisible = false;
            this.gridSavePaths.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colName", HeaderText = Resources.FormSetting_ReceiveSavePathUserName, Width = 150 });
            this.gridSavePaths.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colPath", HeaderText = Resources.FormSetting_ReceiveSavePathUserPath, Width = 300 });
            this.gridSavePaths.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colIsOpenFolder", HeaderText = Resources.FormSetting_ReceiveSavePathUserSelect, Width = 100 });
            this.gridSavePaths.SetBounds(10, 105, 560, 230);
            this.btnAddSavePath.Name = "btnAddSavePath";
            this.btnAddSavePath.Text = Resources.FormSetting_ReceiveAddNewUserPath;
            this.btnAddSavePath.SetBounds(580, 105, 110, 30);
            this.btnAddSavePath.Click += new EventHandler(this.btnAddSavePath_Click);
            this.btnDeleteSavePath.Name = "btnDeleteSavePath";
            this.btnDeleteSavePath.Text = Resources.FormSetting_ReceiveDeleteUserPath;
            this.btnDeleteSavePath.SetBounds(580, 145, 110, 30);
            this.btnDeleteSavePath.Click += new EventHandler(this.btnDeleteSavePath_Click);
            this.tabReceive.Name = "tabReceive";
            this.tabReceive.Text = Resources.FormSetting_ReceiveAction_Tab;
            this.tabReceive.Controls.AddRange(new Control[] { this.chkSavePathDefault, this.txtDefaultSavePath, this.btnBrowseSavePath, this.chkSavePathDesktop, this.lblSavePaths, this.gridSavePaths, this.btnAddSavePath, this.btnDeleteSavePath });
            //
            // tabControl
            //
            this.tabControl.Name = "tabControl";
            this.tabControl.SetBounds(10, 10, 710, 380);
            this.tabControl.TabPages.AddRange(new TabPage[] { this.tabCryptoRule, this.tabSend, this.tabReceive });
            //
            // btnSave / btnCancel
            //
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = Resources.FormSetting_Save_Button;
            this.btnSave.SetBounds(480, 400, 115, 35);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = Resources.FormSetting_Cancel_Button;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.SetBounds(605, 400, 115, 35);
            //
            // FormSetting
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(730, 445);
            this.Controls.AddRange(new Control[] { this.tabControl, this.btnSave, this.btnCancel });
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Resources.FormSetting_Title;
            ((System.ComponentModel.ISupportInitialize)(this.gridSavePaths)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
