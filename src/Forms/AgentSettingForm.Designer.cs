namespace Elmetro.Di.Agent.Forms
{
    partial class AgentSettingForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnSetting = new System.Windows.Forms.Panel();
            this.lblYkiho = new System.Windows.Forms.Label();
            this.txtYkiho = new System.Windows.Forms.TextBox();
            this.lblYkihoInfo = new System.Windows.Forms.Label();
            this.lblBizType = new System.Windows.Forms.Label();
            this.flpBizType = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDevLog = new System.Windows.Forms.Label();
            this.chkDevLogUse = new System.Windows.Forms.CheckBox();
            this.btnMgmt = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSetting
            // 
            this.pnSetting.BackColor = System.Drawing.Color.White;
            this.pnSetting.Controls.Add(this.lblYkiho);
            this.pnSetting.Controls.Add(this.txtYkiho);
            this.pnSetting.Controls.Add(this.lblYkihoInfo);
            this.pnSetting.Controls.Add(this.lblBizType);
            this.pnSetting.Controls.Add(this.flpBizType);
            this.pnSetting.Controls.Add(this.lblDevLog);
            this.pnSetting.Controls.Add(this.chkDevLogUse);
            this.pnSetting.Controls.Add(this.btnMgmt);
            this.pnSetting.Controls.Add(this.btnSave);
            this.pnSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSetting.Location = new System.Drawing.Point(0, 0);
            this.pnSetting.Margin = new System.Windows.Forms.Padding(0);
            this.pnSetting.Name = "pnSetting";
            this.pnSetting.Size = new System.Drawing.Size(773, 531);
            this.pnSetting.TabIndex = 0;
            // 
            // lblYkiho
            // 
            this.lblYkiho.AutoSize = true;
            this.lblYkiho.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblYkiho.Location = new System.Drawing.Point(20, 25);
            this.lblYkiho.Name = "lblYkiho";
            this.lblYkiho.Size = new System.Drawing.Size(86, 17);
            this.lblYkiho.TabIndex = 0;
            this.lblYkiho.Text = "요양기관기호";
            // 
            // txtYkiho
            // 
            this.txtYkiho.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtYkiho.Location = new System.Drawing.Point(130, 22);
            this.txtYkiho.MaxLength = 8;
            this.txtYkiho.Name = "txtYkiho";
            this.txtYkiho.Size = new System.Drawing.Size(120, 23);
            this.txtYkiho.TabIndex = 1;
            // 
            // lblYkihoInfo
            // 
            this.lblYkihoInfo.AutoSize = true;
            this.lblYkihoInfo.Font = new System.Drawing.Font("굴림", 9F);
            this.lblYkihoInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblYkihoInfo.Location = new System.Drawing.Point(260, 27);
            this.lblYkihoInfo.Name = "lblYkihoInfo";
            this.lblYkihoInfo.Size = new System.Drawing.Size(81, 12);
            this.lblYkihoInfo.TabIndex = 2;
            this.lblYkihoInfo.Text = "* 숫자 8자리";
            // 
            // lblBizType
            // 
            this.lblBizType.AutoSize = true;
            this.lblBizType.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBizType.Location = new System.Drawing.Point(20, 68);
            this.lblBizType.Name = "lblBizType";
            this.lblBizType.Size = new System.Drawing.Size(60, 17);
            this.lblBizType.TabIndex = 3;
            this.lblBizType.Text = "수신업무";
            // 
            // flpBizType
            // 
            this.flpBizType.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.flpBizType.Location = new System.Drawing.Point(130, 64);
            this.flpBizType.Name = "flpBizType";
            this.flpBizType.Size = new System.Drawing.Size(610, 130);
            this.flpBizType.TabIndex = 4;
            // 
            // lblDevLog
            // 
            this.lblDevLog.AutoSize = true;
            this.lblDevLog.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDevLog.Location = new System.Drawing.Point(20, 215);
            this.lblDevLog.Name = "lblDevLog";
            this.lblDevLog.Size = new System.Drawing.Size(34, 17);
            this.lblDevLog.TabIndex = 5;
            this.lblDevLog.Text = "로그";
            // 
            // chkDevLogUse
            // 
            this.chkDevLogUse.AutoSize = true;
            this.chkDevLogUse.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkDevLogUse.Location = new System.Drawing.Point(133, 214);
            this.chkDevLogUse.Name = "chkDevLogUse";
            this.chkDevLogUse.Size = new System.Drawing.Size(74, 19);
            this.chkDevLogUse.TabIndex = 6;
            this.chkDevLogUse.Text = "로그 사용";
            this.chkDevLogUse.UseVisualStyleBackColor = true;
            // 
            // btnMgmt
            // 
            this.btnMgmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMgmt.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnMgmt.FlatAppearance.BorderSize = 0;
            this.btnMgmt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMgmt.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMgmt.ForeColor = System.Drawing.Color.White;
            this.btnMgmt.Location = new System.Drawing.Point(552, 480);
            this.btnMgmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnMgmt.Name = "btnMgmt";
            this.btnMgmt.Size = new System.Drawing.Size(100, 30);
            this.btnMgmt.TabIndex = 8;
            this.btnMgmt.Text = "관리자 설정";
            this.btnMgmt.UseVisualStyleBackColor = false;
            this.btnMgmt.Click += new System.EventHandler(this.btnMgmt_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(658, 480);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AgentSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(773, 531);
            this.Controls.Add(this.pnSetting);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsOpened = true;
            this.Name = "AgentSettingForm";
            this.Text = "";
            this.pnSetting.ResumeLayout(false);
            this.pnSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnSetting;
        private System.Windows.Forms.Label lblYkiho;
        private System.Windows.Forms.TextBox txtYkiho;
        private System.Windows.Forms.Label lblYkihoInfo;
        private System.Windows.Forms.Label lblBizType;
        private System.Windows.Forms.FlowLayoutPanel flpBizType;
        private System.Windows.Forms.Label lblDevLog;
        private System.Windows.Forms.CheckBox chkDevLogUse;
        private System.Windows.Forms.Button btnMgmt;
        private System.Windows.Forms.Button btnSave;
    }
}
