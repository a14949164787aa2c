namespace Elmetro.Di.Agent.Forms
{
    partial class AgentFileUploadForm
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnFileUpload = new System.Windows.Forms.Panel();
            this.dtpToDateFileUpload = new System.Windows.Forms.DateTimePicker();
            this.dtpFrDateFileUpload = new System.Windows.Forms.DateTimePicker();
            this.btnOpenFileUpload = new System.Windows.Forms.Button();
            this.btnSaveFileUpload = new System.Windows.Forms.Button();
            this.lblTotCountFileUpload = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbmRecordCountPerPageFileUpload = new System.Windows.Forms.ComboBox();
            this.cboFileUpload = new System.Windows.Forms.ComboBox();
            this.ofFileUpload = new System.Windows.Forms.Label();
            this.lastNumFileUpload = new System.Windows.Forms.TextBox();
            this.frstNumFileUpload = new System.Windows.Forms.TextBox();
            this.btnNextFileUpload = new System.Windows.Forms.Button();
            this.btnLastFileUpload = new System.Windows.Forms.Button();
            this.btnBeforeFileUpload = new System.Windows.Forms.Button();
            this.btnFileUpload = new System.Windows.Forms.Button();
            this.btnFirstFileUpload = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.grdFileUpload = new System.Windows.Forms.DataGridView();
            this.FU_CHK = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FU_CRD_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_STAT_TY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_BIZ_TY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_REQ_TY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_REQ_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_RLY_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_IMG_TY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_TRY_CNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_CRD_DT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_GRP_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_STAT_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_YKIHO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_REQ_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_TY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_SZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_PATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_CASH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_SET_CNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_IMG_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_BIZ_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_FILE_SVR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_TOKEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_DOC_CD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_DOC_TY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FU_IMG_TXT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnFileUpload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFileUpload)).BeginInit();
            this.SuspendLayout();
            // 
            // pnFileUpload
            // 
            this.pnFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnFileUpload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnFileUpload.BackColor = System.Drawing.Color.White;
            this.pnFileUpload.Controls.Add(this.dtpToDateFileUpload);
            this.pnFileUpload.Controls.Add(this.dtpFrDateFileUpload);
            this.pnFileUpload.Controls.Add(this.btnOpenFileUpload);
            this.pnFileUpload.Controls.Add(this.btnSaveFileUpload);
            this.pnFileUpload.Controls.Add(this.lblTotCountFileUpload);
            this.pnFileUpload.Controls.Add(this.label7);
            this.pnFileUpload.Controls.Add(this.cbmRecordCountPerPageFileUpload);
            this.pnFileUpload.Controls.Add(this.cboFileUpload);
            this.pnFileUpload.Controls.Add(this.ofFileUpload);
            this.pnFileUpload.Controls.Add(this.lastNumFileUpload);
            this.pnFileUpload.Controls.Add(this.frstNumFileUpload);
            this.pnFileUpload.Controls.Add(this.btnNextFileUpload);
            this.pnFileUpload.Controls.Add(this.btnLastFileUpload);
            this.pnFileUpload.Controls.Add(this.btnBeforeFileUpload);
            this.pnFileUpload.Controls.Add(this.btnFileUpload);
            this.pnFileUpload.Controls.Add(this.btnFirstFileUpload);
            this.pnFileUpload.Controls.Add(this.label9);
            this.pnFileUpload.Controls.Add(this.grdFileUpload);
            this.pnFileUpload.Location = new System.Drawing.Point(0, 0);
            this.pnFileUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnFileUpload.Name = "pnFileUpload";
            this.pnFileUpload.Size = new System.Drawing.Size(750, 450);
            this.pnFileUpload.TabIndex = 0;
            // 
            // dtpToDateFileUpload
            // 
            this.dtpToDateFileUpload.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDateFileUpload.Location = new System.Drawing.Point(160, 19);
            this.dtpToDateFileUpload.Name = "dtpToDateFileUpload";
            this.dtpToDateFileUpload.Size = new System.Drawing.Size(120, 21);
            this.dtpToDateFileUpload.TabIndex = 2;
            this.dtpToDateFileUpload.Value = new System.DateTime(2021, 11, 25, 0, 0, 0, 0);
            // 
            // dtpFrDateFileUpload
            // 
            this.dtpFrDateFileUpload.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrDateFileUpload.Location = new System.Drawing.Point(15, 19);
            this.dtpFrDateFileUpload.Name = "dtpFrDateFileUpload";
            this.dtpFrDateFileUpload.Size = new System.Drawing.Size(120, 21);
            this.dtpFrDateFileUpload.TabIndex = 0;
            this.dtpFrDateFileUpload.Value = new System.DateTime(2021, 11, 25, 0, 0, 0, 0);
            // 
            // btnOpenFileUpload
            // 
            this.btnOpenFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenFileUpload.BackColor = System.Drawing.Color.DarkRed;
            this.btnOpenFileUpload.FlatAppearance.BorderSize = 0;
            this.btnOpenFileUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFileUpload.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOpenFileUpload.ForeColor = System.Drawing.Color.White;
            this.btnOpenFileUpload.Location = new System.Drawing.Point(15, 406);
            this.btnOpenFileUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenFileUpload.Name = "btnOpenFileUpload";
            this.btnOpenFileUpload.Size = new System.Drawing.Size(100, 30);
            this.btnOpenFileUpload.TabIndex = 7;
            this.btnOpenFileUpload.Text = "파일전송업로더";
            this.btnOpenFileUpload.UseVisualStyleBackColor = false;
            this.btnOpenFileUpload.Click += new System.EventHandler(this.btnOpenFileUpload_Click);
            // 
            // btnSaveFileUpload
            // 
            this.btnSaveFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFileUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnSaveFileUpload.FlatAppearance.BorderSize = 0;
            this.btnSaveFileUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveFileUpload.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveFileUpload.ForeColor = System.Drawing.Color.White;
            this.btnSaveFileUpload.Location = new System.Drawing.Point(635, 405);
            this.btnSaveFileUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveFileUpload.Name = "btnSaveFileUpload";
            this.btnSaveFileUpload.Size = new System.Drawing.Size(100, 30);
            this.btnSaveFileUpload.TabIndex = 0;
            this.btnSaveFileUpload.Text = "선택삭제";
            this.btnSaveFileUpload.UseVisualStyleBackColor = false;
            this.btnSaveFileUpload.Click += new System.EventHandler(this.btnDeleteFileUpload_Click);
            // 
            // lblTotCountFileUpload
            // 
            this.lblTotCountFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotCountFileUpload.AutoSize = true;
            this.lblTotCountFileUpload.Location = new System.Drawing.Point(255, 396);
            this.lblTotCountFileUpload.Name = "lblTotCountFileUpload";
            this.lblTotCountFileUpload.Size = new System.Drawing.Size(11, 12);
            this.lblTotCountFileUpload.TabIndex = 1;
            this.lblTotCountFileUpload.Text = "1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(285, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "조회구분";
            // 
            // cbmRecordCountPerPageFileUpload
            // 
            this.cbmRecordCountPerPageFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbmRecordCountPerPageFileUpload.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.cbmRecordCountPerPageFileUpload.FormattingEnabled = true;
            this.cbmRecordCountPerPageFileUpload.Items.AddRange(new object[] {
            "100개씩보기",
            "200개씩보기",
            "500개씩보기",
            "1000개씩보기"});
            this.cbmRecordCountPerPageFileUpload.Location = new System.Drawing.Point(449, 410);
            this.cbmRecordCountPerPageFileUpload.Name = "cbmRecordCountPerPageFileUpload";
            this.cbmRecordCountPerPageFileUpload.Size = new System.Drawing.Size(120, 23);
            this.cbmRecordCountPerPageFileUpload.TabIndex = 17;
            // 
            // cboFileUpload
            // 
            this.cboFileUpload.FormattingEnabled = true;
            this.cboFileUpload.Items.AddRange(new object[] {
            "전체",
            "대기중",
            "복사됨",
            "예약됨",
            "전송중",
            "실패",
            "성공"});
            this.cboFileUpload.Location = new System.Drawing.Point(351, 19);
            this.cboFileUpload.Name = "cboFileUpload";
            this.cboFileUpload.Size = new System.Drawing.Size(121, 20);
            this.cboFileUpload.TabIndex = 4;
            // 
            // ofFileUpload
            // 
            this.ofFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ofFileUpload.AutoSize = true;
            this.ofFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.ofFileUpload.Location = new System.Drawing.Point(310, 415);
            this.ofFileUpload.Name = "ofFileUpload";
            this.ofFileUpload.Size = new System.Drawing.Size(15, 12);
            this.ofFileUpload.TabIndex = 13;
            this.ofFileUpload.Text = "of";
            // 
            // lastNumFileUpload
            // 
            this.lastNumFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lastNumFileUpload.Enabled = false;
            this.lastNumFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.lastNumFileUpload.Location = new System.Drawing.Point(331, 411);
            this.lastNumFileUpload.Name = "lastNumFileUpload";
            this.lastNumFileUpload.Size = new System.Drawing.Size(52, 21);
            this.lastNumFileUpload.TabIndex = 14;
            this.lastNumFileUpload.Text = "9999";
            this.lastNumFileUpload.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frstNumFileUpload
            // 
            this.frstNumFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.frstNumFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.frstNumFileUpload.Location = new System.Drawing.Point(252, 411);
            this.frstNumFileUpload.Name = "frstNumFileUpload";
            this.frstNumFileUpload.Size = new System.Drawing.Size(52, 21);
            this.frstNumFileUpload.TabIndex = 12;
            this.frstNumFileUpload.Text = "1";
            this.frstNumFileUpload.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNextFileUpload
            // 
            this.btnNextFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.btnNextFileUpload.Location = new System.Drawing.Point(389, 411);
            this.btnNextFileUpload.Name = "btnNextFileUpload";
            this.btnNextFileUpload.Size = new System.Drawing.Size(19, 20);
            this.btnNextFileUpload.TabIndex = 15;
            this.btnNextFileUpload.Text = ">";
            this.btnNextFileUpload.UseVisualStyleBackColor = true;
            this.btnNextFileUpload.Click += new System.EventHandler(this.btnNextFileUpload_Click);
            // 
            // btnLastFileUpload
            // 
            this.btnLastFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.btnLastFileUpload.Location = new System.Drawing.Point(414, 411);
            this.btnLastFileUpload.Name = "btnLastFileUpload";
            this.btnLastFileUpload.Size = new System.Drawing.Size(29, 20);
            this.btnLastFileUpload.TabIndex = 16;
            this.btnLastFileUpload.Text = ">>";
            this.btnLastFileUpload.UseVisualStyleBackColor = true;
            this.btnLastFileUpload.Click += new System.EventHandler(this.btnLastFileUpload_Click);
            // 
            // btnBeforeFileUpload
            // 
            this.btnBeforeFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBeforeFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.btnBeforeFileUpload.Location = new System.Drawing.Point(226, 411);
            this.btnBeforeFileUpload.Name = "btnBeforeFileUpload";
            this.btnBeforeFileUpload.Size = new System.Drawing.Size(20, 20);
            this.btnBeforeFileUpload.TabIndex = 11;
            this.btnBeforeFileUpload.Text = "<";
            this.btnBeforeFileUpload.UseVisualStyleBackColor = true;
            this.btnBeforeFileUpload.Click += new System.EventHandler(this.btnBeforeFileUpload_Click);
            // 
            // btnFileUpload
            // 
            this.btnFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnFileUpload.FlatAppearance.BorderSize = 0;
            this.btnFileUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileUpload.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFileUpload.ForeColor = System.Drawing.Color.White;
            this.btnFileUpload.Location = new System.Drawing.Point(635, 15);
            this.btnFileUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFileUpload.Name = "btnFileUpload";
            this.btnFileUpload.Size = new System.Drawing.Size(100, 30);
            this.btnFileUpload.TabIndex = 5;
            this.btnFileUpload.Text = "조  회";
            this.btnFileUpload.UseVisualStyleBackColor = false;
            this.btnFileUpload.Click += new System.EventHandler(this.btnFileUpload_Click);
            // 
            // btnFirstFileUpload
            // 
            this.btnFirstFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirstFileUpload.Font = new System.Drawing.Font("굴림", 9F);
            this.btnFirstFileUpload.Location = new System.Drawing.Point(190, 411);
            this.btnFirstFileUpload.Name = "btnFirstFileUpload";
            this.btnFirstFileUpload.Size = new System.Drawing.Size(30, 20);
            this.btnFirstFileUpload.TabIndex = 10;
            this.btnFirstFileUpload.Text = "<<";
            this.btnFirstFileUpload.UseVisualStyleBackColor = true;
            this.btnFirstFileUpload.Click += new System.EventHandler(this.btnFirstFileUpload_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new System.Drawing.Point(138, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "~";
            // 
            // grdFileUpload
            // 
            this.grdFileUpload.AllowUserToAddRows = false;
            this.grdFileUpload.AllowUserToDeleteRows = false;
            this.grdFileUpload.AllowUserToResizeRows = false;
            this.grdFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdFileUpload.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.grdFileUpload.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.grdFileUpload.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFileUpload.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdFileUpload.ColumnHeadersHeight = 36;
            this.grdFileUpload.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdFileUpload.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FU_CHK,
            this.FU_CRD_NO,
            this.FU_STAT_TY,
            this.FU_BIZ_TY,
            this.FU_REQ_TY,
            this.FU_REQ_NO,
            this.FU_RLY_NO,
            this.FU_IMG_TY,
            this.FU_FILE_NAME,
            this.FU_TRY_CNT,
            this.FU_CRD_DT,
            this.FU_GRP_NO,
            this.FU_STAT_CD,
            this.FU_YKIHO,
            this.FU_REQ_CD,
            this.FU_FILE_CD,
            this.FU_FILE_TY,
            this.FU_FILE_SZ,
            this.FU_FILE_PATH,
            this.FU_FILE_CASH,
            this.FU_FILE_SET_CNT,
            this.FU_IMG_CD,
            this.FU_BIZ_CD,
            this.FU_FILE_SVR,
            this.FU_TOKEN,
            this.FU_DOC_CD,
            this.FU_DOC_TY,
            this.FU_IMG_TXT});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(240)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFileUpload.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdFileUpload.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.grdFileUpload.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.grdFileUpload.Location = new System.Drawing.Point(15, 55);
            this.grdFileUpload.Margin = new System.Windows.Forms.Padding(0);
            this.grdFileUpload.Name = "grdFileUpload";
            this.grdFileUpload.RowHeadersVisible = false;
            this.grdFileUpload.RowTemplate.Height = 30;
            this.grdFileUpload.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFileUpload.ShowCellErrors = false;
            this.grdFileUpload.ShowCellToolTips = false;
            this.grdFileUpload.ShowEditingIcon = false;
            this.grdFileUpload.ShowRowErrors = false;
            this.grdFileUpload.Size = new System.Drawing.Size(720, 340);
            this.grdFileUpload.TabIndex = 6;
            this.grdFileUpload.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdFileUpload_CellPainting);
            // 
            // FU_CHK
            // 
            this.FU_CHK.HeaderText = "CHK";
            this.FU_CHK.Name = "FU_CHK";
            this.FU_CHK.Width = 40;
            // 
            // FU_CRD_NO
            // 
            this.FU_CRD_NO.DataPropertyName = "CRD_NO";
            this.FU_CRD_NO.HeaderText = "파일KEY";
            this.FU_CRD_NO.Name = "FU_CRD_NO";
            this.FU_CRD_NO.ReadOnly = true;
            this.FU_CRD_NO.Width = 150;
            // 
            // FU_STAT_TY
            // 
            this.FU_STAT_TY.DataPropertyName = "STAT_TY";
            this.FU_STAT_TY.HeaderText = "전송상태";
            this.FU_STAT_TY.Name = "FU_STAT_TY";
            this.FU_STAT_TY.ReadOnly = true;
            this.FU_STAT_TY.Width = 70;
            // 
            // FU_BIZ_TY
            // 
            this.FU_BIZ_TY.DataPropertyName = "BIZ_TY";
            this.FU_BIZ_TY.HeaderText = "업무구분";
            this.FU_BIZ_TY.Name = "FU_BIZ_TY";
            this.FU_BIZ_TY.ReadOnly = true;
            this.FU_BIZ_TY.Width = 70;
            // 
            // FU_REQ_TY
            // 
            this.FU_REQ_TY.DataPropertyName = "REQ_TY";
            this.FU_REQ_TY.HeaderText = "세부업무구분";
            this.FU_REQ_TY.Name = "FU_REQ_TY";
            this.FU_REQ_TY.ReadOnly = true;
            this.FU_REQ_TY.Width = 90;
            // 
            // FU_REQ_NO
            // 
            this.FU_REQ_NO.DataPropertyName = "REQ_NO";
            this.FU_REQ_NO.HeaderText = "서식번호";
            this.FU_REQ_NO.Name = "FU_REQ_NO";
            this.FU_REQ_NO.ReadOnly = true;
            this.FU_REQ_NO.Width = 150;
            // 
            // FU_RLY_NO
            // 
            this.FU_RLY_NO.DataPropertyName = "RLY_NO";
            this.FU_RLY_NO.HeaderText = "중계번호";
            this.FU_RLY_NO.Name = "FU_RLY_NO";
            this.FU_RLY_NO.ReadOnly = true;
            this.FU_RLY_NO.Width = 70;
            // 
            // FU_IMG_TY
            // 
            this.FU_IMG_TY.DataPropertyName = "IMG_TY";
            this.FU_IMG_TY.HeaderText = "영상종류";
            this.FU_IMG_TY.Name = "FU_IMG_TY";
            this.FU_IMG_TY.ReadOnly = true;
            this.FU_IMG_TY.Width = 120;
            // 
            // FU_FILE_NAME
            // 
            this.FU_FILE_NAME.DataPropertyName = "FILE_NAME";
            this.FU_FILE_NAME.HeaderText = "파일명";
            this.FU_FILE_NAME.Name = "FU_FILE_NAME";
            this.FU_FILE_NAME.ReadOnly = true;
            this.FU_FILE_NAME.Width = 200;
            // 
            // FU_TRY_CNT
            // 
            this.FU_TRY_CNT.DataPropertyName = "TRY_CNT";
            this.FU_TRY_CNT.HeaderText = "재시도횟수";
            this.FU_TRY_CNT.Name = "FU_TRY_CNT";
            this.FU_TRY_CNT.ReadOnly = true;
            this.FU_TRY_CNT.Width = 60;
            // 
            // FU_CRD_DT
            // 
            this.FU_CRD_DT.DataPropertyName = "CRD_DT";
            this.FU_CRD_DT.HeaderText = "등록일시";
            this.FU_CRD_DT.Name = "FU_CRD_DT";
            this.FU_CRD_DT.ReadOnly = true;
            this.FU_CRD_DT.Width = 150;
            // 
            // FU_GRP_NO
            // 
            this.FU_GRP_NO.DataPropertyName = "GRP_NO";
            this.FU_GRP_NO.HeaderText = "그룹번호";
            this.FU_GRP_NO.Name = "FU_GRP_NO";
            this.FU_GRP_NO.ReadOnly = true;
            // 
            // FU_STAT_CD
            // 
            this.FU_STAT_CD.DataPropertyName = "STAT_CD";
            this.FU_STAT_CD.HeaderText = "상태코드";
            this.FU_STAT_CD.Name = "FU_STAT_CD";
            this.FU_STAT_CD.ReadOnly = true;
            // 
            // FU_YKIHO
            // 
            this.FU_YKIHO.DataPropertyName = "YKIHO";
            this.FU_YKIHO.HeaderText = "요양기관기호";
            this.FU_YKIHO.Name = "FU_YKIHO";
            this.FU_YKIHO.ReadOnly = true;
            // 
            // FU_REQ_CD
            // 
            this.FU_REQ_CD.DataPropertyName = "REQ_CD";
            this.FU_REQ_CD.HeaderText = "업무코드";
            this.FU_REQ_CD.Name = "FU_REQ_CD";
            this.FU_REQ_CD.ReadOnly = true;
            // 
            // FU_FILE_CD
            // 
            this.FU_FILE_CD.DataPropertyName = "FILE_CD";
            this.FU_FILE_CD.HeaderText = "파일코드";
            this.FU_FILE_CD.Name = "FU_FILE_CD";
            this.FU_FILE_CD.ReadOnly = true;
            // 
            // FU_FILE_TY
            // 
            this.FU_FILE_TY.DataPropertyName = "FILE_TY";
            this.FU_FILE_TY.HeaderText = "파일종류";
            this.FU_FILE_TY.Name = "FU_FILE_TY";
            this.FU_FILE_TY.ReadOnly = true;
            // 
            // FU_FILE_SZ
            // 
            this.FU_FILE_SZ.DataPropertyName = "FILE_SZ";
            this.FU_FILE_SZ.HeaderText = "파일크기";
            this.FU_FILE_SZ.Name = "FU_FILE_SZ";
            this.FU_FILE_SZ.ReadOnly = true;
            // 
            // FU_FILE_PATH
            // 
            this.FU_FILE_PATH.DataPropertyName = "FILE_PATH";
            this.FU_FILE_PATH.HeaderText = "파일경로";
            this.FU_FILE_PATH.Name = "FU_FILE_PATH";
            this.FU_FILE_PATH.ReadOnly = true;
            // 
            // FU_FILE_CASH
            // 
            this.FU_FILE_CASH.DataPropertyName = "FILE_CASH";
            this.FU_FILE_CASH.HeaderText = "임시경로";
            this.FU_FILE_CASH.Name = "FU_FILE_CASH";
            this.FU_FILE_CASH.ReadOnly = true;
            // 
            // FU_FILE_SET_CNT
            // 
            this.FU_FILE_SET_CNT.DataPropertyName = "FILE_SET_CNT";
            this.FU_FILE_SET_CNT.HeaderText = "연관파일수";
            this.FU_FILE_SET_CNT.Name = "FU_FILE_SET_CNT";
            this.FU_FILE_SET_CNT.ReadOnly = true;
            // 
            // FU_IMG_CD
            // 
            this.FU_IMG_CD.DataPropertyName = "IMG_CD";
            this.FU_IMG_CD.HeaderText = "영상코드";
            this.FU_IMG_CD.Name = "FU_IMG_CD";
            this.FU_IMG_CD.ReadOnly = true;
            // 
            // FU_BIZ_CD
            // 
            this.FU_BIZ_CD.DataPropertyName = "BIZ_CD";
            this.FU_BIZ_CD.HeaderText = "업무구분코드";
            this.FU_BIZ_CD.Name = "FU_BIZ_CD";
            this.FU_BIZ_CD.ReadOnly = true;
            // 
            // FU_FILE_SVR
            // 
            this.FU_FILE_SVR.DataPropertyName = "FILE_SVR";
            this.FU_FILE_SVR.HeaderText = "서버경로";
            this.FU_FILE_SVR.Name = "FU_FILE_SVR";
            this.FU_FILE_SVR.ReadOnly = true;
            // 
            // FU_TOKEN
            // 
            this.FU_TOKEN.DataPropertyName = "TOKEN";
            this.FU_TOKEN.HeaderText = "토큰";
            this.FU_TOKEN.Name = "FU_TOKEN";
            this.FU_TOKEN.ReadOnly = true;
            // 
            // FU_DOC_CD
            // 
            this.FU_DOC_CD.DataPropertyName = "DOC_CD";
            this.FU_DOC_CD.HeaderText = "문서코드";
            this.FU_DOC_CD.Name = "FU_DOC_CD";
            this.FU_DOC_CD.ReadOnly = true;
            // 
            // FU_DOC_TY
            // 
            this.FU_DOC_TY.DataPropertyName = "DOC_TY";
            this.FU_DOC_TY.HeaderText = "문서종류";
            this.FU_DOC_TY.Name = "FU_DOC_TY";
            this.FU_DOC_TY.ReadOnly = true;
            // 
            // FU_IMG_TXT
            // 
            this.FU_IMG_TXT.DataPropertyName = "IMG_TXT";
            this.FU_IMG_TXT.HeaderText = "영상설명";
            this.FU_IMG_TXT.Name = "FU_IMG_TXT";
            this.FU_IMG_TXT.ReadOnly = true;
            // 
            // AgentFileUploadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(750, 450);
            this.Controls.Add(this.pnFileUpload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsOpened = true;
            this.Name = "AgentFileUploadForm";
            this.Text = "AgentFileUploadForm";
            this.Load += new System.EventHandler(this.AgentFileUploadForm_Load);
            this.pnFileUpload.ResumeLayout(false);
            this.pnFileUpload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFileUpload)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnFileUpload;
        private System.Windows.Forms.Button btnOpenFileUpload;
        private System.Windows.Forms.Button btnSaveFileUpload;
        private System.Windows.Forms.Label lblTotCountFileUpload;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbmRecordCountPerPageFileUpload;
        private System.Windows.Forms.ComboBox cboFileUpload;
        private System.Windows.Forms.Label ofFileUpload;
        private System.Windows.Forms.TextBox lastNumFileUpload;
        private System.Windows.Forms.TextBox frstNumFileUpload;
        private System.Windows.Forms.Button btnNextFileUpload;
        private System.Windows.Forms.Button btnLastFileUpload;
        private System.Windows.Forms.Button btnBeforeFileUpload;
        private System.Windows.Forms.Button btnFileUpload;
        private System.Windows.Forms.Button btnFirstFileUpload;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView grdFileUpload;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FU_CHK;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_CRD_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_STAT_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_BIZ_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_REQ_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_REQ_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_RLY_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_IMG_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_TRY_CNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_CRD_DT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_GRP_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_STAT_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_YKIHO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_REQ_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_SZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_PATH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_CASH;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_SET_CNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_IMG_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_BIZ_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_FILE_SVR;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_TOKEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_DOC_CD;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_DOC_TY;
        private System.Windows.Forms.DataGridViewTextBoxColumn FU_IMG_TXT;
        private System.Windows.Forms.DateTimePicker dtpToDateFileUpload;
        private System.Windows.Forms.DateTimePicker dtpFrDateFileUpload;
    }
}
