namespace Elmetro.Di.Agent.Forms
{
    partial class LogDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDetails));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.richDetail = new System.Windows.Forms.RichTextBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnDtlView = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.richMessage = new System.Windows.Forms.RichTextBox();
            this.pnlTop = new Elmetro.Di.Agent.Forms.UserControls.TopPanel();
            this.pnlMain.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.richDetail);
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Controls.Add(this.richMessage);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 26);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(530, 304);
            this.pnlMain.TabIndex = 0;
            // 
            // richDetail
            // 
            this.richDetail.BackColor = System.Drawing.SystemColors.Window;
            this.richDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richDetail.DetectUrls = false;
            this.richDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richDetail.Location = new System.Drawing.Point(0, 44);
            this.richDetail.Margin = new System.Windows.Forms.Padding(0);
            this.richDetail.Name = "richDetail";
            this.richDetail.ReadOnly = true;
            this.richDetail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richDetail.Size = new System.Drawing.Size(530, 0);
            this.richDetail.TabIndex = 4;
            this.richDetail.Text = "";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(46, 54, 67);
            this.pnlTitle.Controls.Add(this.btnDtlView);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(530, 44);
            this.pnlTitle.TabIndex = 6;
            // 
            // btnDtlView
            // 
            this.btnDtlView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDtlView.BackColor = System.Drawing.Color.FromArgb(46, 54, 67);
            this.btnDtlView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDtlView.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnDtlView.ForeColor = System.Drawing.Color.White;
            this.btnDtlView.Location = new System.Drawing.Point(425, 7);
            this.btnDtlView.Margin = new System.Windows.Forms.Padding(0);
            this.btnDtlView.Name = "btnDtlView";
            this.btnDtlView.Size = new System.Drawing.Size(100, 30);
            this.btnDtlView.TabIndex = 4;
            this.btnDtlView.Text = "상세보기";
            this.btnDtlView.UseVisualStyleBackColor = false;
            this.btnDtlView.Visible = false;
            this.btnDtlView.Click += new System.EventHandler(this.btnDtlView_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTitle.Location = new System.Drawing.Point(5, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "제목";
            // 
            // richMessage
            // 
            this.richMessage.BackColor = System.Drawing.SystemColors.Window;
            this.richMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richMessage.DetectUrls = false;
            this.richMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richMessage.Location = new System.Drawing.Point(0, 42);
            this.richMessage.Margin = new System.Windows.Forms.Padding(0);
            this.richMessage.Name = "richMessage";
            this.richMessage.ReadOnly = true;
            this.richMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richMessage.Size = new System.Drawing.Size(530, 262);
            this.richMessage.TabIndex = 5;
            this.richMessage.TabStop = false;
            this.richMessage.Text = "내용";
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 1);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.MaximumSize = new System.Drawing.Size(0, 25);
            this.pnlTop.MinimumSize = new System.Drawing.Size(200, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(530, 25);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.TitleText = "ELMETRO e-Form Agent";
            this.pnlTop.UseMaximize = false;
            this.pnlTop.UseMinimize = false;
            // 
            // LogDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(532, 331);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "LogDetails";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LogDetails";
            this.TopMost = true;
            this.pnlMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.RichTextBox richMessage;
        private System.Windows.Forms.RichTextBox richDetail;
        private Elmetro.Di.Agent.Forms.UserControls.TopPanel pnlTop;
        private System.Windows.Forms.Button btnDtlView;
    }
}
