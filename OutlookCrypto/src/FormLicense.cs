/*
 * Shows a modal license dialog where the user activates a license code or deactivates the license
 * on this computer or on all computers. LicenseProvider.ShowDialog creates FormLicense and
 * disposes it once the dialog ends. The constructor builds the controls, fills their texts from
 * resources and enables buttons from the license code and expiry date stored in
 * CryptoSetting.Instance. Each action handler may ask for confirmation, disables the tabs, then
 * blocks the UI thread on a ServerHostingLicense task. It then shows a message for the result and
 * may close the dialog. A thrown exception is reported as a proxy problem and a null result as a
 * network error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using OutlookCryptoCore;
using OutlookCryptoCore.ServiceReference;

namespace OutlookCrypto
{
    /// <summary>
    /// The license dialog. All labels come from resources at construction, replacing the
    /// placeholder texts the designer sets.
    /// </summary>
    public class FormLicense : Form
    {
        /// <summary>
        /// Designer component container. InitializeComponent does not assign it, and Dispose checks
        /// it for null before disposing.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The whole tab control is disabled as one unit while a server request runs, which blocks
        /// every button inside the tabs at once.
        /// </summary>
        private TabControl tabLicense;
        private TabPage tabPageActivation;
        private Button btnDoActivation;
        private TextBox txtLicenseCode;
        private Label lblLicenseCode;
        private Label lblActivationDescription;
        private TabPage tabPageDeactivation;
        private Button btnDoDeactivation;
        private Label lblDeactivationDescription;
        private Button btnClose;
        private LinkLabel lnkBuyURL;
        /// <summary>
        /// A marquee bar, hidden by default, that is shown only while a handler waits on the
        /// server.
        /// </summary>
        private ProgressBar progressBar1;
        private Label lblLicenseStatus;
        private TabPage tabPageCouponCharge;
        private TextBox txtCouponCode;
        private Label lblCouponCode;
        private Label lblCouponChargeDescription;
        private Button btnDoCharge;
        private Label lblChargeStatus;
        /// <summary>
        /// Deactivates the license on this computer only, while btnDoDeactivation covers every
        /// computer.
        /// </summary>
        private Button btnDoDeactivationMac;

        public FormLicense()
        {
            // This must run first because every statement below writes to controls that
            // InitializeComponent creates; before it, those fields are null.
            InitializeComponent();

            // Each resource assignment replaces a designer placeholder text such as "XXX".
            this.Text = Properties.Resources.FormLicense_Title;

            lnkBuyURL.Text = Properties.Resources.FormLicense_SiteUrl_Button;

            tabPageActivation.Text = Properties.Resources.FormLicense_Activation_Tab;
            tabPageDeactivation.Text = Properties.Resources.FormLicense_Deactivation_Tab;
            tabPageCouponCharge.Text = Properties.Resources.FormLicense_CouponCharge_Tab;

            lblActivationDescription.Text = Properties.Resources.FormLicense_ActivationDescription_Lable;
            lblLicenseCode.Text = Properties.Resources.FormLicense_LicenseCode_Lable;
            btnDoActivation.Text = Properties.Resources.FormLicense_Send_Button;

            lblDeactivationDescription.Text = Properties.Resources.FormLicense_DeactivationDescription_Lable;
            btnDoDeactivation.Text = Properties.Resources.FormLicense_DeactivateAll_Send_Button;
            btnDoDeactivationMac.Text = Properties.Resources.FormLicense_DeactivateThis_Send_Button;

            lblCouponChargeDescription.Text = Properties.Resources.FormLicense_CouponChargeDescription_Lable;
            // The coupon label reuses the license code resource string.
            lblCouponCode.Text = Properties.Resources.FormLicense_LicenseCode_Lable;
            // This value is replaced later in the constructor by the current charge text.
            lblChargeStatus.Text = Properties.Resources.FormLicense_LicenseCode_Lable;
            btnDoCharge.Text = Properties.Resources.FormLicense_Send_Button;

            btnClose.Text = Properties.Resources.FormLicense_Close_Button;

            // Whether a license code is stored decides which controls are enabled. With no code
            // there is nothing to deactivate or charge, so those buttons are disabled.
            if (!string.IsNullOrEmpty(CryptoSetting.Instance.LicenseCode))
            {
                // ライセンスコードが登録されている
                if (CryptoSetting.Instance.LicenseLastDate > DateTime.Now)
                {
                    // 有効期限内
                    lblLicenseStatus.Text = Properties.Resources.FormLicense_LicenseEnable_Label + CryptoSetting.Instance.LicenseLastDate.Value.ToShortDateString();
                    // The code field and send button are locked only while more than 20 days of
                    // validity remain, so a license expiring within 20 days can be renewed from
                    // this dialog.
                    if (DateTime.Now.AddDays(20.0) < CryptoSetting.Instance.LicenseLastDate)
                    {
                        // Worked example: with 30 days left, Now+20 < Now+30 is true, so both
                        // controls lock. With 10 days left, Now+20 < Now+10 is false, so they stay
                        // enabled for renewal.
                        btnDoActivation.Enabled = false;
                        txtLicenseCode.Enabled = false;
                    }
                }
                else
                {
                    // This branch is reached when the stored expiry date is not later than now.
                    lblLicenseStatus.Text = Properties.Resources.FormLicense_LicenseDisable_Label + CryptoSetting.Instance.LicenseLastDate.Value.ToShortDateString();
                }
                // These are enabled explicitly because the designer starts btnDoCharge disabled.
                btnDoDeactivation.Enabled = true;
                btnDoDeactivationMac.Enabled = true;
                btnDoCharge.Enabled = true;
            }
            else
            {
                // The trial suffix is shown only when no license code is stored.
                lblLicenseStatus.Text = Properties.Resources.FormLicense_LicenseNothing_Label + (AppInformation.IsTrial ? " Trial Edition" : "");
                // These are set explicitly so the state does not depend on designer defaults.
                btnDoDeactivation.Enabled = false;
                btnDoDeactivationMac.Enabled = false;
                btnDoCharge.Enabled = false;
            }
            
            // This text is set even though the coupon tab is removed below.
            lblChargeStatus.Text = Properties.Resources.FormLicense_CurrentCharge_Label + AppInformation.Charge; ;

            // The coupon tab is set up like the others but removed before the dialog is shown, so
            // its controls never appear to the user.
            tabLicense.TabPages.Remove(tabPageCouponCharge);
        }

        /// <summary>
        /// Sends the trimmed code to the server, reports the result and closes the dialog on a
        /// plain success.
        /// </summary>
        private void btnDoActivation_Click(object sender, EventArgs e)
        {
            // Only leading and trailing whitespace is removed. An empty box gives "", which
            // differs from a stored code and so triggers the question below, or is sent as is when
            // no code is stored.
            string licenseCode = txtLicenseCode.Text.Trim();

            // The user is asked before a different code replaces the stored one. Re-sending the
            // same code, or sending one when none is stored, goes ahead without asking.
            if (!string.IsNullOrEmpty(CryptoSetting.Instance.LicenseCode) &&
                licenseCode != CryptoSetting.Instance.LicenseCode)
            {
                // A Yes/No box has only these two answers, so only No stops here and Yes goes on
                // to the request.
                if (MessageBox.Show(Properties.Resources.FormLicense_UpdateNewLicense_Label,
                    Properties.Resources.MessageBoxTitleError,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            // The tabs are disabled and the marquee bar is shown so that no second request can
            // start while this one waits.
            tabLicense.Enabled = false;
            progressBar1.Visible = true;
            // The value stays null if the awaited task itself yields null, which the check after
            // the try block uses to detect a missing answer.
            GetActivationResult? result = null;

            try
            {
                // Result blocks the UI thread until the server answers. Any failure in the task
                // arrives here wrapped and is reported as a proxy problem, whatever its cause.
                result = ServerHostingLicense.GetActivation(licenseCode).Result;
            }
            catch
            {
                // The finally block runs only after this message box is closed, so the tabs stay
                // disabled while the message is showing.
                MessageBox.Show(Properties.Resources.Network_ProxyServer_NotSupported,
                    Properties.Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                progressBar1.Visible = false;
                tabLicense.Enabled = true;
            }

            // A null result means the call finished without throwing but gave no answer, which is
            // treated as a network error.
            if (result != null)
            {
                // The bool from ShowActivationMessage is not used for closing, because OkUpdate
                // also returns true but must keep the dialog open. The check below compares the
                // result itself.
                ShowActivationMessage(result.Value);
                // Only a plain successful activation closes the dialog. A success that also
                // reports an update shows its message but leaves the dialog open.
                if (result == GetActivationResult.OkNormal)
                {
                    // Closing ends the modal loop started in LicenseProvider.ShowDialog.
                    Close();
                }
            }
            else
            {
                // The tabs are already enabled again here, so the user can retry after this
                // message.
                MessageBox.Show(Properties.Resources.Network_MessageBoxErrorBodyNetworkError,
                    Properties.Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation, then has the server deactivate this computer and maps the integer
        /// result to a message.
        /// </summary>
        private void btnDoDeactivationMac_Click(object sender, EventArgs e)
        {
            // Only OK goes ahead. Cancel or closing the box ends the method.
            if (MessageBox.Show(Properties.Resources.FormLicense_Deactivate_ThisPC,
                    Properties.Resources.MessageBoxTitleWarning,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            tabLicense.Enabled = false;
            progressBar1.Visible = true;
            // The value stays null only if the task yields null. An exception leaves the method in
            // the catch block instead.
            int? result = null;

            try
            {
                // This uses the same blocking wait and error handling as activation.
                result = ServerHostingLicense.DoDeactivation().Result;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.Network_ProxyServer_NotSupported,
                    Properties.Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                progressBar1.Visible = false;
                tabLicense.Enabled = true;
            }

            if (result != null)
            {
                // Results other than 0, 1 and 2 show no message, but the dialog still closes.
                switch (result)
                {
                    // Result 0 shows the same information message that the deactivate-all path
                    // shows for true.
                    case 0:
                        MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyUnAvailableSoftwear,
                            Properties.Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    // Both 1 and 2 lead to the same warning about the MAC address.
                    case 1:
                    case 2:
                        MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyNotFoundMACAddress,
                            Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                // The dialog closes for every non-null result, including values with no message.
                Close();
            }
            else
            {
                // Unlike the result cases, a null answer leaves the dialog open.
                MessageBox.Show(Properties.Resources.Network_MessageBoxErrorBodyNetworkError,
                    Properties.Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation, then has the server deactivate every computer for this license
        /// and reports a yes-or-no outcome.
        /// </summary>
        private void btnDoDeactivation_Click(object sender, EventArgs e)
        {
            // This deactivates every computer, so it asks for confirmation first, the same way as
            // the single-computer button.
            if (MessageBox.Show(Properties.Resources.FormLicense_Deactivate_AllPC,
                    Properties.Resources.MessageBoxTitleWarning,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            tabLicense.Enabled = false;
            progressBar1.Visible = true;

            bool? result = null;
            try
            {
                // Same blocking wait on the UI thread as the other handlers. The tabs stay
                // disabled until the task finishes or fails.
                result = ServerHostingLicense.DoDeactivationAll().Result;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.Network_ProxyServer_NotSupported,
                    Properties.Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                progressBar1.Visible = false;
                tabLicense.Enabled = true;
            }

            if (result != null)
            {
                // True means the server deactivated every computer. False is shown as a warning,
                // and the dialog closes either way.
                if (result.Value)
                {
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyUnAvailableSoftwear,
                        Properties.Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyCannotUnAvailableSoftwear,
                        Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Close();
            }
            else
            {
                // As in the other handlers, a null answer keeps the dialog open so the user can
                // retry.
                MessageBox.Show(Properties.Resources.Network_MessageBoxErrorBodyNetworkError,
                    Properties.Resources.MessageBoxTitleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing here ends the modal dialog without any server request.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lnkBuyURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The purchase page opens in whatever program the shell associates with the resource
            // string.
            Process.Start(Properties.Resources.Common_Buy_Url);
        }

        /// <summary>
        /// Shows the message for an activation result. Returns true only for the two success
        /// results. An unknown value shows nothing and returns false.
        /// </summary>
        private static bool ShowActivationMessage(GetActivationResult ret)
        {
            // Each case pairs an information icon with a success and a warning icon with a
            // failure.
            switch (ret)
            {
                case GetActivationResult.OkNormal:
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyAvailableSoftwear,
                        Properties.Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;

                case GetActivationResult.OkUpdate:
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyAvailableSoftwearAndUpdateSoftwear,
                        Properties.Resources.MessageBoxTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;

                case GetActivationResult.NoRegistration:
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyLicenseCodeWrong,
                        Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;

                case GetActivationResult.TooManyActivation:
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyTooManyActivation,
                        Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;

                case GetActivationResult.OverExpirationDate:
                    MessageBox.Show(Properties.Resources.FormLicense_MessageBoxBodyLicenseOverLimit,
                        Properties.Resources.MessageBoxTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
            }
            // Reached for any value other than the five named cases, so no message is shown.
            return false;
        }

        /// <summary>
        /// Only the designer container is disposed here. Child controls are released by the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets the form dispose safely when it has no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places it and wires the click handlers. Layout is suspended
        /// during setup so it is computed once at the end. All texts here are placeholders that the
        /// constructor replaces. The coupon page is added here and removed again in the
        /// constructor. AutoScaleMode.None keeps the pixel sizes unscaled. The fixed border, the
        /// missing minimize and maximize boxes and CenterParent make the form behave as a dialog
        /// over its owner.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLicense));
            this.tabLicense = new TabControl();
            this.tabPageActivation = new TabPage();
            this.lblLicenseStatus = new Label();
            this.btnDoActivation = new Button();
            this.txtLicenseCode = new TextBox();
            this.lblLicenseCode = new Label();
            this.lblActivationDescription = new Label();
            this.tabPageDeactivation = new TabPage();
            this.btnDoDeactivationMac = new Button();
            this.btnDoDeactivation = new Button();
            this.lblDeactivationDescription = new Label();
            this.tabPageCouponCharge = new TabPage();
            this.lblChargeStatus = new Label();
            this.btnDoCharge = new Button();
            this.txtCouponCode = new TextBox();
            this.lblCouponCode = new Label();
            this.lblCouponChargeDescription = new Label();
            this.btnClose = new Button();
            this.lnkBuyURL = new LinkLabel();
            this.progressBar1 = new ProgressBar();
            this.tabLicense.SuspendLayout();
            this.tabPageActivation.SuspendLayout();
            this.tabPageDeactivation.SuspendLayout();
            this.tabPageCouponCharge.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabLicense
            // 
            this.tabLicense.Controls.Add(this.tabPageActivation);
            this.tabLicense.Controls.Add(this.tabPageDeactivation);
            this.tabLicense.Controls.Add(this.tabPageCouponCharge);
            this.tabLicense.Location = new Point(12, 13);
            this.tabLicense.Margin = new Padding(4);
            this.tabLicense.Name = "tabLicense";
            this.tabLicense.SelectedIndex = 0;
            this.tabLicense.Size = new Size(716, 217);
            this.tabLicense.TabIndex = 0;
            // 
            // tabPageActivation
            // 
            this.tabPageActivation.Controls.Add(this.lblLicenseStatus);
            this.tabPageActivation.Controls.Add(this.btnDoActivation);
            this.tabPageActivation.Controls.Add(this.txtLicenseCode);
            this.tabPageActivation.Controls.Add(this.lblLicenseCode);
            this.tabPageActivation.Controls.Add(this.lblActivationDescription);
            this.tabPageActivation.Location = new Point(4, 25);
            this.tabPageActivation.Margin = new Padding(4);
            this.tabPageActivation.Name = "tabPageActivation";
            this.tabPageActivation.Padding = new Padding(4);
            this.tabPageActivation.Size = new Size(708, 188);
            this.tabPageActivation.TabIndex = 1;
            this.tabPageActivation.Text = "XXX";
            this.tabPageActivation.UseVisualStyleBackColor = true;
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.AutoSize = true;
            this.lblLicenseStatus.Location = new Point(37, 125);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new Size(97, 15);
            this.lblLicenseStatus.TabIndex = 9;
            this.lblLicenseStatus.Text = "ＸＸＸＸＸＸＸＸＸ";
            // 
            // btnDoActivation
            // 
            this.btnDoActivation.Location = new Point(425, 125);
            this.btnDoActivation.Margin = new Padding(4);
            this.btnDoActivation.Name = "btnDoActivation";
            this.btnDoActivation.Size = new Size(157, 45);
            this.btnDoActivation.TabIndex = 6;
            this.btnDoActivation.Text = "XXX";
            this.btnDoActivation.UseVisualStyleBackColor = true;
            this.btnDoActivation.Click += new EventHandler(this.btnDoActivation_Click);
            // 
            // txtLicenseCode
            // 
            this.txtLicenseCode.Location = new Point(146, 76);
            this.txtLicenseCode.Margin = new Padding(4);
            this.txtLicenseCode.Name = "txtLicenseCode";
            this.txtLicenseCode.Size = new Size(436, 22);
            this.txtLicenseCode.TabIndex = 5;
            // 
            // lblLicenseCode
            // 
            this.lblLicenseCode.AutoSize = true;
            this.lblLicenseCode.Location = new Point(37, 81);
            this.lblLicenseCode.Margin = new Padding(4, 0, 4, 0);
            this.lblLicenseCode.Name = "lblLicenseCode";
            this.lblLicenseCode.Size = new Size(34, 15);
            this.lblLicenseCode.TabIndex = 4;
            this.lblLicenseCode.Text = "XXX";
            // 
            // lblActivationDescription
            // 
            this.lblActivationDescription.AutoSize = true;
            this.lblActivationDescription.Location = new Point(37, 32);
            this.lblActivationDescription.Margin = new Padding(4, 0, 4, 0);
            this.lblActivationDescription.Name = "lblActivationDescription";
            this.lblActivationDescription.Size = new Size(43, 15);
            this.lblActivationDescription.TabIndex = 3;
            this.lblActivationDescription.Text = "XXXX";
            // 
            // tabPageDeactivation
            // 
            this.tabPageDeactivation.Controls.Add(this.btnDoDeactivationMac);
            this.tabPageDeactivation.Controls.Add(this.btnDoDeactivation);
            this.tabPageDeactivation.Controls.Add(this.lblDeactivationDescription);
            this.tabPageDeactivation.Location = new Point(4, 25);
            this.tabPageDeactivation.Margin = new Padding(4);
            this.tabPageDeactivation.Name = "tabPageDeactivation";
            this.tabPageDeactivation.Padding = new Padding(4);
            this.tabPageDeactivation.Size = new Size(708, 188);
            this.tabPageDeactivation.TabIndex = 2;
            this.tabPageDeactivation.Text = "XXX";
            this.tabPageDeactivation.UseVisualStyleBackColor = true;
            // 
            // btnDoDeactivationMac
            // 
            this.btnDoDeactivationMac.Location = new Point(228, 126);
            this.btnDoDeactivationMac.Margin = new Padding(4);
            this.btnDoDeactivationMac.Name = "btnDoDeactivationMac";
            this.btnDoDeactivationMac.Size = new Size(237, 45);
            this.btnDoDeactivationMac.TabIndex = 9;
            this.btnDoDeactivationMac.Text = "XXX";
            this.btnDoDeactivationMac.UseVisualStyleBackColor = true;
            this.btnDoDeactivationMac.Click += new EventHandler(this.btnDoDeactivationMac_Click);
            // 
            // btnDoDeactivation
            // 
            this.btnDoDeactivation.Location = new Point(473, 126);
            this.btnDoDeactivation.Margin = new Padding(4);
            this.btnDoDeactivation.Name = "btnDoDeactivation";
            this.btnDoDeactivation.Size = new Size(218, 45);
            this.btnDoDeactivation.TabIndex = 8;
            this.btnDoDeactivation.Text = "XXX";
            this.btnDoDeactivation.UseVisualStyleBackColor = true;
            this.btnDoDeactivation.Click += new EventHandler(this.btnDoDeactivation_Click);
            // 
            // lblDeactivationDescription
            // 
            this.lblDeactivationDescription.Location = new Point(37, 29);
            this.lblDeactivationDescription.Margin = new Padding(4, 0, 4, 0);
            this.lblDeactivationDescription.Name = "lblDeactivationDescription";
            this.lblDeactivationDescription.Size = new Size(628, 49);
            this.lblDeactivationDescription.TabIndex = 7;
            this.lblDeactivationDescription.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // tabPageCouponCharge
            // 
            this.tabPageCouponCharge.Controls.Add(this.lblChargeStatus);
            this.tabPageCouponCharge.Controls.Add(this.btnDoCharge);
            this.tabPageCouponCharge.Controls.Add(this.txtCouponCode);
            this.tabPageCouponCharge.Controls.Add(this.lblCouponCode);
            this.tabPageCouponCharge.Controls.Add(this.lblCouponChargeDescription);
            this.tabPageCouponCharge.Location = new Point(4, 25);
            this.tabPageCouponCharge.Name = "tabPageCouponCharge";
            this.tabPageCouponCharge.Padding = new Padding(3);
            this.tabPageCouponCharge.Size = new Size(708, 188);
            this.tabPageCouponCharge.TabIndex = 3;
            this.tabPageCouponCharge.Text = "XXX";
            this.tabPageCouponCharge.UseVisualStyleBackColor = true;
            // 
            // lblChargeStatus
            // 
            this.lblChargeStatus.AutoSize = true;
            this.lblChargeStatus.Location = new Point(37, 125);
            this.lblChargeStatus.Name = "lblChargeStatus";
            this.lblChargeStatus.Size = new Size(107, 15);
            this.lblChargeStatus.TabIndex = 10;
            this.lblChargeStatus.Text = "ＸＸＸＸＸＸＸＸＸＸ";
            // 
            // btnDoCharge
            // 
            this.btnDoCharge.Enabled = false;
            this.btnDoCharge.Location = new Point(425, 125);
            this.btnDoCharge.Margin = new Padding(4);
            this.btnDoCharge.Name = "btnDoCharge";
            this.btnDoCharge.Size = new Size(157, 45);
            this.btnDoCharge.TabIndex = 9;
            this.btnDoCharge.Text = "XXX";
            this.btnDoCharge.UseVisualStyleBackColor = true;
            // 
            // txtCouponCode
            // 
            this.txtCouponCode.Location = new Point(146, 76);
            this.txtCouponCode.Margin = new Padding(4);
            this.txtCouponCode.Name = "txtCouponCode";
            this.txtCouponCode.Size = new Size(436, 22);
            this.txtCouponCode.TabIndex = 8;
            // 
            // lblCouponCode
            // 
            this.lblCouponCode.AutoSize = true;
            this.lblCouponCode.Location = new Point(37, 81);
            this.lblCouponCode.Margin = new Padding(4, 0, 4, 0);
            this.lblCouponCode.Name = "lblCouponCode";
            this.lblCouponCode.Size = new Size(34, 15);
            this.lblCouponCode.TabIndex = 7;
            this.lblCouponCode.Text = "XXX";
            // 
            // lblCouponChargeDescription
            // 
            this.lblCouponChargeDescription.AutoSize = true;
            this.lblCouponChargeDescription.Location = new Point(37, 32);
            this.lblCouponChargeDescription.Margin = new Padding(4, 0, 4, 0);
            this.lblCouponChargeDescription.Name = "lblCouponChargeDescription";
            this.lblCouponChargeDescription.Size = new Size(34, 15);
            this.lblCouponChargeDescription.TabIndex = 6;
            this.lblCouponChargeDescription.Text = "XXX";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.ImeMode = ImeMode.NoControl;
            this.btnClose.Location = new Point(552, 261);
            this.btnClose.Margin = new Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(157, 45);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "XXX";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lnkBuyURL
            // 
            this.lnkBuyURL.AutoSize = true;
            this.lnkBuyURL.Location = new Point(24, 245);
            this.lnkBuyURL.Margin = new Padding(4, 0, 4, 0);
            this.lnkBuyURL.Name = "lnkBuyURL";
            this.lnkBuyURL.Size = new Size(34, 15);
            this.lnkBuyURL.TabIndex = 5;
            this.lnkBuyURL.TabStop = true;
            this.lnkBuyURL.Text = "XXX";
            this.lnkBuyURL.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkBuyURL_LinkClicked);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(200, 234);
            this.progressBar1.Margin = new Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(320, 28);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 7;
            this.progressBar1.Visible = false;
            // 
            // FormLicense
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(741, 319);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lnkBuyURL);
            this.Controls.Add(this.tabLicense);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "XXX";
            this.tabLicense.ResumeLayout(false);
            this.tabPageActivation.ResumeLayout(false);
            this.tabPageActivation.PerformLayout();
            this.tabPageDeactivation.ResumeLayout(false);
            this.tabPageCouponCharge.ResumeLayout(false);
            this.tabPageCouponCharge.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Entry point that opens the license dialog modally. The caller does not keep a reference to
    /// the form.
    /// </summary>
    public static class LicenseProvider
    {
        /// <summary>
        /// Blocks until the dialog closes, then releases the form.
        /// </summary>
        public static void ShowDialog()
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it after the modal loop ends.
            using (FormLicense form = new FormLicense())
            {
                // This returns when a handler calls Close, the close button is pressed or the
                // window is closed. The dialog result is not read.
                form.ShowDialog();
            }
        }
    }
}
