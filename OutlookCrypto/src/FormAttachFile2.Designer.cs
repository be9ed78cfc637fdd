namespace OutlookCrypto
{
    internal partial class FormAttachFile2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAttachFile2));
            this.btnNextTo3 = new System.Windows.Forms.Button();
            this.panelFileDrag = new System.Windows.Forms.GroupBox();
            this.lstAttachFiles = new System.Windows.Forms.CheckedListBox();
            this.btnOpenDirDialog = new System.Windows.Forms.Button();
            this.btnDeleteFile = new System.Windows.Forms.Button();
            this.btnOpenFileDialog = new System.Windows.Forms.Button();
            this.lblSumFileSize = new System.Windows.Forms.Label();
            this.lblSumFileSizeTitle = new System.Windows.Forms.Label();
            this.lblDragMsg = new System.Windows.Forms.Label();
            this.cboDivFileSize = new System.Windows.Forms.ComboBox();
            this.panelAttachAction = new System.Windows.Forms.GroupBox();
            this.lblCloudNotDivide = new System.Windows.Forms.Label();
            this.lblStep2Caution = new System.Windows.Forms.Label();
            this.rbtnDivFileByBase64 = new System.Windows.Forms.RadioButton();
            this.cboCloud = new System.Windows.Forms.ComboBox();
            this.lblDivFileSize = new System.Windows.Forms.Label();
            this.rbtnUploadCloud = new System.Windows.Forms.RadioButton();
            this.rbtnDivFileByBinary = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnZipOnly = new System.Windows.Forms.Button();
            this.btnZipEncrypto = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnBackTo1 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlZip = new System.Windows.Forms.Panel();
            this.lstZipFile = new System.Windows.Forms.ListView();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.lblZipTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.txtText = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.picScriptFile = new System.Windows.Forms.PictureBox();
            this.btnBackTo2 = new System.Windows.Forms.Button();
            this.panelFileDrag.SuspendLayout();
            this.panelAttachAction.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlZip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScriptFile)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNextTo3
            // 
            this.btnNextTo3.Font = new System.Drawing.Font("MS UI Gothic", 10.2F);
            this.btnNextTo3.Location = new System.Drawing.Point(173, 388);
            this.btnNextTo3.Margin = new System.Windows.Forms.Padding(4);
            this.btnNextTo3.Name = "btnNextTo3";
            this.btnNextTo3.Size = new System.Drawing.Size(110, 34);
            this.btnNextTo3.TabIndex = 3;
            this.btnNextTo3.Text = "XXXXXXXX";
            this.btnNextTo3.UseVisualStyleBackColor = true;
            this.btnNextTo3.Click += new System.EventHandler(this.btnNextTo3_Click);
            // 
            // panelFileDrag
            // 
            this.panelFileDrag.AllowDrop = true;
            this.panelFileDrag.Controls.Add(this.lstAttachFiles);
            this.panelFileDrag.Controls.Add(this.btnOpenDirDialog);
            this.panelFileDrag.Controls.Add(this.btnDeleteFile);
            this.panelFileDrag.Controls.Add(this.btnOpenFileDialog);
            this.panelFileDrag.Controls.Add(this.lblSumFileSize);
            this.panelFileDrag.Controls.Add(this.lblSumFileSizeTitle);
            this.panelFileDrag.Controls.Add(this.lblDragMsg);
            this.panelFileDrag.Location = new System.Drawing.Point(11, 7);
            this.panelFileDrag.Name = "panelFileDrag";
            this.panelFileDrag.Size = new System.Drawing.Size(272, 350);
            this.panelFileDrag.TabIndex = 4;
            this.panelFileDrag.TabStop = false;
            this.panelFileDrag.Text = "XXXXXXX";
            this.panelFileDrag.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelFileDrag_DragDrop);
            this.panelFileDrag.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelFileDrag_DragEnter);
            // 
            // lstAttachFiles
            // 
            this.lstAttachFiles.CheckOnClick = true;
            this.lstAttachFiles.FormattingEnabled = true;
            this.lstAttachFiles.Location = new System.Drawing.Point(15, 114);
            this.lstAttachFiles.Name = "lstAttachFiles";
            this.lstAttachFiles.Size = new System.Drawing.Size(241, 174);
            this.lstAttachFiles.TabIndex = 13;
            // 
            // btnOpenDirDialog
            // 
            this.btnOpenDirDialog.Location = new System.Drawing.Point(144, 54);
            this.btnOpenDirDialog.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenDirDialog.Name = "btnOpenDirDialog";
            this.btnOpenDirDialog.Size = new System.Drawing.Size(112, 29);
            this.btnOpenDirDialog.TabIndex = 11;
            this.btnOpenDirDialog.Text = "XXXXXXXXX";
            this.btnOpenDirDialog.UseVisualStyleBackColor = true;
            this.btnOpenDirDialog.Click += new System.EventHandler(this.btnOpenDirDialog_Click);
            // 
            // btnDeleteFile
            // 
            this.btnDeleteFile.Location = new System.Drawing.Point(109, 304);
            this.btnDeleteFile.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteFile.Name = "btnDeleteFile";
            this.btnDeleteFile.Size = new System.Drawing.Size(147, 30);
            this.btnDeleteFile.TabIndex = 9;
            this.btnDeleteFile.Text = "XXXXXXXX";
            this.btnDeleteFile.UseVisualStyleBackColor = true;
            this.btnDeleteFile.Click += new System.EventHandler(this.btnDeleteFile_Click);
            // 
            // btnOpenFileDialog
            // 
            this.btnOpenFileDialog.Location = new System.Drawing.Point(16, 54);
            this.btnOpenFileDialog.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.Size = new System.Drawing.Size(112, 29);
            this.btnOpenFileDialog.TabIndex = 10;
            this.btnOpenFileDialog.Text = "XXXXXXXXX";
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenFileDialog.Click += new System.EventHandler(this.btnOpenFileDialog_Click);
            // 
            // lblSumFileSize
            // 
            this.lblSumFileSize.AutoSize = true;
            this.lblSumFileSize.Location = new System.Drawing.Point(162, 93);
            this.lblSumFileSize.Name = "lblSumFileSize";
            this.lblSumFileSize.Size = new System.Drawing.Size(26, 15);
            this.lblSumFileSize.TabIndex = 7;
            this.lblSumFileSize.Text = "0.0";
            // 
            // lblSumFileSizeTitle
            // 
            this.lblSumFileSizeTitle.AutoSize = true;
            this.lblSumFileSizeTitle.Location = new System.Drawing.Point(53, 93);
            this.lblSumFileSizeTitle.Name = "lblSumFileSizeTitle";
            this.lblSumFileSizeTitle.Size = new System.Drawing.Size(88, 15);
            this.lblSumFileSizeTitle.TabIndex = 6;
            this.lblSumFileSizeTitle.Text = "XXXXXXXXX";
            // 
            // lblDragMsg
            // 
            this.lblDragMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDragMsg.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDragMsg.ForeColor = System.Drawing.Color.LimeGreen;
            this.lblDragMsg.Location = new System.Drawing.Point(13, 15);
            this.lblDragMsg.Name = "lblDragMsg";
            this.lblDragMsg.Size = new System.Drawing.Size(243, 62);
            this.lblDragMsg.TabIndex = 7;
            this.lblDragMsg.Text = "XXXXXX";
            this.lblDragMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboDivFileSize
            // 
            this.cboDivFileSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDivFileSize.FormattingEnabled = true;
            this.cboDivFileSize.Items.AddRange(new object[] {
            "1MB",
            "2MB",
            "3MB",
            "5MB",
            "10MB",
            "20MB",
            "100MB",
            "500MB",
            "1GB",
            "5GB"});
            this.cboDivFileSize.Location = new System.Drawing.Point(17, 38);
            this.cboDivFileSize.Name = "cboDivFileSize";
            this.cboDivFileSize.Size = new System.Drawing.Size(79, 23);
            this.cboDivFileSize.TabIndex = 10;
            // 
            // panelAttachAction
            // 
            this.panelAttachAction.Controls.Add(this.lblCloudNotDivide);
            this.panelAttachAction.Controls.Add(this.lblStep2Caution);
            this.panelAttachAction.Controls.Add(this.rbtnDivFileByBase64);
            this.panelAttachAction.Controls.Add(this.cboCloud);
            this.panelAttachAction.Controls.Add(this.lblDivFileSize);
            this.panelAttachAction.Controls.Add(this.rbtnUploadCloud);
            this.panelAttachAction.Controls.Add(this.rbtnDivFileByBinary);
            this.panelAttachAction.Controls.Add(this.cboDivFileSize);
            this.panelAttachAction.Location = new System.Drawing.Point(11, 8);
            this.panelAttachAction.Name = "panelAttachAction";
            this.panelAttachAction.Size = new System.Drawing.Size(272, 345);
            this.panelAttachAction.TabIndex = 11;
            this.panelAttachAction.TabStop = false;
            this.panelAttachAction.Text = "XXXXXXXXX";
            // 
            // lblCloudNotDivide
            // 
            this.lblCloudNotDivide.AutoSize = true;
            this.lblCloudNotDivide.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblCloudNotDivide.Location = new System.Drawing.Point(52, 178);
            this.lblCloudNotDivide.Name = "lblCloudNotDivide";
            this.lblCloudNotDivide.Size = new System.Drawing.Size(169, 15);
            this.lblCloudNotDivide.TabIndex = 24;
            this.lblCloudNotDivide.Text = "XXXXXXXXXXXXXXXXXX";
            // 
            // lblStep2Caution
            // 
            this.lblStep2Caution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep2Caution.Font = new System.Drawing.Font("MS UI Gothic", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStep2Caution.Location = new System.Drawing.Point(6, 210);
            this.lblStep2Caution.Name = "lblStep2Caution";
            this.lblStep2Caution.Size = new System.Drawing.Size(260, 124);
            this.lblStep2Caution.TabIndex = 22;
            this.lblStep2Caution.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.lblStep2Caution.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rbtnDivFileByBase64
            // 
            this.rbtnDivFileByBase64.AutoSize = true;
            this.rbtnDivFileByBase64.Location = new System.Drawing.Point(25, 73);
            this.rbtnDivFileByBase64.Name = "rbtnDivFileByBase64";
            this.rbtnDivFileByBase64.Size = new System.Drawing.Size(172, 19);
            this.rbtnDivFileByBase64.TabIndex = 21;
            this.rbtnDivFileByBase64.Text = "XXXXXXXXXXXXXXXX";
            this.rbtnDivFileByBase64.UseVisualStyleBackColor = true;
            // 
            // cboCloud
            // 
            this.cboCloud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCloud.FormattingEnabled = true;
            this.cboCloud.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cboCloud.Location = new System.Drawing.Point(51, 151);
            this.cboCloud.Name = "cboCloud";
            this.cboCloud.Size = new System.Drawing.Size(164, 23);
            this.cboCloud.TabIndex = 20;
            // 
            // lblDivFileSize
            // 
            this.lblDivFileSize.AutoSize = true;
            this.lblDivFileSize.Location = new System.Drawing.Point(102, 42);
            this.lblDivFileSize.Name = "lblDivFileSize";
            this.lblDivFileSize.Size = new System.Drawing.Size(70, 15);
            this.lblDivFileSize.TabIndex = 19;
            this.lblDivFileSize.Text = "XXXXXXX";
            // 
            // rbtnUploadCloud
            // 
            this.rbtnUploadCloud.AutoSize = true;
            this.rbtnUploadCloud.Location = new System.Drawing.Point(25, 129);
            this.rbtnUploadCloud.Name = "rbtnUploadCloud";
            this.rbtnUploadCloud.Size = new System.Drawing.Size(235, 19);
            this.rbtnUploadCloud.TabIndex = 14;
            this.rbtnUploadCloud.Text = "XXXXXXXXXXXXXXXXXXXXXXX";
            this.rbtnUploadCloud.UseVisualStyleBackColor = true;
            // 
            // rbtnDivFileByBinary
            // 
            this.rbtnDivFileByBinary.AutoSize = true;
            this.rbtnDivFileByBinary.Checked = true;
            this.rbtnDivFileByBinary.Location = new System.Drawing.Point(25, 101);
            this.rbtnDivFileByBinary.Name = "rbtnDivFileByBinary";
            this.rbtnDivFileByBinary.Size = new System.Drawing.Size(172, 19);
            this.rbtnDivFileByBinary.TabIndex = 12;
            this.rbtnDivFileByBinary.TabStop = true;
            this.rbtnDivFileByBinary.Text = "XXXXXXXXXXXXXXXX";
            this.rbtnDivFileByBinary.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(5, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(305, 465);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnZipOnly);
            this.tabPage1.Controls.Add(this.btnZipEncrypto);
            this.tabPage1.Controls.Add(this.panelFileDrag);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(297, 436);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "XXXX";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnZipOnly
            // 
            this.btnZipOnly.Enabled = false;
            this.btnZipOnly.Font = new System.Drawing.Font("MS UI Gothic", 10.2F);
            this.btnZipOnly.Location = new System.Drawing.Point(11, 388);
            this.btnZipOnly.Name = "btnZipOnly";
            this.btnZipOnly.Size = new System.Drawing.Size(110, 34);
            this.btnZipOnly.TabIndex = 7;
            this.btnZipOnly.Text = "XXXXXXXXX";
            this.btnZipOnly.UseVisualStyleBackColor = true;
            this.btnZipOnly.Click += new System.EventHandler(this.btnZipOnly_Click);
            // 
            // btnZipEncrypto
            // 
            this.btnZipEncrypto.Enabled = false;
            this.btnZipEncrypto.Font = new System.Drawing.Font("MS UI Gothic", 10.2F);
            this.btnZipEncrypto.Location = new System.Drawing.Point(173, 388);
            this.btnZipEncrypto.Name = "btnZipEncrypto";
            this.btnZipEncrypto.Size = new System.Drawing.Size(110, 34);
            this.btnZipEncrypto.TabIndex = 5;
            this.btnZipEncrypto.Text = "XXXXXXXXX";
            this.btnZipEncrypto.UseVisualStyleBackColor = true;
            this.btnZipEncrypto.Click += new System.EventHandler(this.btnZipEncrypto_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnBackTo1);
            this.tabPage2.Controls.Add(this.panelAttachAction);
            this.tabPage2.Controls.Add(this.btnNextTo3);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(297, 436);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "XXXX";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnBackTo1
            // 
            this.btnBackTo1.Font = new System.Drawing.Font("MS UI Gothic", 10.2F);
            this.btnBackTo1.Location = new System.Drawing.Point(11, 388);
            this.btnBackTo1.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackTo1.Name = "btnBackTo1";
            this.btnBackTo1.Size = new System.Drawing.Size(110, 34);
            this.btnBackTo1.TabIndex = 12;
            this.btnBackTo1.Text = "XXXXXXXX";
            this.btnBackTo1.UseVisualStyleBackColor = true;
            this.btnBackTo1.Click += new System.EventHandler(this.btnBackTo1_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnlZip);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Controls.Add(this.btnBackTo2);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(297, 436);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "XXXX";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnlZip
            // 
            this.pnlZip.Controls.Add(this.lstZipFile);
            this.pnlZip.Controls.Add(this.lblZipTitle);
            this.pnlZip.Location = new System.Drawing.Point(11, 7);
            this.pnlZip.Name = "pnlZip";
            this.pnlZip.Size = new System.Drawing.Size(272, 127);
            this.pnlZip.TabIndex = 29;
            // 
            // lstZipFile
            // 
            this.lstZipFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLine,
            this.colFileName});
            this.lstZipFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstZipFile.FullRowSelect = true;
            this.lstZipFile.Location = new System.Drawing.Point(3, 23);
            this.lstZipFile.MultiSelect = false;
            this.lstZipFile.Name = "lstZipFile";
            this.lstZipFile.Size = new System.Drawing.Size(266, 99);
            this.lstZipFile.TabIndex = 24;
            this.lstZipFile.UseCompatibleStateImageBehavior = false;
            this.lstZipFile.View = System.Windows.Forms.View.Details;
            this.lstZipFile.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstZipFile_ItemDrag);
            // 
            // colLine
            // 
            this.colLine.Text = "No";
            this.colLine.Width = 30;
            // 
            // colFileName
            // 
            this.colFileName.Text = "Name";
            this.colFileName.Width = 190;
            // 
            // lblZipTitle
            // 
            this.lblZipTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZipTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZipTitle.Location = new System.Drawing.Point(8, 4);
            this.lblZipTitle.Name = "lblZipTitle";
            this.lblZipTitle.Size = new System.Drawing.Size(257, 16);
            this.lblZipTitle.TabIndex = 22;
            this.lblZipTitle.Text = "XXXXXXXXXXXXXXXXX";
            this.lblZipTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.txtText);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(11, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 241);
            this.panel1.TabIndex = 28;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(189, 106);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(55, 23);
            this.btnCopy.TabIndex = 29;
            this.btnCopy.Text = "COPY";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtText
            // 
            this.txtText.AcceptsReturn = true;
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Location = new System.Drawing.Point(0, 101);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtText.Size = new System.Drawing.Size(272, 140);
            this.txtText.TabIndex = 27;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPassword);
            this.panel2.Controls.Add(this.picScriptFile);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(272, 101);
            this.panel2.TabIndex = 28;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPassword.Location = new System.Drawing.Point(6, 7);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(189, 77);
            this.lblPassword.TabIndex = 24;
            this.lblPassword.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picScriptFile
            // 
            this.picScriptFile.Location = new System.Drawing.Point(201, 15);
            this.picScriptFile.Name = "picScriptFile";
            this.picScriptFile.Size = new System.Drawing.Size(64, 64);
            this.picScriptFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picScriptFile.TabIndex = 21;
            this.picScriptFile.TabStop = false;
            this.picScriptFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picScript_MouseDown);
            // 
            // btnBackTo2
            // 
            this.btnBackTo2.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBackTo2.Location = new System.Drawing.Point(11, 388);
            this.btnBackTo2.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackTo2.Name = "btnBackTo2";
            this.btnBackTo2.Size = new System.Drawing.Size(110, 34);
            this.btnBackTo2.TabIndex = 19;
            this.btnBackTo2.Text = "XXXXXXXX";
            this.btnBackTo2.UseVisualStyleBackColor = true;
            this.btnBackTo2.Click += new System.EventHandler(this.btnBackTo2_Click);
            // 
            // FormAttachFile2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(317, 489);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormAttachFile2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XXXXXXXXXX";
            this.panelFileDrag.ResumeLayout(false);
            this.panelFileDrag.PerformLayout();
            this.panelAttachAction.ResumeLayout(false);
            this.panelAttachAction.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.pnlZip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScriptFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnNextTo3;
        private System.Windows.Forms.GroupBox panelFileDrag;
        private System.Windows.Forms.Label lblSumFileSizeTitle;
        private System.Windows.Forms.Label lblSumFileSize;
        private System.Windows.Forms.Button btnOpenFileDialog;
        private System.Windows.Forms.Label lblDragMsg;
        private System.Windows.Forms.Button btnDeleteFile;
        private System.Windows.Forms.ComboBox cboDivFileSize;
        private System.Windows.Forms.GroupBox panelAttachAction;
        private System.Windows.Forms.RadioButton rbtnUploadCloud;
        private System.Windows.Forms.RadioButton rbtnDivFileByBinary;
        private System.Windows.Forms.Button btnOpenDirDialog;
        private System.Windows.Forms.Label lblDivFileSize;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnZipEncrypto;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnBackTo1;
        private System.Windows.Forms.Button btnBackTo2;
        private System.Windows.Forms.ComboBox cboCloud;
        private System.Windows.Forms.CheckedListBox lstAttachFiles;
        private System.Windows.Forms.Label lblStep2Caution;
        private System.Windows.Forms.RadioButton rbtnDivFileByBase64;
        private System.Windows.Forms.Button btnZipOnly;
        private System.Windows.Forms.Label lblZipTitle;
        private System.Windows.Forms.PictureBox picScriptFile;
        private System.Windows.Forms.ListView lstZipFile;
        private System.Windows.Forms.ColumnHeader colLine;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel pnlZip;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblCloudNotDivide;
    }
}
