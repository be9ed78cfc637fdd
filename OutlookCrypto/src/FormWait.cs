using System;
using System.Windows.Forms;
using OutlookCrypto.Properties;

namespace OutlookCrypto
{
	/// <summary>
	/// 処理中ウィンドウ(メッセージ・マーキーバー・キャンセルボタン)
	/// </summary>
	public class FormWait : System.Windows.Forms.Form, IFormWait
	{
		public event EventHandler Canceled;

		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// ボタンがEnableではないならキャンセル(falseに戻すと再びキャンセルできる)
		/// </summary>
		public bool IsCanceled {
			get { return !this.btnCancel.Enabled; }
			set { this.btnCancel.Enabled = !value; }
		}

		public Label UIMessage {
			get { return this.lblMessage; }
		}

		public FormWait()
		{
			InitializeComponent();
			this.Text = Resources.FormWait_Title;
			this.btnCancel.Text = Resources.FormWait_Cancel_Button;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.IsCanceled = true;
			if (Canceled != null) {
				Canceled(this, EventArgs.Empty);
			}
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(20, 20);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(400, 40);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(20, 70);
			this.progressBar.MarqueeAnimationSpeed = 50;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(400, 24);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(170, 110);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FormWait
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(440, 155);
			this.ControlBox = false;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWait";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		#region IFormWait メンバ
		event System.Windows.Forms.FormClosedEventHandler IFormWait.FormClosed {
			add { this.FormClosed += value; }
			remove { this.FormClosed -= value; }
		}

		void IFormWait.Show() {
			base.Show();
		}

		System.Windows.Forms.FormStartPosition IFormWait.StartPosition {
			get { return this.StartPosition; }
			set { this.StartPosition = value; }
		}
		#endregion
	}
}
