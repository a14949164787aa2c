namespace Elmetro.Di.Agent.Forms
{
    partial class AgentLoginForm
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentLoginForm));
            this.pnlForm = new System.Windows.Forms.Panel();
            this.tlpLoginForm = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBtnCheck = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlBtnLogin = new System.Windows.Forms.Panel();
            this.btnLogin = new System.Windows.Forms.Button();
            this.pnlYkihoVal = new System.Windows.Forms.Panel();
            this.txtYkiho = new System.Windows.Forms.TextBox();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.pnlForm.SuspendLayout();
            this.tlpLoginForm.SuspendLayout();
            this.pnlBtnCheck.SuspendLayout();
            this.pnlBtnLogin.SuspendLayout();
            this.pnlYkihoVal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlForm.Controls.Add(this.tlpLoginForm);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForm.Location = new System.Drawing.Point(0, 0);
            this.pnlForm.Margin = new System.Windows.Forms.Padding(0);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(250, 200);
            this.pnlForm.TabIndex = 0;
            // 
            // tlpLoginForm
            // 
            this.tlpLoginForm.BackColor = System.Drawing.Color.White;
            this.tlpLoginForm.ColumnCount = 3;
            this.tlpLoginForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLoginForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLoginForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLoginForm.Controls.Add(this.pnlBtnCheck, 1, 4);
            this.tlpLoginForm.Controls.Add(this.pnlBtnLogin, 1, 3);
            this.tlpLoginForm.Controls.Add(this.pnlYkihoVal, 1, 2);
            this.tlpLoginForm.Controls.Add(this.pnlLogo, 0, 0);
            this.tlpLoginForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLoginForm.ForeColor = System.Drawing.Color.White;
            this.tlpLoginForm.Location = new System.Drawing.Point(0, 0);
            this.tlpLoginForm.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLoginForm.Name = "tlpLoginForm";
            this.tlpLoginForm.Padding = new System.Windows.Forms.Padding(1);
            this.tlpLoginForm.RowCount = 6;
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpLoginForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLoginForm.Size = new System.Drawing.Size(248, 198);
            this.tlpLoginForm.TabIndex = 132;
            // 
            // pnlBtnCheck
            // 
            this.pnlBtnCheck.Controls.Add(this.btnClose);
            this.pnlBtnCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBtnCheck.Location = new System.Drawing.Point(11, 157);
            this.pnlBtnCheck.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBtnCheck.Name = "pnlBtnCheck";
            this.pnlBtnCheck.Size = new System.Drawing.Size(226, 30);
            this.pnlBtnCheck.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(226, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlBtnLogin
            // 
            this.pnlBtnLogin.Controls.Add(this.btnLogin);
            this.pnlBtnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBtnLogin.Location = new System.Drawing.Point(11, 127);
            this.pnlBtnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBtnLogin.Name = "pnlBtnLogin";
            this.pnlBtnLogin.Size = new System.Drawing.Size(226, 30);
            this.pnlBtnLogin.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(0, 0);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(226, 30);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "공동인증서 로그인";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // pnlYkihoVal
            // 
            this.pnlYkihoVal.Controls.Add(this.txtYkiho);
            this.pnlYkihoVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlYkihoVal.Location = new System.Drawing.Point(11, 97);
            this.pnlYkihoVal.Margin = new System.Windows.Forms.Padding(0);
            this.pnlYkihoVal.Name = "pnlYkihoVal";
            this.pnlYkihoVal.Size = new System.Drawing.Size(226, 30);
            this.pnlYkihoVal.TabIndex = 1;
            // 
            // txtYkiho
            // 
            this.txtYkiho.Location = new System.Drawing.Point(0, 5);
            this.txtYkiho.Margin = new System.Windows.Forms.Padding(4, 2, 3, 0);
            this.txtYkiho.MaxLength = 8;
            this.txtYkiho.Name = "txtYkiho";
            this.txtYkiho.Size = new System.Drawing.Size(226, 21);
            this.txtYkiho.TabIndex = 1;
            this.txtYkiho.TabStop = false;
            this.txtYkiho.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYkiho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYkiho_KeyPress);
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLogo.BackgroundImage")));
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tlpLoginForm.SetColumnSpan(this.pnlLogo, 3);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogo.Location = new System.Drawing.Point(1, 1);
            this.pnlLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLogo.Name = "pnlLogo";
            this.tlpLoginForm.SetRowSpan(this.pnlLogo, 2);
            this.pnlLogo.Size = new System.Drawing.Size(246, 96);
            this.pnlLogo.TabIndex = 0;
            // 
            // AgentLoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(250, 200);
            this.Controls.Add(this.pnlForm);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpened = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgentLoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELMETRO e-Form Agent Login";
            this.pnlForm.ResumeLayout(false);
            this.tlpLoginForm.ResumeLayout(false);
            this.pnlBtnCheck.ResumeLayout(false);
            this.pnlBtnLogin.ResumeLayout(false);
            this.pnlYkihoVal.ResumeLayout(false);
            this.pnlYkihoVal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlForm;
        private System.Windows.Forms.TableLayoutPanel tlpLoginForm;
        private System.Windows.Forms.Panel pnlBtnCheck;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlBtnLogin;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Panel pnlYkihoVal;
        private System.Windows.Forms.TextBox txtYkiho;
        private System.Windows.Forms.Panel pnlLogo;
    }
}
