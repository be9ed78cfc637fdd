namespace OutlookCrypto
{
    partial class FormCryptoRule
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCryptoRule));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblEMailCaution = new System.Windows.Forms.Label();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lblIdName = new System.Windows.Forms.Label();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtIdName = new System.Windows.Forms.TextBox();
            this.gbxSendPasswordRule = new System.Windows.Forms.GroupBox();
            this.lblTrustedDomainMsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbnSend99 = new System.Windows.Forms.RadioButton();
            this.rbnSend3 = new System.Windows.Forms.RadioButton();
            this.rbnSend2 = new System.Windows.Forms.RadioButton();
            this.rbnSend1 = new System.Windows.Forms.RadioButton();
            this.txtSendPassword = new System.Windows.Forms.TextBox();
            this.gbxReceivePasswordRule = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFileExtensionDescription = new System.Windows.Forms.Label();
            this.cbxFileExtension = new System.Windows.Forms.ComboBox();
            this.lblFileExtension = new System.Windows.Forms.Label();
            this.rbnReceive2 = new System.Windows.Forms.RadioButton();
            this.rbnReceive3 = new System.Windows.Forms.RadioButton();
            this.rbnReceive1 = new System.Windows.Forms.RadioButton();
            this.txtReceivePassword = new System.Windows.Forms.TextBox();
            this.lblCaution1 = new System.Windows.Forms.Label();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblCaution2 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.gbxSendPasswordRule.SuspendLayout();
            this.gbxReceivePasswordRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblEMailCaution);
            this.groupBox3.Controls.Add(this.lblEMail);
            this.groupBox3.Controls.Add(this.lblIdName);
            this.groupBox3.Controls.Add(this.txtEMail);
            this.groupBox3.Controls.Add(this.txtIdName);
            this.groupBox3.Controls.Add(this.gbxSendPasswordRule);
            this.groupBox3.Controls.Add(this.gbxReceivePasswordRule);
            this.groupBox3.Location = new System.Drawing.Point(9, 9);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox3.Size = new System.Drawing.Size(983, 365);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // lblEMailCaution
            // 
            this.lblEMailCaution.AutoSize = true;
            this.lblEMailCaution.Location = new System.Drawing.Point(149, 86);
            this.lblEMailCaution.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblEMailCaution.Name = "lblEMailCaution";
            this.lblEMailCaution.Size = new System.Drawing.Size(33, 12);
            this.lblEMailCaution.TabIndex = 16;
            this.lblEMailCaution.Text = "XXXX";
            // 
            // lblEMail
            // 
            this.lblEMail.Location = new System.Drawing.Point(9, 59);
            this.lblEMail.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(107, 22);
            this.lblEMail.TabIndex = 15;
            this.lblEMail.Text = "XXX";
            this.lblEMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIdName
            // 
            this.lblIdName.Location = new System.Drawing.Point(11, 26);
            this.lblIdName.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblIdName.Name = "lblIdName";
            this.lblIdName.Size = new System.Drawing.Size(105, 22);
            this.lblIdName.TabIndex = 14;
            this.lblIdName.Text = "XXX";
            this.lblIdName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(125, 59);
            this.txtEMail.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtEMail.MaxLength = 300;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(390, 19);
            this.txtEMail.TabIndex = 13;
            // 
            // txtIdName
            // 
            this.txtIdName.Location = new System.Drawing.Point(125, 26);
            this.txtIdName.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtIdName.MaxLength = 25;
            this.txtIdName.Name = "txtIdName";
            this.txtIdName.Size = new System.Drawing.Size(260, 19);
            this.txtIdName.TabIndex = 12;
            // 
            // gbxSendPasswordRule
            // 
            this.gbxSendPasswordRule.Controls.Add(this.lblTrustedDomainMsg);
            this.gbxSendPasswordRule.Controls.Add(this.label2);
            this.gbxSendPasswordRule.Controls.Add(this.rbnSend99);
            this.gbxSendPasswordRule.Controls.Add(this.rbnSend3);
            this.gbxSendPasswordRule.Controls.Add(this.rbnSend2);
            this.gbxSendPasswordRule.Controls.Add(this.rbnSend1);
            this.gbxSendPasswordRule.Controls.Add(this.txtSendPassword);
            this.gbxSendPasswordRule.Location = new System.Drawing.Point(9, 117);
            this.gbxSendPasswordRule.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbxSendPasswordRule.Name = "gbxSendPasswordRule";
            this.gbxSendPasswordRule.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbxSendPasswordRule.Size = new System.Drawing.Size(460, 235);
            this.gbxSendPasswordRule.TabIndex = 7;
            this.gbxSendPasswordRule.TabStop = false;
            this.gbxSendPasswordRule.Text = "XXXX";
            // 
            // lblTrustedDomainMsg
            // 
            this.lblTrustedDomainMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTrustedDomainMsg.Location = new System.Drawing.Point(52, 190);
            this.lblTrustedDomainMsg.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblTrustedDomainMsg.Name = "lblTrustedDomainMsg";
            this.lblTrustedDomainMsg.Size = new System.Drawing.Size(381, 30);
            this.lblTrustedDomainMsg.TabIndex = 17;
            this.lblTrustedDomainMsg.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(22, 110);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "PASSWORD ARG.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbnSend99
            // 
            this.rbnSend99.AutoSize = true;
            this.rbnSend99.Location = new System.Drawing.Point(17, 160);
            this.rbnSend99.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnSend99.Name = "rbnSend99";
            this.rbnSend99.Size = new System.Drawing.Size(51, 16);
            this.rbnSend99.TabIndex = 10;
            this.rbnSend99.Text = "XXXX";
            this.rbnSend99.UseVisualStyleBackColor = true;
            this.rbnSend99.CheckedChanged += new System.EventHandler(this.rbnSend_CheckedChanged);
            // 
            // rbnSend3
            // 
            this.rbnSend3.AutoSize = true;
            this.rbnSend3.Location = new System.Drawing.Point(17, 67);
            this.rbnSend3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnSend3.Name = "rbnSend3";
            this.rbnSend3.Size = new System.Drawing.Size(51, 16);
            this.rbnSend3.TabIndex = 9;
            this.rbnSend3.Text = "XXXX";
            this.rbnSend3.UseVisualStyleBackColor = true;
            this.rbnSend3.CheckedChanged += new System.EventHandler(this.rbnSend_CheckedChanged);
            // 
            // rbnSend2
            // 
            this.rbnSend2.AutoSize = true;
            this.rbnSend2.Location = new System.Drawing.Point(17, 46);
            this.rbnSend2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnSend2.Name = "rbnSend2";
            this.rbnSend2.Size = new System.Drawing.Size(51, 16);
            this.rbnSend2.TabIndex = 8;
            this.rbnSend2.Text = "XXXX";
            this.rbnSend2.UseVisualStyleBackColor = true;
            this.rbnSend2.CheckedChanged += new System.EventHandler(this.rbnSend_CheckedChanged);
            // 
            // rbnSend1
            // 
            this.rbnSend1.AutoSize = true;
            this.rbnSend1.Checked = true;
            this.rbnSend1.Location = new System.Drawing.Point(17, 26);
            this.rbnSend1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnSend1.Name = "rbnSend1";
            this.rbnSend1.Size = new System.Drawing.Size(51, 16);
            this.rbnSend1.TabIndex = 7;
            this.rbnSend1.TabStop = true;
            this.rbnSend1.Text = "XXXX";
            this.rbnSend1.UseVisualStyleBackColor = true;
            this.rbnSend1.CheckedChanged += new System.EventHandler(this.rbnSend_CheckedChanged);
            // 
            // txtSendPassword
            // 
            this.txtSendPassword.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSendPassword.Location = new System.Drawing.Point(164, 106);
            this.txtSendPassword.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtSendPassword.MaxLength = 30;
            this.txtSendPassword.Name = "txtSendPassword";
            this.txtSendPassword.Size = new System.Drawing.Size(245, 20);
            this.txtSendPassword.TabIndex = 5;
            // 
            // gbxReceivePasswordRule
            // 
            this.gbxReceivePasswordRule.Controls.Add(this.label1);
            this.gbxReceivePasswordRule.Controls.Add(this.lblFileExtensionDescription);
            this.gbxReceivePasswordRule.Controls.Add(this.cbxFileExtension);
            this.gbxReceivePasswordRule.Controls.Add(this.lblFileExtension);
            this.gbxReceivePasswordRule.Controls.Add(this.rbnReceive2);
            this.gbxReceivePasswordRule.Controls.Add(this.rbnReceive3);
            this.gbxReceivePasswordRule.Controls.Add(this.rbnReceive1);
            this.gbxReceivePasswordRule.Controls.Add(this.txtReceivePassword);
            this.gbxReceivePasswordRule.Location = new System.Drawing.Point(476, 117);
            this.gbxReceivePasswordRule.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbxReceivePasswordRule.Name = "gbxReceivePasswordRule";
            this.gbxReceivePasswordRule.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.gbxReceivePasswordRule.Size = new System.Drawing.Size(496, 235);
            this.gbxReceivePasswordRule.TabIndex = 8;
            this.gbxReceivePasswordRule.TabStop = false;
            this.gbxReceivePasswordRule.Text = "XXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(24, 110);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "PASSWORD ARG.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileExtensionDescription
            // 
            this.lblFileExtensionDescription.Location = new System.Drawing.Point(140, 190);
            this.lblFileExtensionDescription.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFileExtensionDescription.Name = "lblFileExtensionDescription";
            this.lblFileExtensionDescription.Size = new System.Drawing.Size(344, 30);
            this.lblFileExtensionDescription.TabIndex = 23;
            this.lblFileExtensionDescription.Text = "XXXXXX";
            // 
            // cbxFileExtension
            // 
            this.cbxFileExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFileExtension.FormattingEnabled = true;
            this.cbxFileExtension.Location = new System.Drawing.Point(140, 160);
            this.cbxFileExtension.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.cbxFileExtension.Name = "cbxFileExtension";
            this.cbxFileExtension.Size = new System.Drawing.Size(334, 20);
            this.cbxFileExtension.TabIndex = 22;
            // 
            // lblFileExtension
            // 
            this.lblFileExtension.Location = new System.Drawing.Point(19, 160);
            this.lblFileExtension.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFileExtension.Name = "lblFileExtension";
            this.lblFileExtension.Size = new System.Drawing.Size(112, 22);
            this.lblFileExtension.TabIndex = 20;
            this.lblFileExtension.Text = "XXXX";
            this.lblFileExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbnReceive2
            // 
            this.rbnReceive2.AutoSize = true;
            this.rbnReceive2.Location = new System.Drawing.Point(19, 46);
            this.rbnReceive2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnReceive2.Name = "rbnReceive2";
            this.rbnReceive2.Size = new System.Drawing.Size(51, 16);
            this.rbnReceive2.TabIndex = 13;
            this.rbnReceive2.Text = "XXXX";
            this.rbnReceive2.UseVisualStyleBackColor = true;
            // 
            // rbnReceive3
            // 
            this.rbnReceive3.AutoSize = true;
            this.rbnReceive3.Location = new System.Drawing.Point(19, 67);
            this.rbnReceive3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnReceive3.Name = "rbnReceive3";
            this.rbnReceive3.Size = new System.Drawing.Size(51, 16);
            this.rbnReceive3.TabIndex = 12;
            this.rbnReceive3.Text = "XXXX";
            this.rbnReceive3.UseVisualStyleBackColor = true;
            // 
            // rbnReceive1
            // 
            this.rbnReceive1.AutoSize = true;
            this.rbnReceive1.Checked = true;
            this.rbnReceive1.Location = new System.Drawing.Point(19, 25);
            this.rbnReceive1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.rbnReceive1.Name = "rbnReceive1";
            this.rbnReceive1.Size = new System.Drawing.Size(51, 16);
            this.rbnReceive1.TabIndex = 10;
            this.rbnReceive1.TabStop = true;
            this.rbnReceive1.Text = "XXXX";
            this.rbnReceive1.UseVisualStyleBackColor = true;
            // 
            // txtReceivePassword
            // 
            this.txtReceivePassword.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtReceivePassword.Location = new System.Drawing.Point(166, 106);
            this.txtReceivePassword.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txtReceivePassword.MaxLength = 30;
            this.txtReceivePassword.Name = "txtReceivePassword";
            this.txtReceivePassword.Size = new System.Drawing.Size(269, 20);
            this.txtReceivePassword.TabIndex = 5;
            // 
            // lblCaution1
            // 
            this.lblCaution1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaution1.ForeColor = System.Drawing.Color.Red;
            this.lblCaution1.Location = new System.Drawing.Point(23, 386);
            this.lblCaution1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCaution1.Name = "lblCaution1";
            this.lblCaution1.Size = new System.Drawing.Size(666, 19);
            this.lblCaution1.TabIndex = 17;
            this.lblCaution1.Text = "XXXX";
            this.lblCaution1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(862, 388);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(123, 36);
            this.btnAccept.TabIndex = 11;
            this.btnAccept.Text = "XXXX";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(721, 388);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(127, 36);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "XXXX";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 10;
            this.toolTip.ReshowDelay = 10;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Description";
            // 
            // lblCaution2
            // 
            this.lblCaution2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaution2.ForeColor = System.Drawing.Color.Red;
            this.lblCaution2.Location = new System.Drawing.Point(23, 412);
            this.lblCaution2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCaution2.Name = "lblCaution2";
            this.lblCaution2.Size = new System.Drawing.Size(666, 20);
            this.lblCaution2.TabIndex = 18;
            this.lblCaution2.Text = "XXXX";
            // 
            // FormCryptoRule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1002, 441);
            this.Controls.Add(this.lblCaution2);
            this.Controls.Add(this.lblCaution1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCryptoRule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XXXXX";
            this.Load += new System.EventHandler(this.FormCryptoRule_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbxSendPasswordRule.ResumeLayout(false);
            this.gbxSendPasswordRule.PerformLayout();
            this.gbxReceivePasswordRule.ResumeLayout(false);
            this.gbxReceivePasswordRule.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblCaution1;
        private System.Windows.Forms.Label lblEMailCaution;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.Label lblIdName;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.TextBox txtIdName;
        private System.Windows.Forms.GroupBox gbxSendPasswordRule;
        private System.Windows.Forms.RadioButton rbnSend3;
        private System.Windows.Forms.RadioButton rbnSend2;
        private System.Windows.Forms.RadioButton rbnSend1;
        private System.Windows.Forms.TextBox txtSendPassword;
        private System.Windows.Forms.GroupBox gbxReceivePasswordRule;
        private System.Windows.Forms.RadioButton rbnReceive2;
        private System.Windows.Forms.RadioButton rbnReceive3;
        private System.Windows.Forms.RadioButton rbnReceive1;
        private System.Windows.Forms.TextBox txtReceivePassword;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblFileExtension;
        private System.Windows.Forms.Label lblFileExtensionDescription;
        private System.Windows.Forms.ComboBox cbxFileExtension;
        private System.Windows.Forms.Label lblCaution2;
        private System.Windows.Forms.RadioButton rbnSend99;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTrustedDomainMsg;
    }
}
