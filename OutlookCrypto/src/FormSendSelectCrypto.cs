/*
 * A dialog where the sender chooses how attachments are sent and when. AddCryptoItem fills the
 * combo box and the parallel cryptoIndexes list together, so each combo position maps to a method
 * code: three fixed entries first, then one per configured rule. The initial selection is the
 * first rule whose e-mail matches a recipient address. The caller reads OutputCryptoEntityIndex
 * and SendTiming after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;

namespace OutlookCrypto
{
	/// <summary>
	/// 送信時に添付ファイルの送り方と送信タイミングを選ぶ画面
	/// </summary>
	public class FormSendSelectCrypto : System.Windows.Forms.Form
	{
		// cboCrypto の項目順に対応する OutputCryptoEntityIndex
		private readonly List<int> cryptoIndexes = new List<int>();

		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.ListBox lstAttachments;
		private System.Windows.Forms.Label lblCrypto;
		private System.Windows.Forms.ComboBox cboCrypto;
		private OutlookCrypto.UserControlSendTime sendTime;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// -1 そのまま / -2 ランダムパスワードZIP(パスワードは別メール) / -3 パスワードなしZIP / 0以上 CryptoEntities の番号
		/// </summary>
		public int OutputCryptoEntityIndex {
			// The selected combo position is mapped through cryptoIndexes. For example, the fourth
			// item gives 0, the first rule. The constructor always sets a selection, and the three
			// fixed items mean the list is never empty.
			get { return this.cryptoIndexes[this.cboCrypto.SelectedIndex]; }
		}

		/// <summary>
		/// 0 すぐ送信 / 100未満 N時間後 / それ以外 予約日時の Ticks
		/// </summary>
		public long SendTiming {
			get { return this.sendTime.SendTiming; }
		}

		public FormSendSelectCrypto(XMail mail)
		{
			InitializeComponent();
			this.Text = Resources.FormSendSelectCrypto_Title;
			this.lblDescription.Text = Resources.FormSendSelectCrypto_Description;
			this.lblCrypto.Text = Resources.FormSendSelectCrypto_AttacheMethod_Lable;
			this.btnSend.Text = Resources.FormSendSelectCrypto_Send_Button;
			this.btnCancel.Text = Resources.FormSendSelectCrypto_Back_Button;

			foreach (var attachment in mail.Attachments) {
				this.lstAttachments.Items.Add(attachment.FileName);
			}

			AddCryptoItem(Resources.FormSendSelectCrypto_SelectItem_RandomPassword, -2);
			AddCryptoItem(Resources.FormSendSelectCrypto_SelectItem_ZipNoCrypto, -3);
			AddCryptoItem(Resources.FormSendSelectCrypto_SelectItem_NonZipTrusted, -1);
			// When no rule matches, 0 keeps the first fixed entry, the random-password ZIP,
			// selected.
			int selected = 0;
			var entities = CryptoSetting.Instance.CryptoEntities;
			if (entities != null) {
				for (int i = 0; i < entities.Count; i++) {
					AddCryptoItem(entities[i].Name, i);
					// 宛先のアドレスに一致するルールを初期選択にする(最初の一致)
					if (selected == 0 && IsRecipient(mail, entities[i].EMail)) {
						// This is the position of the item just added; for example, rule i = 0
						// sits at position 3.
						selected = this.cboCrypto.Items.Count - 1;
					}
				}
			}
			this.cboCrypto.SelectedIndex = selected;
		}

		private void AddCryptoItem(string text, int index)
		{
			// A null name becomes empty text, and both lists still get one entry each so they stay
			// aligned.
			this.cboCrypto.Items.Add(text ?? "");
			this.cryptoIndexes.Add(index);
		}

		private static bool IsRecipient(XMail mail, string email)
		{
			// A rule with no e-mail never matches a recipient.
			if (string.IsNullOrEmpty(email)) {
				return false;
			}
			foreach (var recipient in mail.Recipients) {
				// The recipient's address must equal the rule's e-mail exactly, ignoring case.
				if (string.Equals(recipient.Address, email, StringComparison.OrdinalIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		private void InitializeComponent()
		{
			this.lblDescription = new System.Windows.Forms.Label();
			this.lstAttachments = new System.Windows.Forms.ListBox();
			this.lblCrypto = new System.Windows.Forms.Label();
			this.cboCrypto = new System.Windows.Forms.ComboBox();
			this.sendTime = new OutlookCrypto.UserControlSendTime();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(12, 9);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(400, 36);
			this.lblDescription.TabIndex = 0;
			// 
			// lstAttachments
			// 
			this.lstAttachments.IntegralHeight = false;
			this.lstAttachments.Location = new System.Drawing.Point(12, 48);
			this.lstAttachments.Name = "lstAttachments";
			this.lstAttachments.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.lstAttachments.Size = new System.Drawing.Size(400, 100);
			this.lstAttachments.TabIndex = 1;
			// 
			// lblCrypto
			// 
			this.lblCrypto.Location = new System.Drawing.Point(12, 158);
			this.lblCrypto.Name = "lblCrypto";
			this.lblCrypto.Size = new System.Drawing.Size(400, 20);
			this.lblCrypto.TabIndex = 2;
			// 
			// cboCrypto
			// 
			this.cboCrypto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCrypto.Location = new System.Drawing.Point(12, 180);
			this.cboCrypto.Name = "cboCrypto";
			this.cboCrypto.Size = new System.Drawing.Size(400, 24);
			this.cboCrypto.TabIndex = 3;
			// 
			// sendTime
			// 
			this.sendTime.Location = new System.Drawing.Point(12, 216);
			this.sendTime.Name = "sendTime";
			this.sendTime.TabIndex = 4;
			// 
			// btnSend
			// 
			this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSend.Location = new System.Drawing.Point(206, 256);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(100, 30);
			this.btnSend.TabIndex = 5;
			this.btnSend.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(312, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 30);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FormSendSelectCrypto
			// 
			this.AcceptButton = this.btnSend;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 298);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lstAttachments);
			this.Controls.Add(this.lblCrypto);
			this.Controls.Add(this.cboCrypto);
			this.Controls.Add(this.sendTime);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSendSelectCrypto";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
