/*
 * Lets the user edit their name, address and the send and receive password rules, working on the
 * public properties as the exchange point: the caller sets them, Load copies them into the
 * controls, and the accept button validates the input and writes it back. Send rules are kept as
 * the strings "1", "2", "3" and "99", and receive rules as "1", "2" and "3", each tied to one
 * radio button. The file-type choice comes from a fixed static list, and the chosen entry's
 * pipe-separated extension string is stored. The PDF plugin status text is cached in a static
 * field, so the plugin scan is skipped on later loads once it is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookCrypto.Properties;

namespace OutlookCrypto
{
    /// <summary>
    /// 送受信ルール画面
    /// </summary>
    public partial class FormCryptoRule : Form
    {
        /// <summary>
        /// ファイル拡張子名称 × ファイル拡張子の リスト
        /// </summary>
        static List<KeyValuePair<string, string>> ExtensionList = new List<KeyValuePair<string, string>>() {
            new KeyValuePair<string, string>("ZIP/Word/Excel/PowerPoint/PDF" , ".ZIP|.DOCX|.XLSX|.PPTX|.PDF"),
            new KeyValuePair<string, string>("Word/Excel/PowerPoint" , ".DOCX|.XLSX|.PPTX"),
            new KeyValuePair<string, string>("ZIP" , ".ZIP"),
            new KeyValuePair<string, string>("Word" , ".DOCX"),
            new KeyValuePair<string, string>("Excel" , ".XLSX"),
            new KeyValuePair<string, string>("PowerPoint" , ".PPTX"),
            new KeyValuePair<string, string>("PDF" , ".PDF")
        };

        /// <summary>
        /// PDF対応プラグインの導入状況メッセージ
        /// </summary>
        static private string PDFMsg = null;


        /// <summary>
        /// 利用者名
        /// </summary>
        public string IdName { set; get; }

        /// <summary>
        /// 利用者電子メールアドレス
        /// </summary>
        public string EMail { set; get; }

        /// <summary>
        /// 送信時のパスワードの方法
        /// </summary>
        public string Send { set; get; }

        /// <summary>
        /// 送信時パスワード
        /// </summary>
        public string SendPassword { set; get; }

        /// <summary>
        /// 受信時のパスワードの方法
        /// </summary>
        public string Receive { set; get; }

        /// <summary>
        /// 受信時パスワード
        /// </summary>
        public string ReceivePassword { set; get; }

        /// <summary>
        /// 受信時ファイル形式
        /// </summary>
        public string ReceiveFileExtension { set; get; }

        /// <summary>
        /// true:送受信チェックあり false:送受信チェックなし null:未設定
        /// </summary>
        public bool? IsEnabled { set; get; } = null;

        /// <summary>
        /// ファイル拡張子
        /// </summary>
        public string FileExtension { set; get; }

        public string PlugInLocation { get; set; }

        public string PlugInClassName { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCryptoRule()
        {
            // InitializeComponent must run first because it creates every control touched below;
            // the texts set in the designer are then overwritten with resource strings.
            InitializeComponent();

            // フォームのタイトルを設定する
            this.Text = Resources.FormCryptoRule_Title;
            // 利用者名を設定する
            this.lblIdName.Text = Resources.FormCryptoRule_SendPasswordRule_IdName;
            this.lblEMail.Text = Resources.FormCryptoRule_EMail;
            // 電子メール アドレスセットする
            this.lblEMailCaution.Text = Resources.FormCryptoRule_EMail_Caution;

            // 送信するパスワードのルールを設定する
            this.gbxSendPasswordRule.Text = Resources.FormCryptoRule_SendPasswordRule_TitleSendPasswordRule_Title;
            // Options 1 to 3 each get a label and a tooltip; rbnSend99 gets only a label.
            this.rbnSend1.Text = Resources.FormCryptoRule_SendPasswordRule_Fix;
            this.toolTip.SetToolTip(this.rbnSend1, Resources.FormCryptoRule_SendPasswordRule_Fix_Tooltip);
            this.rbnSend2.Text = Resources.FormCryptoRule_SendPasswordRule_CurrentDate;
            this.toolTip.SetToolTip(this.rbnSend2, Resources.FormCryptoRule_SendPasswordRule_CurrentDate_Tooltip);
            this.rbnSend3.Text = Resources.FormCryptoRule_SendPasswordRule_Random;
            this.toolTip.SetToolTip(this.rbnSend3, Resources.FormCryptoRule_SendPasswordRule_Random_Tooltip);
            this.rbnSend99.Text = Resources.FormCryptoRule_SendPasswordRule_No;

            // 受信するパスワードのルールを設定する
            this.gbxReceivePasswordRule.Text = Resources.FormCryptoRule_ReceivePasswordRule_Title;
            // The receive group box carries its own tooltip in addition to the per-option ones.
            toolTip.SetToolTip(this.gbxReceivePasswordRule, Resources.FormCryptoRule_ReceivePasswordRule_Title_Tooltip);
            this.rbnReceive1.Text = Resources.FormCryptoRule_ReceivePasswordRule_Fix;
            toolTip.SetToolTip(this.rbnReceive1, Resources.FormCryptoRule_ReceivePasswordRule_Fix_Tooltip);
            this.rbnReceive2.Text = Resources.FormCryptoRule_ReceivePasswordRule_CurrentDate;
            toolTip.SetToolTip(this.rbnReceive2, Resources.FormCryptoRule_ReceivePasswordRule_CurrentDate_Tooltip);
            this.rbnReceive3.Text = Resources.FormCryptoRule_ReceivePasswordRule_GetFromOtherEMail;
            toolTip.SetToolTip(this.rbnReceive3, Resources.FormCryptoRule_ReceivePasswordRule_GetFromOtherEMail_Tooltip);

            // 設定ボタンを設定する
            btnAccept.Text = Resources.FormCryptoRule_Set_Button;
            //  終了ボタンを設定する
            btnCancel.Text = Resources.FormCryptoRule_Cancel_Button;
            // 注意文１を設定する
            lblCaution1.Text = Resources.FormSetting_Caution1_Lable;
            // 注意文２を設定する
            lblCaution2.Text = Resources.FormSetting_Caution2_Lable;

            // ファイル形式の項目をセットする
            this.lblFileExtension.Text = Resources.FormCryptoRule_FileExtension;
            this.lblFileExtensionDescription.Text = Resources.FormCryptoRule_FileExtensionDescription;
            // 信頼するドメインの説明文をセットする
            this.lblTrustedDomainMsg.Text = Resources.FormCryptoRule_TrustedDomainDescription;
        }


        /// <summary>
        /// フォームを表示する(入れるときにする処理)
        /// </summary>
        private void FormCryptoRule_Load(object sender, EventArgs e)
        {
            // ***************************************************************
            // * 画面部品に値を設定する
            // ***************************************************************

            this.txtIdName.Text = this.IdName;
            this.txtEMail.Text = this.EMail;
            // The checks are independent ifs. A value matching none of the codes (null, for
            // example) leaves the designer default rbnSend1 checked. Each Checked change raises
            // rbnSend_CheckedChanged, which also sets whether the send password box is enabled.
            if (this.Send == "1")
            {
                this.rbnSend1.Checked = true;
            }

            if (this.Send == "2")
            {
                this.rbnSend2.Checked = true;
            }

            if (this.Send == "3")
            {
                this.rbnSend3.Checked = true;
            }

            if (this.Send == "99")
            {
                this.rbnSend99.Checked = true;
            }

            this.txtSendPassword.Text = this.SendPassword;
            // Receive has no "99" option; an unknown or null value leaves rbnReceive1, the
            // designer default, checked.
            if (this.Receive == "1")
            {
                this.rbnReceive1.Checked = true;
            }

            if (this.Receive == "2")
            {
                this.rbnReceive2.Checked = true;
            }

            if (this.Receive == "3")
            {
                this.rbnReceive3.Checked = true;
            }

            this.txtReceivePassword.Text = this.ReceivePassword;

            // ファイル形式のプルダウンのインスタンスを登録する
            cbxFileExtension.DisplayMember = "Key";
            // Set before DataSource so the list shows each pair's Key (the display name) and
            // SelectedValue returns its Value (the extension string).
            cbxFileExtension.ValueMember = "Value";
            this.cbxFileExtension.DataSource = ExtensionList;
            // 現在値を設定する
            int i = ExtensionList.FindIndex(item => item.Value == this.ReceiveFileExtension);
            // FindIndex compares the stored string exactly, case included: ".ZIP" finds index 2,
            // but ".zip" or null gives -1 and falls back to index 0, the all-formats entry.
            this.cbxFileExtension.SelectedIndex = (i == -1) ? 0 : i;

            /* PluginのPDF対応 */
            if (PDFMsg == null)
            {
                // Starts from the not-installed message and scans the plugins found under the
                // plugin path until one reports ".PDF" (exact uppercase match). The found flag is
                // needed because the inner break only leaves the extension loop; it also stops the
                // outer plugin loop. The result is stored in PDFMsg, so the scan runs only while
                // PDFMsg is still null.
                string msg = Resources.FormCryptoRule_PDFInstallNG;
                bool found = false;
                foreach (var plugin in OutlookCryptoExtract.ExtractManager.FindWellKnownExtract(OutlookCryptoExtract.ExtractManager.GetPlugInPath(), true))
                {
                    foreach (var ext in plugin.GetInstance().GetTargetFileExtensions())
                    {
                        if (ext == ".PDF")
                        {
                            msg = Resources.FormCryptoRule_PDFInstallOK;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                PDFMsg = msg;
            }
            // 拡張子の選択肢にPDFがあるので、導入状況はその説明に出す
            toolTip.SetToolTip(this.cbxFileExtension, PDFMsg);
        }

        /// <summary>
        /// 設定ボタンのイベント
        /// </summary>
        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            // ***********************************************
            // * すべての画面入力の内容チェック
            // ***********************************************

            // * 利用者名
            if (string.IsNullOrEmpty(this.txtIdName.Text))
            {
                // 利用者名が総入力されていないとき、エラーメッセージを表示する
                System.Windows.Forms.MessageBox.Show(
                    Resources.FormSetting_MessageBoxBodyRequiredName,
                    Resources.MessageBoxTitleError,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                // Returning before DialogResult is set keeps the dialog open, with focus on the
                // empty field so the user can correct it.
                this.txtIdName.Focus();
                return;
            }

            // These are written back before the password checks. If a later check fails, IdName
            // and EMail already hold the new text even though the dialog does not return OK.
            this.IdName = this.txtIdName.Text;
            this.EMail = this.txtEMail.Text;

            // * 送信するパスワードのルール
            if (this.rbnSend1.Checked == true)
            {
                this.Send = "1";
                // Rules 1 and 2 both validate the typed send password through CheckSendPassword,
                // passing the edition flag and the rule code; a non-null return is the error text
                // to show. Send is assigned before the check, so it keeps the new code even when
                // the check fails.
                string errorMessage = OutlookCryptoCore.PasswordManager.CheckSendPassword(OutlookCryptoCore.AppInformation.IsPro, "1", this.txtSendPassword.Text);
                if (errorMessage != null)
                {
                    System.Windows.Forms.MessageBox.Show(
                        errorMessage,
                        Resources.MessageBoxTitleError,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    this.txtSendPassword.Focus();
                    return;
                }
            }

            if (this.rbnSend2.Checked == true)
            {
                this.Send = "2";
                string errorMessage = OutlookCryptoCore.PasswordManager.CheckSendPassword(OutlookCryptoCore.AppInformation.IsPro, "2", this.txtSendPassword.Text);
                if (errorMessage != null)
                {
                    System.Windows.Forms.MessageBox.Show(
                        errorMessage,
                        Resources.MessageBoxTitleError,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    this.txtSendPassword.Focus();
                    return;
                }
            }

            // Rules 3 and 99 skip password validation; the send password box is disabled for them
            // by rbnSend_CheckedChanged.
            if (this.rbnSend3.Checked == true)
            {
                this.Send = "3";
            }

            if (this.rbnSend99.Checked == true)
            {
                this.Send = "99";
            }

            // Stored for every rule, including 3 and 99, where the box is disabled but still holds
            // whatever text it had.
            this.SendPassword = this.txtSendPassword.Text;

            // * 受信するパスワードのルール
            if (this.rbnReceive1.Checked == true)
            {
                // All three receive rules are validated, with the single textbox wrapped in a
                // one-element array. Unlike Send, Receive is only assigned after its check passes.
                string errorMessage = OutlookCryptoCore.PasswordManager.CheckRecivePassword(true, OutlookCryptoCore.AppInformation.IsPro, "1", new string[] { this.txtReceivePassword.Text });
                if (errorMessage != null)
                {
                    System.Windows.Forms.MessageBox.Show(
                        errorMessage,
                        Resources.MessageBoxTitleError,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    this.txtReceivePassword.Focus();
                    return;
                }
                this.Receive = "1";
            }

            if (this.rbnReceive2.Checked == true)
            {
                string errorMessage = OutlookCryptoCore.PasswordManager.CheckRecivePassword(true, OutlookCryptoCore.AppInformation.IsPro, "2", new string[] { this.txtReceivePassword.Text });
                if (errorMessage != null)
                {
                    System.Windows.Forms.MessageBox.Show(
                        errorMessage,
                        Resources.MessageBoxTitleError,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    this.txtReceivePassword.Focus();
                    return;
                }
                this.Receive = "2";
            }

            if (this.rbnReceive3.Checked == true)
            {
                string errorMessage = OutlookCryptoCore.PasswordManager.CheckRecivePassword(true, OutlookCryptoCore.AppInformation.IsPro, "3", new string[] { this.txtReceivePassword.Text });
                if (errorMessage != null)
                {
                    System.Windows.Forms.MessageBox.Show(
                        errorMessage,
                        Resources.MessageBoxTitleError,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    this.txtReceivePassword.Focus();
                    return;
                }
                this.Receive = "3";
            }
            this.ReceivePassword = this.txtReceivePassword.Text;
            // The cast works because ValueMember is "Value"; picking the second entry, for
            // example, yields ".DOCX|.XLSX|.PPTX".
            this.ReceiveFileExtension = (string)this.cbxFileExtension.SelectedValue;

            // Reached only when every check passed; for a modal dialog, setting DialogResult
            // closes the form and tells the caller to read the properties back.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 終了ボタンのイベント
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without setting DialogResult to OK, so a modal caller sees Cancel and none of
            // the rule properties are updated here.
            this.Close();
        }

        /// <summary>
        /// 送り時のラジオボタンのイベント
        /// </summary>
        private void rbnSend_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all four send radio buttons and runs for both the one being
            // unchecked and the one being checked; it reads the current state each time, so the
            // password box ends up enabled only for rules 1 and 2.
            this.txtSendPassword.Enabled = !(this.rbnSend3.Checked || this.rbnSend99.Checked);
        }
    }
}
