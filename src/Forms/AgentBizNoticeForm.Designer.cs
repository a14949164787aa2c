namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentBizNoticeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnNoticeList = new System.Windows.Forms.Panel();
            this.dtpToDateNotice = new System.Windows.Forms.DateTimePicker();
            this.dtpFrDateNotice = new System.Windows.Forms.DateTimePicker();
            this.lblTotCountNotice = new System.Windows.Forms.Label();
            this.textBox2 = new TextBox();
            this.btnAlm = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSaveNotice = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cbmRecordCountPerPageNotice = new System.Windows.Forms.ComboBox();
            this.cboNotice = new System.Windows.Forms.ComboBox();
            this.ofNotice = new System.Windows.Forms.Label();
            this.lastNumNotice = new System.Windows.Forms.TextBox();
            this.frstNumNotice = new System.Windows.Forms.TextBox();
            this.btnNextNotice = new System.Windows.Forms.Button();
            this.btnLastNotice = new System.Windows.Forms.Button();
            this.btnBeforeNotice = new System.Windows.Forms.Button();
            this.btnNotice = new System.Windows.Forms.Button();
            this.btnFirstNotice = new System.Windows.Forms.Button();
            this.grdNotice = new System.Windows.Forms.DataGridView();
            this.READ_CHECK = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CRD_DT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FOM_REF_BIZ_TP_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INSUP_TP_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESS_PARA_DTL_TXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REQ_DATA_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHW_PARA_DTL_TXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnNoticeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnNoticeList
            // 
            this.pnNoticeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnNoticeList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnNoticeList.BackColor = System.Drawing.Color.White;
            this.pnNoticeList.Controls.Add(this.dtpToDateNotice);
            this.pnNoticeList.Controls.Add(this.dtpFrDateNotice);
            this.pnNoticeList.Controls.Add(this.lblTotCountNotice);
            this.pnNoticeList.Controls.Add(this.textBox2);
            this.pnNoticeList.Controls.Add(this.btnAlm);
            this.pnNoticeList.Controls.Add(this.label11);
            this.pnNoticeList.Controls.Add(this.label17);
            this.pnNoticeList.Controls.Add(this.btnSaveNotice);
            this.pnNoticeList.Controls.Add(this.label10);
            this.pnNoticeList.Controls.Add(this.cbmRecordCountPerPageNotice);
            this.pnNoticeList.Controls.Add(this.cboNotice);
            this.pnNoticeList.Controls.Add(this.ofNotice);
            this.pnNoticeList.Controls.Add(this.lastNumNotice);
            this.pnNoticeList.Controls.Add(this.frstNumNotice);
            this.pnNoticeList.Controls.Add(this.btnNextNotice);
            this.pnNoticeList.Controls.Add(this.btnLastNotice);
            this.pnNoticeList.Controls.Add(this.btnBeforeNotice);
            this.pnNoticeList.Controls.Add(this.btnNotice);
            this.pnNoticeList.Controls.Add(this.btnFirstNotice);
            this.pnNoticeList.Controls.Add(this.grdNotice);
            this.pnNoticeList.Location = new System.Drawing.Point(0, 0);
            this.pnNoticeList.Margin = new System.Windows.Forms.Padding(0);
            this.pnNoticeList.Name = "pnNoticeList";
            this.pnNoticeList.Size = new System.Drawing.Size(750, 450);
            this.pnNoticeList.TabIndex = 254;
            // 
            // dtpToDateNotice
            // 
            this.dtpToDateNotice.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDateNotice.Location = new System.Drawing.Point(160, 19);
            this.dtpToDateNotice.Name = "dtpToDateNotice";
            this.dtpToDateNotice.Size = new System.Drawing.Size(120, 21);
            this.dtpToDateNotice.TabIndex = 12;
            this.dtpToDateNotice.Value = new System.DateTime(2021, 11, 25, 0, 0, 0, 0);
            // 
            // dtpFrDateNotice
            // 
            this.dtpFrDateNotice.CustomFormat = "";
            this.dtpFrDateNotice.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrDateNotice.Location = new System.Drawing.Point(15, 19);
            this.dtpFrDateNotice.Name = "dtpFrDateNotice";
            this.dtpFrDateNotice.Size = new System.Drawing.Size(120, 21);
            this.dtpFrDateNotice.TabIndex = 10;
            this.dtpFrDateNotice.Value = new System.DateTime(2021, 11, 25, 0, 0, 0, 0);
            // 
            // lblTotCountNotice
            // 
            this.lblTotCountNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotCountNotice.AutoSize = true;
            this.lblTotCountNotice.Location = new System.Drawing.Point(255, 396);
            this.lblTotCountNotice.Name = "lblTotCountNotice";
            this.lblTotCountNotice.Size = new System.Drawing.Size(0, 12);
            this.lblTotCountNotice.TabIndex = 274;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BorderColor = System.Drawing.Color.Empty;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.ButtonImage = null;
            this.textBox2.ButtonSize = new System.Drawing.Size(75, 18813461);
            this.textBox2.Location = new System.Drawing.Point(515, 15);
            this.textBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox2.Multiline = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordCha = '\0';
            this.textBox2.ReadOnly = false;
            this.textBox2.Size = new System.Drawing.Size(114, 30);
            this.textBox2.TabIndex = 16;
            this.textBox2.WateMarkText = "";
            this.textBox2.WaterMarkColor = System.Drawing.SystemColors.ControlText;
            this.textBox2.WaterMarkFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.textBox2.TextBoxKeyDown += new TextBoxKeyDownDelegate(this.textBox2_TextBoxKeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // btnAlm
            // 
            this.btnAlm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAlm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnAlm.FlatAppearance.BorderSize = 0;
            this.btnAlm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlm.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAlm.ForeColor = System.Drawing.Color.White;
            this.btnAlm.Location = new System.Drawing.Point(15, 406);
            this.btnAlm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAlm.Name = "btnAlm";
            this.btnAlm.Size = new System.Drawing.Size(100, 30);
            this.btnAlm.TabIndex = 30;
            this.btnAlm.Text = "미연계내역 확인";
            this.btnAlm.UseVisualStyleBackColor = false;
            this.btnAlm.Click += new System.EventHandler(this.btnAlm_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(138, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 13);
            this.label11.TabIndex = 236;
            this.label11.Text = "~";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(475, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 17);
            this.label17.TabIndex = 277;
            this.label17.Text = "내용";
            // 
            // btnSaveNotice
            // 
            this.btnSaveNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnSaveNotice.FlatAppearance.BorderSize = 0;
            this.btnSaveNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveNotice.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveNotice.ForeColor = System.Drawing.Color.White;
            this.btnSaveNotice.Location = new System.Drawing.Point(635, 404);
            this.btnSaveNotice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveNotice.Name = "btnSaveNotice";
            this.btnSaveNotice.Size = new System.Drawing.Size(100, 30);
            this.btnSaveNotice.TabIndex = 38;
            this.btnSaveNotice.Text = "선택삭제";
            this.btnSaveNotice.UseVisualStyleBackColor = false;
            this.btnSaveNotice.Click += new System.EventHandler(this.btnDeleteNotice_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(285, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 17);
            this.label10.TabIndex = 242;
            this.label10.Text = "조회구분";
            // 
            // cbmRecordCountPerPageNotice
            // 
            this.cbmRecordCountPerPageNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbmRecordCountPerPageNotice.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.cbmRecordCountPerPageNotice.FormattingEnabled = true;
            this.cbmRecordCountPerPageNotice.Items.AddRange(new object[] {
            "100개씩보기",
            "200개씩보기",
            "500개씩보기",
            "1000개씩보기"});
            this.cbmRecordCountPerPageNotice.Location = new System.Drawing.Point(449, 410);
            this.cbmRecordCountPerPageNotice.Name = "cbmRecordCountPerPageNotice";
            this.cbmRecordCountPerPageNotice.Size = new System.Drawing.Size(120, 23);
            this.cbmRecordCountPerPageNotice.TabIndex = 37;
            this.cbmRecordCountPerPageNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // cboNotice
            // 
            this.cboNotice.FormattingEnabled = true;
            this.cboNotice.Items.AddRange(new object[] {
            "전체"});
            this.cboNotice.Location = new System.Drawing.Point(351, 19);
            this.cboNotice.Name = "cboNotice";
            this.cboNotice.Size = new System.Drawing.Size(121, 20);
            this.cboNotice.TabIndex = 14;
            this.cboNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // ofNotice
            // 
            this.ofNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ofNotice.AutoSize = true;
            this.ofNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.ofNotice.Location = new System.Drawing.Point(310, 415);
            this.ofNotice.Name = "ofNotice";
            this.ofNotice.Size = new System.Drawing.Size(15, 12);
            this.ofNotice.TabIndex = 272;
            this.ofNotice.Text = "of";
            // 
            // lastNumNotice
            // 
            this.lastNumNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lastNumNotice.Enabled = false;
            this.lastNumNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.lastNumNotice.Location = new System.Drawing.Point(331, 411);
            this.lastNumNotice.Name = "lastNumNotice";
            this.lastNumNotice.Size = new System.Drawing.Size(52, 21);
            this.lastNumNotice.TabIndex = 34;
            this.lastNumNotice.Text = "9999";
            this.lastNumNotice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frstNumNotice
            // 
            this.frstNumNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.frstNumNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.frstNumNotice.Location = new System.Drawing.Point(252, 411);
            this.frstNumNotice.Name = "frstNumNotice";
            this.frstNumNotice.Size = new System.Drawing.Size(52, 21);
            this.frstNumNotice.TabIndex = 33;
            this.frstNumNotice.Text = "1";
            this.frstNumNotice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.frstNumNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.noticeKeyDown);
            // 
            // btnNextNotice
            // 
            this.btnNextNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnNextNotice.Location = new System.Drawing.Point(389, 411);
            this.btnNextNotice.Name = "btnNextNotice";
            this.btnNextNotice.Size = new System.Drawing.Size(19, 20);
            this.btnNextNotice.TabIndex = 35;
            this.btnNextNotice.Text = ">";
            this.btnNextNotice.UseVisualStyleBackColor = true;
            this.btnNextNotice.Click += new System.EventHandler(this.btnNextNotice_Click);
            // 
            // btnLastNotice
            // 
            this.btnLastNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnLastNotice.Location = new System.Drawing.Point(414, 411);
            this.btnLastNotice.Name = "btnLastNotice";
            this.btnLastNotice.Size = new System.Drawing.Size(29, 20);
            this.btnLastNotice.TabIndex = 36;
            this.btnLastNotice.Text = ">>";
            this.btnLastNotice.UseVisualStyleBackColor = true;
            this.btnLastNotice.Click += new System.EventHandler(this.btnLastNotice_Click);
            // 
            // btnBeforeNotice
            // 
            this.btnBeforeNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBeforeNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnBeforeNotice.Location = new System.Drawing.Point(226, 411);
            this.btnBeforeNotice.Name = "btnBeforeNotice";
            this.btnBeforeNotice.Size = new System.Drawing.Size(20, 20);
            this.btnBeforeNotice.TabIndex = 32;
            this.btnBeforeNotice.Text = "<";
            this.btnBeforeNotice.UseVisualStyleBackColor = true;
            this.btnBeforeNotice.Click += new System.EventHandler(this.btnBeforeNotice_Click);
            // 
            // btnNotice
            // 
            this.btnNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNotice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnNotice.FlatAppearance.BorderSize = 0;
            this.btnNotice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotice.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNotice.ForeColor = System.Drawing.Color.White;
            this.btnNotice.Location = new System.Drawing.Point(635, 15);
            this.btnNotice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNotice.Name = "btnNotice";
            this.btnNotice.Size = new System.Drawing.Size(100, 30);
            this.btnNotice.TabIndex = 18;
            this.btnNotice.Text = "조  회";
            this.btnNotice.UseVisualStyleBackColor = false;
            this.btnNotice.Click += new System.EventHandler(this.btnNotice_Click);
            // 
            // btnFirstNotice
            // 
            this.btnFirstNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirstNotice.Font = new System.Drawing.Font("굴림", 9F);
            this.btnFirstNotice.Location = new System.Drawing.Point(190, 411);
            this.btnFirstNotice.Name = "btnFirstNotice";
            this.btnFirstNotice.Size = new System.Drawing.Size(30, 20);
            this.btnFirstNotice.TabIndex = 31;
            this.btnFirstNotice.Text = "<<";
            this.btnFirstNotice.UseVisualStyleBackColor = true;
            this.btnFirstNotice.Click += new System.EventHandler(this.btnFirstNotice_Click);
            // 
            // grdNotice
            // 
            this.grdNotice.AllowUserToAddRows = false;
            this.grdNotice.AllowUserToDeleteRows = false;
            this.grdNotice.AllowUserToResizeRows = false;
            this.grdNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdNotice.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.grdNotice.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.grdNotice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdNotice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdNotice.ColumnHeadersHeight = 36;
            this.grdNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.READ_CHECK,
            this.CRD_DT,
            this.FOM_REF_BIZ_TP_CD,
            this.INSUP_TP_CD,
            this.ESS_PARA_DTL_TXT,
            this.REQ_DATA_NO,
            this.SHW_PARA_DTL_TXT});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(240)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdNotice.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdNotice.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.grdNotice.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.grdNotice.Location = new System.Drawing.Point(15, 55);
            this.grdNotice.Margin = new System.Windows.Forms.Padding(0);
            this.grdNotice.Name = "grdNotice";
            this.grdNotice.RowHeadersVisible = false;
            this.grdNotice.RowTemplate.Height = 23;
            this.grdNotice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdNotice.ShowCellErrors = false;
            this.grdNotice.ShowCellToolTips = false;
            this.grdNotice.ShowEditingIcon = false;
            this.grdNotice.ShowRowErrors = false;
            this.grdNotice.Size = new System.Drawing.Size(720, 340);
            this.grdNotice.TabIndex = 20;
            this.grdNotice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellClick);
            this.grdNotice.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GrdNotice_CellMouseDoubleClick);
            this.grdNotice.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellMouseEnter);
            this.grdNotice.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdNotice_CellMouseLeave);
            this.grdNotice.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdNotice_CellPainting);
            // 
            // READ_CHECK
            // 
            this.READ_CHECK.DataPropertyName = "READ_CHECK";
            this.READ_CHECK.HeaderText = "확인";
            this.READ_CHECK.Name = "READ_CHECK";
            this.READ_CHECK.Width = 40;
            // 
            // CRD_DT
            // 
            this.CRD_DT.DataPropertyName = "CRD_DT";
            this.CRD_DT.HeaderText = "일자";
            this.CRD_DT.Name = "CRD_DT";
            this.CRD_DT.ReadOnly = true;
            this.CRD_DT.Width = 80;
            // 
            // FOM_REF_BIZ_TP_CD
            // 
            this.FOM_REF_BIZ_TP_CD.HeaderText = "업무구분코드";
            this.FOM_REF_BIZ_TP_CD.Name = "FOM_REF_BIZ_TP_CD";
            this.FOM_REF_BIZ_TP_CD.ReadOnly = true;
            // 
            // INSUP_TP_CD
            // 
            this.INSUP_TP_CD.DataPropertyName = "GUBUN";
            this.INSUP_TP_CD.HeaderText = "보험자구분코드";
            this.INSUP_TP_CD.Name = "INSUP_TP_CD";
            this.INSUP_TP_CD.ReadOnly = true;
            this.INSUP_TP_CD.Visible = false;
            // 
            // ESS_PARA_DTL_TXT
            // 
            this.ESS_PARA_DTL_TXT.DataPropertyName = "ESS_PARA_DTL_TXT";
            this.ESS_PARA_DTL_TXT.HeaderText = "제목";
            this.ESS_PARA_DTL_TXT.Name = "ESS_PARA_DTL_TXT";
            this.ESS_PARA_DTL_TXT.ReadOnly = true;
            this.ESS_PARA_DTL_TXT.Width = 160;
            // 
            // REQ_DATA_NO
            // 
            this.REQ_DATA_NO.DataPropertyName = "REQ_DATA_NO";
            this.REQ_DATA_NO.HeaderText = "REQ_DATA_NO";
            this.REQ_DATA_NO.Name = "REQ_DATA_NO";
            this.REQ_DATA_NO.ReadOnly = true;
            this.REQ_DATA_NO.Visible = false;
            this.REQ_DATA_NO.Width = 160;
            // 
            // SHW_PARA_DTL_TXT
            // 
            this.SHW_PARA_DTL_TXT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SHW_PARA_DTL_TXT.DataPropertyName = "SHW_PARA_DTL_TXT";
            this.SHW_PARA_DTL_TXT.HeaderText = "메시지";
            this.SHW_PARA_DTL_TXT.Name = "SHW_PARA_DTL_TXT";
            this.SHW_PARA_DTL_TXT.ReadOnly = true;
            // 
            // AgentBizNoticeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(750, 450);
            this.Controls.Add(this.pnNoticeList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsOpened = true;
            this.Name = "AgentBizNoticeForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.AgentBizNoticeForm_Load);
            this.pnNoticeList.ResumeLayout(false);
            this.pnNoticeList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNotice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnNoticeList;
        private TextBox textBox2;
        private System.Windows.Forms.Button btnAlm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSaveNotice;
        private System.Windows.Forms.Label lblTotCountNotice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbmRecordCountPerPageNotice;
        private System.Windows.Forms.ComboBox cboNotice;
        private System.Windows.Forms.Label ofNotice;
        private System.Windows.Forms.TextBox lastNumNotice;
        private System.Windows.Forms.TextBox frstNumNotice;
        private System.Windows.Forms.Button btnNextNotice;
        private System.Windows.Forms.Button btnLastNotice;
        private System.Windows.Forms.Button btnBeforeNotice;
        private System.Windows.Forms.Button btnNotice;
        private System.Windows.Forms.Button btnFirstNotice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView grdNotice;
        private System.Windows.Forms.DateTimePicker dtpToDateNotice;
        private System.Windows.Forms.DateTimePicker dtpFrDateNotice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn READ_CHECK;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRD_DT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FOM_REF_BIZ_TP_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn INSUP_TP_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn ESS_PARA_DTL_TXT;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATA_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHW_PARA_DTL_TXT;
    }
}
