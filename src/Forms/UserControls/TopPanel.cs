/*
 * A title bar for a borderless form. It is built from a bold label that fills the width and close,
 * maximize and minimize buttons docked on the right. Each button acts on whatever form FindForm
 * returns at click time. Dragging the label with the left button moves that form: mouse down
 * stores the start point, mouse move shifts the form by the offset from it, and mouse up ends the
 * drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms.UserControls
{
    /// <summary>
    ///     테두리 없는 폼의 타이틀바 (닫기, 최소화, 최대화, 끌어서 이동)
    /// </summary>
    public class TopPanel : UserControl
    {
        private Label lblTitle;
        private Button btnClose;
        private Button btnMaximize;
        private Button btnMinimize;
        /// <summary>
        /// Cursor position inside the label at left mouse down; each move shifts the form by the
        /// cursor's offset from this point.
        /// </summary>
        private Point dragStart;
        private bool dragging;

        public TopPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>타이틀 텍스트</summary>
        public string TitleText { get { return this.lblTitle.Text; } set { this.lblTitle.Text = value; } }

        /// <summary>최대화 버튼 사용</summary>
        public bool UseMaximize { get { return this.btnMaximize.Visible; } set { this.btnMaximize.Visible = value; } }

        /// <summary>최소화 버튼 사용</summary>
        public bool UseMinimize { get { return this.btnMinimize.Visible; } set { this.btnMinimize.Visible = value; } }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.FindForm()?.Close();
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.FindForm().WindowState = FormWindowState.Minimized;
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            // Toggles the state: a maximized form goes back to Normal, and any other state,
            // including Minimized, becomes Maximized.
            form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                this.dragStart = e.Location;
            }
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                Form form = this.FindForm();
                // The label moves with the form, so e is always measured from the same spot; with
                // dragStart (10,5) and the cursor at (14,5), the form moves 4 pixels right.
                form.Location = new Point(form.Left + e.X - this.dragStart.X, form.Top + e.Y - this.dragStart.Y);
            }
        }

        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag, not only the left one.
            this.dragging = false;
        }

        private Button CreateButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Dock = DockStyle.Right;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.ForeColor = Color.White;
            button.Size = new Size(30, 25);
            button.TabStop = false;
            button.Text = text;
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnClose = this.CreateButton("X", this.btnClose_Click);
            this.btnMaximize = this.CreateButton("□", this.btnMaximize_Click);
            this.btnMinimize = this.CreateButton("_", this.btnMinimize_Click);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("맑은 고딕", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Padding = new Padding(5, 0, 0, 0);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += this.Title_MouseDown;
            this.lblTitle.MouseMove += this.Title_MouseMove;
            this.lblTitle.MouseUp += this.Title_MouseUp;
            // 
            // TopPanel
            // 
            this.BackColor = Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnMaximize);
            this.Controls.Add(this.btnClose);
            this.Name = "TopPanel";
            this.Size = new Size(300, 25);
            this.ResumeLayout(false);
        }
    }
}
