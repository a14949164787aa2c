namespace Elmetro.Di.Agent.Forms
{
    partial class AgentMgmtForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentMgmtForm));
            this.lblTimeout_Update = new System.Windows.Forms.Label();
            this.lblTimeout_Update_Sub = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numTimeout_Update = new System.Windows.Forms.NumericUpDown();
            this.numTimeout_DynamicService = new System.Windows.Forms.NumericUpDown();
            this.numTimeout_DocService = new System.Windows.Forms.NumericUpDown();
            this.lblTimeout_DynamicService_Sub = new System.Windows.Forms.Label();
            this.lblTimeout_DynamicService = new System.Windows.Forms.Label();
            this.lblTimeout_DocService_Sub = new System.Windows.Forms.Label();
            this.lblTimeout_DocService = new System.Windows.Forms.Label();
            this.cbCompress = new System.Windows.Forms.ComboBox();
            this.lblCompress = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_Update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_DynamicService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_DocService)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTimeout_Update
            // 
            this.lblTimeout_Update.AutoSize = true;
            this.lblTimeout_Update.Location = new System.Drawing.Point(8, 19);
            this.lblTimeout_Update.Name = "lblTimeout_Update";
            this.lblTimeout_Update.Size = new System.Drawing.Size(118, 12);
            this.lblTimeout_Update.TabIndex = 0;
            this.lblTimeout_Update.Text = "· 업데이트 Timeout :";
            // 
            // lblTimeout_Update_Sub
            // 
            this.lblTimeout_Update_Sub.AutoSize = true;
            this.lblTimeout_Update_Sub.Location = new System.Drawing.Point(244, 19);
            this.lblTimeout_Update_Sub.Name = "lblTimeout_Update_Sub";
            this.lblTimeout_Update_Sub.Size = new System.Drawing.Size(23, 12);
            this.lblTimeout_Update_Sub.TabIndex = 2;
            this.lblTimeout_Update_Sub.Text = "ms";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(418, 189);
            this.panel3.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.numTimeout_Update);
            this.panel5.Controls.Add(this.numTimeout_DynamicService);
            this.panel5.Controls.Add(this.numTimeout_DocService);
            this.panel5.Controls.Add(this.lblTimeout_DynamicService_Sub);
            this.panel5.Controls.Add(this.lblTimeout_DynamicService);
            this.panel5.Controls.Add(this.lblTimeout_DocService_Sub);
            this.panel5.Controls.Add(this.lblTimeout_DocService);
            this.panel5.Controls.Add(this.cbCompress);
            this.panel5.Controls.Add(this.lblCompress);
            this.panel5.Controls.Add(this.lblTimeout_Update_Sub);
            this.panel5.Controls.Add(this.lblTimeout_Update);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(412, 139);
            this.panel5.TabIndex = 0;
            // 
            // numTimeout_Update
            // 
            this.numTimeout_Update.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numTimeout_Update.Location = new System.Drawing.Point(173, 17);
            this.numTimeout_Update.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            this.numTimeout_Update.Name = "numTimeout_Update";
            this.numTimeout_Update.Size = new System.Drawing.Size(65, 21);
            this.numTimeout_Update.TabIndex = 15;
            // 
            // numTimeout_DynamicService
            // 
            this.numTimeout_DynamicService.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numTimeout_DynamicService.Location = new System.Drawing.Point(173, 71);
            this.numTimeout_DynamicService.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            this.numTimeout_DynamicService.Name = "numTimeout_DynamicService";
            this.numTimeout_DynamicService.Size = new System.Drawing.Size(65, 21);
            this.numTimeout_DynamicService.TabIndex = 14;
            // 
            // numTimeout_DocService
            // 
            this.numTimeout_DocService.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numTimeout_DocService.Location = new System.Drawing.Point(173, 44);
            this.numTimeout_DocService.Maximum = new decimal(new int[] {
            600000,
            0,
            0,
            0});
            this.numTimeout_DocService.Name = "numTimeout_DocService";
            this.numTimeout_DocService.Size = new System.Drawing.Size(65, 21);
            this.numTimeout_DocService.TabIndex = 13;
            // 
            // lblTimeout_DynamicService_Sub
            // 
            this.lblTimeout_DynamicService_Sub.AutoSize = true;
            this.lblTimeout_DynamicService_Sub.Location = new System.Drawing.Point(244, 73);
            this.lblTimeout_DynamicService_Sub.Name = "lblTimeout_DynamicService_Sub";
            this.lblTimeout_DynamicService_Sub.Size = new System.Drawing.Size(23, 12);
            this.lblTimeout_DynamicService_Sub.TabIndex = 12;
            this.lblTimeout_DynamicService_Sub.Text = "ms";
            // 
            // lblTimeout_DynamicService
            // 
            this.lblTimeout_DynamicService.AutoSize = true;
            this.lblTimeout_DynamicService.Location = new System.Drawing.Point(8, 73);
            this.lblTimeout_DynamicService.Name = "lblTimeout_DynamicService";
            this.lblTimeout_DynamicService.Size = new System.Drawing.Size(162, 12);
            this.lblTimeout_DynamicService.TabIndex = 10;
            this.lblTimeout_DynamicService.Text = "· DynamicService Timeout :";
            // 
            // lblTimeout_DocService_Sub
            // 
            this.lblTimeout_DocService_Sub.AutoSize = true;
            this.lblTimeout_DocService_Sub.Location = new System.Drawing.Point(244, 46);
            this.lblTimeout_DocService_Sub.Name = "lblTimeout_DocService_Sub";
            this.lblTimeout_DocService_Sub.Size = new System.Drawing.Size(23, 12);
            this.lblTimeout_DocService_Sub.TabIndex = 9;
            this.lblTimeout_DocService_Sub.Text = "ms";
            // 
            // lblTimeout_DocService
            // 
            this.lblTimeout_DocService.AutoSize = true;
            this.lblTimeout_DocService.Location = new System.Drawing.Point(8, 46);
            this.lblTimeout_DocService.Name = "lblTimeout_DocService";
            this.lblTimeout_DocService.Size = new System.Drawing.Size(134, 12);
            this.lblTimeout_DocService.TabIndex = 7;
            this.lblTimeout_DocService.Text = "· DocService Timeout :";
            // 
            // cbCompress
            // 
            this.cbCompress.FormattingEnabled = true;
            this.cbCompress.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.cbCompress.Location = new System.Drawing.Point(173, 97);
            this.cbCompress.Name = "cbCompress";
            this.cbCompress.Size = new System.Drawing.Size(65, 20);
            this.cbCompress.TabIndex = 6;
            this.cbCompress.TabStop = false;
            // 
            // lblCompress
            // 
            this.lblCompress.AutoSize = true;
            this.lblCompress.Location = new System.Drawing.Point(8, 100);
            this.lblCompress.Name = "lblCompress";
            this.lblCompress.Size = new System.Drawing.Size(80, 12);
            this.lblCompress.TabIndex = 5;
            this.lblCompress.Text = "· 메시지압축 :";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("굴림", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblInfo.Location = new System.Drawing.Point(175, 18);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(132, 11);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "* 에이전트 재시작시 적용";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblInfo);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 148);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(418, 41);
            this.panel4.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(313, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AgentMgmtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 189);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AgentMgmtForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agent 관리자 화면";
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_Update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_DynamicService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout_DocService)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTimeout_Update;
        private System.Windows.Forms.Label lblTimeout_Update_Sub;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cbCompress;
        private System.Windows.Forms.Label lblCompress;
        private System.Windows.Forms.Label lblTimeout_DynamicService_Sub;
        private System.Windows.Forms.Label lblTimeout_DynamicService;
        private System.Windows.Forms.Label lblTimeout_DocService_Sub;
        private System.Windows.Forms.Label lblTimeout_DocService;
        private System.Windows.Forms.NumericUpDown numTimeout_Update;
        private System.Windows.Forms.NumericUpDown numTimeout_DynamicService;
        private System.Windows.Forms.NumericUpDown numTimeout_DocService;
    }
}
