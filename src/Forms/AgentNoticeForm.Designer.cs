namespace Elmetro.Di.Agent.Forms
{
    partial class AgentNoticeForm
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblRegdt = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.richContent = new System.Windows.Forms.RichTextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblNoticeCnt = new System.Windows.Forms.Label();
            this.btnReqView = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.pnlTitle.Controls.Add(this.lblRegdt);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(400, 44);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblRegdt
            // 
            this.lblRegdt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegdt.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblRegdt.ForeColor = System.Drawing.Color.White;
            this.lblRegdt.Location = new System.Drawing.Point(290, 13);
            this.lblRegdt.Name = "lblRegdt";
            this.lblRegdt.Size = new System.Drawing.Size(100, 17);
            this.lblRegdt.TabIndex = 1;
            this.lblRegdt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(8, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(280, 17);
            this.lblTitle.TabIndex = 0;
            // 
            // richContent
            // 
            this.richContent.BackColor = System.Drawing.SystemColors.Window;
            this.richContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richContent.DetectUrls = false;
            this.richContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richContent.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.richContent.Location = new System.Drawing.Point(0, 44);
            this.richContent.Margin = new System.Windows.Forms.Padding(0);
            this.richContent.Name = "richContent";
            this.richContent.ReadOnly = true;
            this.richContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richContent.Size = new System.Drawing.Size(400, 180);
            this.richContent.TabIndex = 1;
            this.richContent.TabStop = false;
            this.richContent.Text = "";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblNoticeCnt);
            this.pnlBottom.Controls.Add(this.btnReqView);
            this.pnlBottom.Controls.Add(this.btnView);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 224);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(400, 76);
            this.pnlBottom.TabIndex = 2;
            // 
            // lblNoticeCnt
            // 
            this.lblNoticeCnt.AutoSize = true;
            this.lblNoticeCnt.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoticeCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.lblNoticeCnt.Location = new System.Drawing.Point(8, 9);
            this.lblNoticeCnt.Name = "lblNoticeCnt";
            this.lblNoticeCnt.Size = new System.Drawing.Size(0, 15);
            this.lblNoticeCnt.TabIndex = 0;
            // 
            // btnReqView
            // 
            this.btnReqView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnReqView.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnReqView.FlatAppearance.BorderSize = 0;
            this.btnReqView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReqView.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnReqView.ForeColor = System.Drawing.Color.White;
            this.btnReqView.Location = new System.Drawing.Point(10, 36);
            this.btnReqView.Name = "btnReqView";
            this.btnReqView.Size = new System.Drawing.Size(120, 30);
            this.btnReqView.TabIndex = 3;
            this.btnReqView.Text = "요청자료 조회";
            this.btnReqView.UseVisualStyleBackColor = false;
            this.btnReqView.Visible = false;
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.btnView.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnView.ForeColor = System.Drawing.Color.White;
            this.btnView.Location = new System.Drawing.Point(164, 36);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(120, 30);
            this.btnView.TabIndex = 1;
            this.btnView.Text = "공지사항 보기";
            this.btnView.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(290, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // AgentNoticeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.richContent);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgentNoticeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELMETRO e-Form Agent - 공지사항";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AgentNoticeForm_Load);
            this.Shown += new System.EventHandler(this.AgentNoticeForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AgentNoticeForm_FormClosed);
            this.pnlTitle.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblRegdt;
        private System.Windows.Forms.RichTextBox richContent;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblNoticeCnt;
        private System.Windows.Forms.Button btnReqView;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnClose;
    }
}
