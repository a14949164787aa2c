/*
 * Lays out a log lookup screen: two date entry boxes with watermarks for the start and end of the
 * lookup, a flat button, and a DataGridView below them. All are placed at fixed pixel positions
 * within a 770 by 548 area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Elmetro.Di.Agent.Forms.UserControls;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// Guid("E79DFFA5-6913-4D19-B6F3-64DF0F479C6B")
    /// </summary>
    [Guid("E79DFFA5-6913-4D19-B6F3-64DF0F479C6B")]
    public class LogList : UserControl
    {

        /// <summary>
        /// All child controls come from InitializeComponent; the constructor adds nothing else.
        /// </summary>
        public LogList() { this.InitializeComponent(); }
    
        
        #region Dispose
        /// <summary>
        /// Disposes the designer container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.dateTimeEdit1 = new DateTimeEdit();
            this.dateTimeEdit2 = new DateTimeEdit();
            this.grdLog = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdLog)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(396, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 38);
            this.button1.TabIndex = 5;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // dateTimeEdit1
            // 
            this.dateTimeEdit1.BorderColor = System.Drawing.Color.Silver;
            this.dateTimeEdit1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimeEdit1.Location = new System.Drawing.Point(21, 21);
            this.dateTimeEdit1.Mask = "0000년 90월 90일";
            this.dateTimeEdit1.Name = "dateTimeEdit1";
            this.dateTimeEdit1.Size = new System.Drawing.Size(114, 38);
            this.dateTimeEdit1.TabIndex = 3;
            this.dateTimeEdit1.WateMarkText = "조회 시작일";
            this.dateTimeEdit1.WaterMarkColor = System.Drawing.SystemColors.ControlText;
            this.dateTimeEdit1.WaterMarkFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // dateTimeEdit2
            // 
            this.dateTimeEdit2.BorderColor = System.Drawing.Color.Silver;
            this.dateTimeEdit2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimeEdit2.Location = new System.Drawing.Point(158, 21);
            this.dateTimeEdit2.Mask = "0000년 90월 90일";
            this.dateTimeEdit2.Name = "dateTimeEdit2";
            this.dateTimeEdit2.Size = new System.Drawing.Size(121, 38);
            this.dateTimeEdit2.TabIndex = 4;
            this.dateTimeEdit2.WateMarkText = "조회 종료일";
            this.dateTimeEdit2.WaterMarkColor = System.Drawing.SystemColors.ControlText;
            this.dateTimeEdit2.WaterMarkFont = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // grdLog
            // 
            this.grdLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLog.Location = new System.Drawing.Point(21, 91);
            this.grdLog.Name = "grdLog";
            this.grdLog.RowTemplate.Height = 23;
            this.grdLog.Size = new System.Drawing.Size(737, 430);
            this.grdLog.TabIndex = 6;
            // 
            // LogList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdLog);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dateTimeEdit1);
            this.Controls.Add(this.dateTimeEdit2);
            this.Name = "LogList";
            this.Size = new System.Drawing.Size(770, 548);
            ((System.ComponentModel.ISupportInitialize)(this.grdLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DateTimeEdit dateTimeEdit1;
        private DateTimeEdit dateTimeEdit2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView grdLog;

    }
}
