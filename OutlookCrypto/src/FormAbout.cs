/*
 * About dialog. AboutProvider shows FormAbout modally and disposes it when the dialog returns. The
 * constructor first builds the controls, then sets their texts from resources, choosing the
 * product title from the Pro and Trial flags. The close button closes the form, and the link
 * starts the purchase URL.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;

namespace OutlookCrypto
{
    public static class AboutProvider
    {
        public static void ShowDialog()
        {
            using (var f = new FormAbout())
            {
                f.ShowDialog();
            }
        }
    }

    /// <summary>
    /// Aboutクラス
    /// </summary>
    public class FormAbout : Form
    {
        private IContainer components;
        private Label label2;
        private Button btnClose;
        private Label lblHomePage;
        private Label lblProductName;
        private LinkLabel lnkBuyURL;
        private PictureBox pictureBox1;
        private TextBox txtLicenseDisplay;
        private Label lblContact;

        public FormAbout()
        {
            InitializeComponent();

            if (AppInformation.IsPro)
            {
                // Pro builds get the first title, with " Trial Edition" added only for trial
                // builds; all other builds get the second title.
                lblProductName.Text = $"{Resources.FormAbout_Title1}{(AppInformation.IsTrial ? " Trial Edition" : "")} Ver. 2.00";
            }
            else
            {
                lblProductName.Text = $"{Resources.FormAbout_Title2} Ver. 2.00";
            }
            lblHomePage.Text = Resources.FormAbout_HomePage;
            txtLicenseDisplay.Text = Resources.FormAbout_LicenseDisplay;
            lnkBuyURL.Text = Resources.FormAbout_BuyLicenseUrl;

            btnClose.Text = Resources.FormAbout_Close_Button;
            lblContact.Text = Resources.FormAbout_Contact;

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lnkBuyURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The opened address comes from Common_Buy_Url, while the link's visible text comes
            // from FormAbout_BuyLicenseUrl.
            Process.Start(Resources.Common_Buy_Url);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are fixed pixels because AutoScaleMode is None; the picture and window icon load
        /// from the form's resource file, between the BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormAbout));
            label2 = new Label();
            btnClose = new Button();
            lblHomePage = new Label();
            lblProductName = new Label();
            lnkBuyURL = new LinkLabel();
            pictureBox1 = new PictureBox();
            txtLicenseDisplay = new TextBox();
            lblContact = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            //
            // label2
            //
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label2.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label2.Location = new Point(115, 85);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(601, 33);
            label2.TabIndex = 1;
            label2.Text = "Copyright © ElreTor corp. All rights reserved.";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            //
            // btnClose
            //
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnClose.Location = new Point(284, 387);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(198, 50);
            btnClose.TabIndex = 2;
            btnClose.Text = "XXXX";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            //
            // lblHomePage
            //
            lblHomePage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblHomePage.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblHomePage.Location = new Point(158, 53);
            lblHomePage.Margin = new Padding(4, 0, 4, 0);
            lblHomePage.Name = "lblHomePage";
            lblHomePage.Size = new Size(461, 32);
            lblHomePage.TabIndex = 4;
            lblHomePage.Text = "xxxxxxxxx";
            lblHomePage.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblProductName
            //
            lblProductName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblProductName.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblProductName.Location = new Point(41, 28);
            lblProductName.Margin = new Padding(4, 0, 4, 0);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new Size(693, 25);
            lblProductName.TabIndex = 5;
            lblProductName.Text = "XXXXXXXXXXXXX";
            lblProductName.TextAlign = ContentAlignment.TopCenter;
            //
            // lnkBuyURL
            //
            lnkBuyURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lnkBuyURL.ImeMode = ImeMode.NoControl;
            lnkBuyURL.Location = new Point(18, 172);
            lnkBuyURL.Margin = new Padding(4, 0, 4, 0);
            lnkBuyURL.Name = "lnkBuyURL";
            lnkBuyURL.Size = new Size(739, 23);
            lnkBuyURL.TabIndex = 6;
            lnkBuyURL.TabStop = true;
            lnkBuyURL.Text = "XXXX";
            lnkBuyURL.TextAlign = ContentAlignment.MiddleCenter;
            lnkBuyURL.LinkClicked += lnkBuyURL_LinkClicked;
            //
            // pictureBox1
            //
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(130, 70);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(48, 48);
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;
            //
            // txtLicenseDisplay
            //
            txtLicenseDisplay.Location = new Point(18, 198);
            txtLicenseDisplay.Multiline = true;
            txtLicenseDisplay.Name = "txtLicenseDisplay";
            txtLicenseDisplay.ReadOnly = true;
            txtLicenseDisplay.ScrollBars = ScrollBars.Vertical;
            txtLicenseDisplay.Size = new Size(740, 169);
            txtLicenseDisplay.TabIndex = 9;
            //
            // lblContact
            //
            lblContact.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblContact.Font = new Font("MS UI Gothic", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lblContact.ForeColor = Color.Green;
            lblContact.Location = new Point(190, 133);
            lblContact.Margin = new Padding(4, 0, 4, 0);
            lblContact.Name = "lblContact";
            lblContact.Size = new Size(572, 24);
            lblContact.TabIndex = 10;
            lblContact.Text = "XXXXXXXXXXXXXXXXXXXXXXXX";
            lblContact.TextAlign = ContentAlignment.MiddleRight;
            //
            // FormAbout
            //
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(775, 450);
            Controls.Add(lblContact);
            Controls.Add(txtLicenseDisplay);
            Controls.Add(pictureBox1);
            Controls.Add(lnkBuyURL);
            Controls.Add(lblProductName);
            Controls.Add(lblHomePage);
            Controls.Add(btnClose);
            Controls.Add(label2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAbout";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
