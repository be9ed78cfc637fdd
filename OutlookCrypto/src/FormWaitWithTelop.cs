/*
 * Shows a wait dialog that scrolls a message across a picture box like a ticker, while the caller
 * drives the progress bar and label through UIProgressBar and UIMessage. On Load, the
 * SendPasswordTiming setting is mapped to a loop count, the ticker is started, and the ticker's
 * computed duration is copied into WaitSecond. Clicking Cancel disables the button, which is the
 * state IsCanceled reads, and raises Canceled. The ticker owns a bitmap, graphics, font and timer,
 * which are released on close or dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OutlookCrypto.Properties;
using OutlookCryptoCore;

namespace OutlookCrypto
{
	public class FormWaitWithTelop : System.Windows.Forms.Form, IFormWait
	{
		public event EventHandler Canceled;

		private TelopGDI telop;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// There is no backing field: the button's Enabled flag is the cancel state, so re-enabling
        /// the button clears it.
        /// </summary>
        public bool IsCanceled { 
			get{
				//ボタンがEnableではないならキャンセル
				return !this.btnCancel.Enabled;
			}
			set{
				this.btnCancel.Enabled = !value;
			}
		}
		public ProgressBar UIProgressBar{
			get{
				return this.progressBar;
			}
		}
		public Label UIMessage{
			get{
				return this.lblMessage;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			RaiseCancel();

		}

		/// <summary>
		/// The button is disabled before handlers run, so subscribers already see IsCanceled as
		/// true.
		/// </summary>
		private void RaiseCancel() {
			this.btnCancel.Enabled = false;
			this.IsCanceled = true;
			if(Canceled != null) {
				Canceled(this, EventArgs.Empty);
			}
		}

        public new void Close() {
            base.Close();
        }

		public int WaitSecond { get; set; }

        private string TelopText = "";

		private FormWaitWithTelop()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		public FormWaitWithTelop(string message) : this()
		{
            this.TopMost = true;
            this.Text = Resources.FormSendPassword_Title;
            btnCancel.Text = Resources.FormSendPassword_Cancel_Button;
            TelopText = message;
		}

		private void FormWaitWithTelop_Load(object sender, System.EventArgs e)
		{
			telop = new TelopGDI(pictureBox1);

            int timing = 0;

            // Setting 0 gives 2 loops and 1 gives 4; any other value leaves 0, which makes
            // WaitSecond 0.
            switch (CryptoSetting.Instance.SendPasswordTiming)
            {
                case 0:
                    timing = 2;
                    break;
                case 1:
                    timing = 4;
                    break;
            }

			telop.Show(TelopText, timing);
            WaitSecond = telop.WaitSecond;
		}

		#region Windows フォーム デザイナ サポート用コード
		/// <summary>
		/// Releasing the ticker here stops its timer once the form closes, and nulling it lets
		/// Dispose skip it.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if(telop != null) {
				telop.Dispose();
				telop = null;
			}
			base.OnClosed (e);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			if(telop != null) {
				telop.Dispose();
				telop = null;
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblMessage = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(47, 29);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(605, 31);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.Location = new System.Drawing.Point(280, 200);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(129, 48);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "XXXX";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.progressBar.Location = new System.Drawing.Point(68, 131);
			this.progressBar.Margin = new System.Windows.Forms.Padding(5);
			this.progressBar.MarqueeAnimationSpeed = 50;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(561, 44);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 7;
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(64, 76);
			this.lblMessage.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(561, 40);
			this.lblMessage.TabIndex = 6;
			this.lblMessage.Text = "XXXX";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormWaitWithTelop
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(693, 265);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWaitWithTelop";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "XXX";
			this.Load += new System.EventHandler(this.FormWaitWithTelop_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Draws the text into an off-screen bitmap and moves it 10 pixels left every 100 ms, then
		/// hands the bitmap to the picture box.
		/// </summary>
		sealed class TelopGDI : IDisposable {
			private Bitmap canvas;
			private Graphics graphic;
			private Font textFont;
			private Timer timer = new Timer();
			private string text_;
			public int WaitSecond;
			
			private int posX; 
			private int posY;
			
			private PictureBox pbox;
			private Size textSize;

			public TelopGDI(PictureBox pbox) { 
				this.pbox = pbox;
			}

			/// <summary>
			/// Only valid after Show, because canvas, graphic and font are created there.
			/// </summary>
			public void Dispose() {
				timer.Dispose();
				canvas.Dispose();
				graphic.Dispose();
				textFont.Dispose();
			}

			public void Show(string text, int maxLoop) {
				this.text_ = text;
				this.textFont = new Font("Arial", 10);
				this.textSize = TextRenderer.MeasureText(text_, textFont);
				this.posX = pbox.Width;
				this.posY = pbox.Height / 2 - this.textSize.Height / 2;
				this.canvas = new Bitmap(pbox.Width, pbox.Height);
				this.graphic = Graphics.FromImage(canvas);
				
				double msInterval = 100;
				double step = 10;
				// Example: text 200 px wide takes 200/10*100 = 2000 ms, and a 605 px box takes
				// 6050 ms, for 8050 ms in total; this truncates to 8 s, and with maxLoop 2
				// WaitSecond becomes 16.
				double textScrollTime = this.textSize.Width / step * msInterval;
				double boxScrollTime = pbox.Width / step * msInterval;
				double totalTime = textScrollTime + boxScrollTime; 
				WaitSecond = (int)(totalTime / 1000 ) * maxLoop;
				// The timer is stopped while drawing and restarted afterwards, so each redraw is
				// followed by a full interval.
				timer.Tick += (sender, e) => {
					timer.Stop();
					graphic.Clear(Color.White);
					graphic.DrawString(text_, this.textFont, Brushes.Black, posX, posY);
					pbox.Image = canvas;
					posX -= (int)step;

					// Wraps only once the text's right edge has left the box, e.g. when posX drops
					// below -200 for 200 px text.
					if(((textSize.Width) * -1) > posX) {
						posX = pbox.Width;
					}
					
					timer.Start();
				};
				timer.Interval = (int)msInterval;
				timer.Start();
			}	
		}
		
		#endregion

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
