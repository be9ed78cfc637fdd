using System;
using System.Windows.Forms;
using OutlookCrypto.Properties;

namespace OutlookCrypto
{
	/// <summary>
	/// 送信タイミングの選択(FormSendSelectCrypto と FormSendConfirm で共用)
	/// SendTiming: 0 すぐ送信 / 100未満 N時間後 / それ以外 予約日時の DateTime.Ticks
	/// </summary>
	public class UserControlSendTime : System.Windows.Forms.UserControl
	{
		// cboSendTime の項目順に対応する時間(最後の項目は日時指定)
		private static readonly int[] Hours = { 0, 1, 2, 3, 4, 8, 12, 24 };

		private System.Windows.Forms.ComboBox cboSendTime;
		private System.Windows.Forms.DateTimePicker dtpReserve;

		public UserControlSendTime()
		{
			InitializeComponent();
			this.cboSendTime.Items.AddRange(new object[] {
				Resources.UserControlSendTime_SendNow,
				Resources.UserControlSendTime_SendAfter1Hour,
				Resources.UserControlSendTime_SendAfter2Hours,
				Resources.UserControlSendTime_SendAfter3Hours,
				Resources.UserControlSendTime_SendAfter4Hours,
				Resources.UserControlSendTime_SendAfter8Hours,
				Resources.UserControlSendTime_SendAfter12Hours,
				Resources.UserControlSendTime_SendAfter24Hours,
				Resources.UserControlSendTime_SendReserveDate,
			});
			this.cboSendTime.SelectedIndex = 0;
		}

		public long SendTiming {
			get {
				int index = this.cboSendTime.SelectedIndex;
				if (index >= 0 && index < Hours.Length) {
					return Hours[index];
				}
				return this.dtpReserve.Value.Ticks;
			}
			set {
				int index = Hours.Length;
				if (value < 100) {
					// 一覧にない時間はすぐ送信にする
					index = Math.Max(0, Array.IndexOf(Hours, (int)value));
				} else {
					this.dtpReserve.Value = new DateTime(value);
				}
				this.cboSendTime.SelectedIndex = index;
			}
		}

		private void cboSendTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.dtpReserve.Enabled = this.cboSendTime.SelectedIndex == Hours.Length;
		}

		private void InitializeComponent()
		{
			this.cboSendTime = new System.Windows.Forms.ComboBox();
			this.dtpReserve = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// cboSendTime
			// 
			this.cboSendTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSendTime.Location = new System.Drawing.Point(0, 0);
			this.cboSendTime.Name = "cboSendTime";
			this.cboSendTime.Size = new System.Drawing.Size(200, 24);
			this.cboSendTime.TabIndex = 0;
			this.cboSendTime.SelectedIndexChanged += new System.EventHandler(this.cboSendTime_SelectedIndexChanged);
			// 
			// dtpReserve
			// 
			this.dtpReserve.CustomFormat = "yyyy/MM/dd HH:mm";
			this.dtpReserve.Enabled = false;
			this.dtpReserve.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpReserve.Location = new System.Drawing.Point(210, 0);
			this.dtpReserve.Name = "dtpReserve";
			this.dtpReserve.Size = new System.Drawing.Size(190, 24);
			this.dtpReserve.TabIndex = 1;
			this.dtpReserve.Value = DateTime.Now.AddHours(1);
			// 
			// UserControlSendTime
			// 
			this.Controls.Add(this.cboSendTime);
			this.Controls.Add(this.dtpReserve);
			this.Name = "UserControlSendTime";
			this.Size = new System.Drawing.Size(400, 26);
			this.ResumeLayout(false);
		}
	}
}
