/*
 * A final confirmation dialog that lists every recipient as "Type: Address" and every attachment's
 * file name as checkable items. Send closes the dialog with OK only when all items are checked,
 * and then copies the chosen send timing into the public sendTiming field. Cancel closes without
 * touching that field, so it keeps the value passed to the constructor.
 */
using System;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;

namespace OutlookCrypto
{
	/// <summary>
	/// 送信前の最終確認(宛先と添付ファイルを全てチェックしたら送信できる)
	/// </summary>
	public class FormSendConfirm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 送信タイミング(OKで閉じたときに画面の選択が入る)
		/// </summary>
		public long sendTiming;

		private System.Windows.Forms.CheckedListBox lstCheck;
		private OutlookCrypto.UserControlSendTime sendTime;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;

		public FormSendConfirm(XMail mail, long sendTiming)
		{
			InitializeComponent();
			this.Text = Resources.FormSendConfirm_Title;
			this.btnSend.Text = Resources.FormSendConfirm_Send_Button;
			this.btnCancel.Text = Resources.FormSendConfirm_Cancel_Button;

			foreach (var recipient in mail.Recipients) {
				// Recipients and attachments share one list, and every line must be checked before
				// sending.
				this.lstCheck.Items.Add(recipient.Type + ": " + recipient.Address);
			}
			foreach (var attachment in mail.Attachments) {
				this.lstCheck.Items.Add(attachment.FileName);
			}

			this.sendTiming = sendTiming;
			// The timing control starts at the caller's current timing.
			this.sendTime.SendTiming = sendTiming;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			// Comparing counts means an empty list, with no recipients and no attachments, passes
			// at once.
			if (this.lstCheck.CheckedItems.Count != this.lstCheck.Items.Count) {
				MessageBox.Show(Resources.FormSendConfirm_MessageBoxBodyCheckAll, Resources.MessageBoxTitleWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.sendTiming = this.sendTime.SendTiming;
			// Setting DialogResult closes the modal form. btnSend has no DialogResult of its own,
			// so the check above can keep the dialog open.
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lstCheck = new System.Windows.Forms.CheckedListBox();
			this.sendTime = new OutlookCrypto.UserControlSendTime();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstCheck
			// 
			this.lstCheck.CheckOnClick = true;
			this.lstCheck.IntegralHeight = false;
			this.lstCheck.Location = new System.Drawing.Point(12, 12);
			this.lstCheck.Name = "lstCheck";
			this.lstCheck.Size = new System.Drawing.Size(400, 180);
			this.lstCheck.TabIndex = 0;
			// 
			// sendTime
			// 
			this.sendTime.Location = new System.Drawing.Point(12, 202);
			this.sendTime.Name = "sendTime";
			this.sendTime.TabIndex = 1;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(206, 240);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(100, 30);
			this.btnSend.TabIndex = 2;
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(312, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 30);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// FormSendConfirm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 282);
			this.Controls.Add(this.lstCheck);
			this.Controls.Add(this.sendTime);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSendConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
