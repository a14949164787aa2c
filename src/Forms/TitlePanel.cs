/*
 * Draws a menu tab: a caption label filling the control and a 4-pixel bar along its bottom edge
 * that shows only while the tab is checked. Tabs sharing a plain Panel parent act as one group,
 * where checking one unchecks the rest. A click on the caption raises this control's Click and
 * then checks it, so handlers such as MainForm.tpn_Click run before the bar changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

//
// > 그루핑 :이 컨트롤과 같은 부모에 있는 타이틀바 그룹에 속하게 됨

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// Guid("A12A306F-8BFC-4ECD-BEC7-265265CA1C00")
    /// </summary>
    [Guid("A12A306F-8BFC-4ECD-BEC7-265265CA1C00")]
	public class TitlePanel : UserControl, IDisposable
	{
		private bool isChecked;
		private Color shapeColor;
		private bool isShape;

		/// <summary>
		/// Both caption colours are white, so checking changes only the bar, not the text colour.
		/// </summary>
		private Color _enableCaptionColor = Color.White;		
		private Color _disableCaptionColor = Color.White;		
		#region Constructor

		public TitlePanel()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Override

		/// <summary>
		/// Lays out label and bar once the control loads. Because the label covers the whole
		/// control, its Click is hooked here to stand in for clicks on the control itself.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// 텍스트 클릭하면 체크되게
			this.label.Click += this.Label_Click;

			this.label.AutoSize = false;
			this.label.TextAlign = ContentAlignment.MiddleCenter;

			this.shape.Visible = this.isChecked;
			this.label.ForeColor = this.ForeColor;
			this.label.BackColor = this.BackColor;
			this.shape.BackColor = this.shapeColor;

			this.label .Location = new Point(0, 0);
			this.label.Size = this.Size;
			// For a 155 by 31 tab, the bar is 155 by 4 at y 27.
			this.shape.Size = new Size(this.Width, 4);
			this.shape.Location = new Point(0, this.Height - 4);
			this.shape.BringToFront();
		}

		private void Label_Click(object sender, EventArgs e)
		{
			// Raises the control's Click for outside handlers before the checked state and group
			// are updated.
			base.OnClick(e);

			this.isChecked = true;
			this.ChechStateChanged();
			this.TitleGroupCheck();
		}

		/// <summary>
		/// Repeats the load-time sizing on every layout pass so the label and bar follow resizes.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout (e);
			this.label.Location = new Point(0, 0);
			this.label.Size = this.Size;
			this.shape.Size = new Size(this.Width, 4);
			this.shape.Location = new Point(0, this.Height - 4);
			this.shape.BringToFront();
		}

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
		#endregion

		#region Methods
		/// <summary>
		/// Must be called after setting IsChecked, whose setter only stores the flag.
		/// </summary>
		public void ChechStateChanged()
		{
			// 체크 상태 바뀌면 상태 표시하는 그거.. 막대 말이에요.. 화면에 표시하지
			this.label.ForeColor = this.isChecked ? this._enableCaptionColor : this._disableCaptionColor;
			this.shape.Visible = this.isChecked ;
		}

		/// <summary>
		/// 같은 부모에 있는것끼리, 하나만 체크
		/// </summary>
		public void TitleGroupCheck()
		{
			// Grouping works only when the parent's type is exactly Panel; a derived panel or
			// another container leaves siblings untouched.
			if (this.Parent == null || this.Parent.GetType() != typeof(Panel))
				return;

			foreach (System.Windows.Forms.Control child in (this.Parent as Panel).Controls)
			{
				// Siblings are matched by Name, so a tab whose Name equals this one's is not
				// unchecked. This method never checks the current tab itself.
				if (child is TitlePanel && child.Name != this.Name)
				{
					(child as TitlePanel).IsChecked = false;
					(child as TitlePanel).ChechStateChanged();
				}
			}
		}

		#endregion

		#region Design
		#region Properties
		/// <summary>체크되어있나</summary>
		public bool IsChecked { get { return this.isChecked; } set { this.isChecked = value; } }

		/// <summary>캡션 텍스트</summary>
		public string Caption { get { return this.label.Text; } set { this.label.Text = value; } }

		/// <summary>도형 색깔</summary>
		public Color ShapeColor { get { return this.shapeColor; } set { this.shape.BackColor = value; this.shapeColor = value; } }

		/// <summary>뭔가 화면에 표시할 속성 있는 도형인가</summary>
		public bool IsShape { get { return this.isShape; } set { this.isShape = value; } }
		#endregion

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
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>

		private void InitializeComponent()
		{
			this.shape = new System.Windows.Forms.Panel();
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// shape
			// 
			this.shape.Location = new System.Drawing.Point(17, 32);
			this.shape.Name = "shape";
			this.shape.Size = new System.Drawing.Size(130, 8);
			this.shape.TabIndex = 2;
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(64, 15);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(38, 12);
			this.label.TabIndex = 3;
			this.label.Text = "label1";
			// 
			// TitlePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label);
			this.Controls.Add(this.shape);
			this.Name = "TitlePanel";
			this.Size = new System.Drawing.Size(167, 43);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		#region Fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel shape;
		private System.Windows.Forms.Label label;

		#endregion        
	}
}
