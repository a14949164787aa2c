namespace Elmetro.Di.Agent.Forms
{
    partial class ApplicationSetting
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

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new TextBox();
            this.txtIpAddress = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(29, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "전송 서버 IP";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(29, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "전송 서버 Port";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.textBox1.ButtonImage = null;
            this.textBox1.ButtonSize = new System.Drawing.Size(75, 23);
            this.textBox1.Location = new System.Drawing.Point(153, 102);
            this.textBox1.Multiline = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordCha = '\0';
            this.textBox1.ReadOnly = false;
            this.textBox1.Size = new System.Drawing.Size(515, 38);
            this.textBox1.TabIndex = 3;
            this.textBox1.WateMarkText = "";
            this.textBox1.WaterMarkColor = System.Drawing.SystemColors.ControlText;
            this.textBox1.WaterMarkFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.BackColor = System.Drawing.Color.White;
            this.txtIpAddress.BorderColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtIpAddress.ButtonImage = null;
            this.txtIpAddress.ButtonSize = new System.Drawing.Size(75, 23);
            this.txtIpAddress.Location = new System.Drawing.Point(153, 39);
            this.txtIpAddress.Multiline = false;
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.PasswordCha = '\0';
            this.txtIpAddress.ReadOnly = false;
            this.txtIpAddress.Size = new System.Drawing.Size(515, 38);
            this.txtIpAddress.TabIndex = 2;
            this.txtIpAddress.WateMarkText = "";
            this.txtIpAddress.WaterMarkColor = System.Drawing.SystemColors.ControlText;
            this.txtIpAddress.WaterMarkFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // ApplicationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtIpAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ApplicationSetting";
            this.Size = new System.Drawing.Size(779, 469);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextBox txtIpAddress;
        private TextBox textBox1;
    }
}
