/*
 * Splits an SmsSend's messages into XML pages of about 800 bytes each and shows one page at a time
 * as a QR code. The constructor fills QRList from a clone of the input. The CurrentPage setter is
 * the single place that syncs the Prev/Next buttons, the page label and the repaint. Load attaches
 * the Paint handler that draws the current page's XML, and the Next/Prev handlers only step
 * CurrentPage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using OutlookCrypto.Properties;
using OutlookCryptoCore;

namespace OutlookCrypto
{
    public class FormSendQRCode : Form
    {
        /// <summary>
        /// Serialized XML pages in send order, filled once by the constructor and only read
        /// afterward.
        /// </summary>
        List<string> QRList = new List<string>();

        /// <summary>
        /// Configured as a QR writer in Load and used only by the Paint handler.
        /// </summary>
        DotNetBarcode bc = new DotNetBarcode();

        /// <summary>
        /// Set only through CurrentPage so the buttons, label and panel stay in step with it.
        /// </summary>
        int currentPage_;

        private IContainer components = null;
        private Panel pnlQR;
        private Button btnNext;
        private Button btnPrev;
        private Label lblPage;
        private LinkLabel lnkDownload;
        private Label lblDesc;
        private Button btnClose;

        /// <summary>
        /// The setter does not clamp its value; the button states keep it in range. Example with 3
        /// pages: setting 2 disables Next, enables Prev and shows "3/3".
        /// </summary>
        int CurrentPage
        {
            get
            {
                return currentPage_;
            }
            set
            {
                if (value == 0)
                {
                    btnPrev.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                }

                // Next is disabled on the last page, so with a single page both buttons end up
                // disabled.
                if (value + 1 == QRList.Count)
                {
                    btnNext.Enabled = false;
                }
                else
                {
                    btnNext.Enabled = true;
                }

                currentPage_ = value;
                lblPage.Text = (value + 1) + "/" + QRList.Count;

                // Repainting the panel is what redraws the QR code for the new page.
                pnlQR.Invalidate();
            }
        }


        /// <summary>
        /// Builds the controls only, so QRList stays empty on this path.
        /// </summary>
        public FormSendQRCode()
        {
            InitializeComponent();
        }

        public FormSendQRCode(SmsSend Sms) : this()
        {
            // The input is cloned so that clearing and refilling the list for packing never alters
            // the caller's SmsList.
            var shadow_sms = DeepCopy.Clone(Sms);

            shadow_sms.SmsList.Clear();

            string xml_string = null;

            // Greedy packing: messages are added one by one and the whole object is re-serialized
            // each time. Once the UTF-8 size passes 800 bytes, that payload, including the message
            // that pushed it over, becomes one page. A page can therefore exceed 800 bytes by up
            // to one message.
            for (int i = 0; i < Sms.SmsList.Count; i++)
            {
                shadow_sms.SmsList.Add(Sms.SmsList[i]);
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SmsSend));
                    serializer.Serialize(ms, shadow_sms);
                    xml_string = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }

                // Example: if one message serializes to 500 bytes and two messages to 850 bytes,
                // the first page holds both. A third message at 450 bytes stays pending and
                // becomes the last page.
                if (System.Text.Encoding.UTF8.GetBytes(xml_string).Length > 800)
                {
                    QRList.Add(xml_string);

                    // Null marks that nothing is pending, so the check after the loop adds no
                    // duplicate page.
                    xml_string = null;

                    // Only the list is cleared, so every page also carries the clone's other
                    // serialized fields.
                    shadow_sms.SmsList.Clear();
                }
            }

            // Any messages still pending after the loop form the final, smaller page.
            if (xml_string != null)
            {
                QRList.Add(xml_string);
            }

            // Assigned through the property so the button states are set before the form is shown.
            CurrentPage = 0;

        }

        /// <summary>
        /// Painting is wired up here, after the constructor has already fixed the page and button
        /// states.
        /// </summary>
        private void FormSendQRCode_Load(object sender, EventArgs e)
        {
            bc.Type = DotNetBarcode.Types.QRCode;
            bc.PrintCheckDigitChar = true;

            pnlQR.Paint += (a, b) =>
            {
                // The QR code always fills the panel's current size and uses the current page's
                // XML as its payload.
                bc.WriteBar(QRList[CurrentPage], 0, 0, pnlQR.Size.Width, pnlQR.Size.Height, b.Graphics);

            };
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // This stays in range because Next is disabled on the last page.
            CurrentPage++;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            CurrentPage--;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel starts at 300x300, and that is the area the QR code is drawn to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlQR = new Panel();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.lblPage = new Label();
            this.lnkDownload = new LinkLabel();
            this.lblDesc = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // pnlQR
            //
            this.pnlQR.AutoSize = true;
            this.pnlQR.Location = new Point(25, 43);
            this.pnlQR.Name = "pnlQR";
            this.pnlQR.Size = new Size(300, 300);
            this.pnlQR.TabIndex = 0;
            //
            // btnNext
            //
            this.btnNext.Location = new Point(500, 214);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(93, 43);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            //
            // btnPrev
            //
            this.btnPrev.Location = new Point(373, 214);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(93, 43);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "前へ";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            //
            // lblPage
            //
            this.lblPage.AutoSize = true;
            this.lblPage.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblPage.Location = new Point(32, 9);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(43, 21);
            this.lblPage.TabIndex = 3;
            this.lblPage.Text = "1/1";
            //
            // lnkDownload
            //
            this.lnkDownload.AutoSize = true;
            this.lnkDownload.Location = new Point(525, 160);
            this.lnkDownload.Name = "lnkDownload";
            this.lnkDownload.Size = new Size(78, 12);
            this.lnkDownload.TabIndex = 4;
            this.lnkDownload.TabStop = true;
            this.lnkDownload.Text = "Download App";
            //
            // lblDesc
            //
            this.lblDesc.Location = new Point(360, 75);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new Size(254, 73);
            this.lblDesc.TabIndex = 5;
            this.lblDesc.Text = "スマートフォンアプリOutlookCryptoSMSを起動してQRコードをスキャンしてパスワードを送信してください。";
            //
            // btnClose
            //
            this.btnClose.Location = new Point(373, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(220, 43);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormSendQRCode
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(630, 366);
            this.Controls.Add(this.pnlQR);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lnkDownload);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendQRCode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "パスワードSMS送信";
            this.Load += new EventHandler(this.FormSendQRCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
