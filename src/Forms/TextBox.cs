/*
 * Composes a bordered input from a borderless inner TextBox, a watermark Label and an optional
 * Button that is shown only when ButtonImage is set. Most properties pass straight through to
 * those children; BorderColor is only read by the Paint handler, which draws a one-pixel solid
 * frame around the client area. OnLoad places the watermark, button and text box, and every later
 * layout pass repositions the button and text box again. Text changes, key-downs and button clicks
 * are re-raised through the three events with the inner control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
	public delegate void TextBoxValueChangeDelegate(object sender, EventArgs arg);

    public delegate void TextBoxKeyDownDelegate(object sender, KeyEventArgs e);

    public delegate void TextBoxButtonClickDelegate(object sender, EventArgs arg);

    [Guid("51C85486-82EA-4C11-B9E0-12EAB8FD519C")]
    public partial class TextBox : UserControl
    {
        private System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
        private Label label = new Label();
        private Button button = new Button();

        private Color borderColor;

        private bool readOnly;


        public event TextBoxValueChangeDelegate TextBoxValueChange;

        public event TextBoxButtonClickDelegate TextBoxButtonClick;

        public event TextBoxKeyDownDelegate TextBoxKeyDown;

        
        #region * 외부 속성

        /// <summary>
        /// Declared with new, so code holding this as a Control gets the UserControl's own Text,
        /// not the inner box's.
        /// </summary>
        public new string Text { get { return textBox.Text; } set { textBox.Text = value; } }

        public bool Multiline { get { return textBox.Multiline; } set { textBox.Multiline = value; } }

        public char PasswordCha { get { return textBox.PasswordChar; } set { textBox.PasswordChar = value; } }

        /// <summary>
        /// An empty value keeps the watermark hidden in both SetWaterMark and WaterMarkToggel.
        /// </summary>
        public string WateMarkText { get { return label.Text; } set { label.Text = value; } }

        public Font WaterMarkFont { get { return label.Font; } set { label.Font = value; } }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; } }

        public Color WaterMarkColor { get { return label.ForeColor; } set { label.ForeColor = value; } }

        /// <summary>
        /// A null image hides the button on the next SetButton call, which also gives the text box
        /// its full width.
        /// </summary>
        public Image ButtonImage { get { return button.BackgroundImage; } set { button.BackgroundImage = value; } }

        public Size ButtonSize { get { return button.Size; } set { button.Size = value; } }

        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }

        #endregion


        public TextBox()
        {
            InitializeComponent();

            textBox.Multiline = false;
            textBox.BorderStyle = BorderStyle.None;

            button.FlatStyle = FlatStyle.Flat;

            button.FlatAppearance.BorderSize = 0;

            button.ImageAlign = ContentAlignment.MiddleCenter;

            button.AutoSize = false;

            button.Dock = DockStyle.None;

            // The first control added sits on top of the z-order, which is why SetWaterMark brings
            // the label to the front.
            this.Controls.Add(textBox);
            this.Controls.Add(label);
            this.Controls.Add(button);

            this.Paint += new PaintEventHandler(TextBox_Paint);

            textBox.TextChanged += new EventHandler(TextBox_TextChanged);

            textBox.ReadOnlyChanged += new EventHandler(TextBox_ReadOnlyChanged);

            textBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);

            button.Click += new EventHandler(Button_Click);

            label.Click += new EventHandler(label_Click);
        }



        void TextBox_ReadOnlyChanged(object sender, EventArgs e)
        {
            // Only the read-only case is handled, keeping a read-only box white instead of the
            // system read-only colour.
            if (textBox.ReadOnly)
            {
                textBox.BackColor = Color.White;
            }
        }

        //이벤트 발생시 
        void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the inner TextBox as sender, not this control.
            if (TextBoxKeyDown != null)
            {
                TextBoxKeyDown(sender, e);
            }
        }

        //이벤트 발생시 
        void Button_Click(object sender, EventArgs e)
        {
            //발생시 
            if (TextBoxButtonClick != null)
            {
                TextBoxButtonClick(sender, e);
            }
        }




        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetButton must run before SetTextBox, because the text box width depends on whether
            // the button is visible.
            SetWaterMark();
            SetButton();
            SetTextBox();
        }


        protected override void OnLayout(LayoutEventArgs e)
        {

            base.OnLayout(e);


            // Runs on every layout pass such as a resize; the watermark is positioned only once,
            // in OnLoad.
            SetButton();
            SetTextBox();
        }


        private void SetButton()
        {

            //버튼이 없을 경우
            if (button.BackgroundImage == null)
            {
                button.Visible = false;
            }
            else
            {
                button.Visible = true;
            }

            button.FlatStyle = FlatStyle.Flat;

            button.FlatAppearance.BorderSize = 0;

            button.ImageAlign = ContentAlignment.MiddleCenter;

            button.AutoSize = false;

            // Right-aligned with a 4-pixel gap and vertically centred: a 231x58 control with a
            // 75x23 button puts it at (152, 17).
            button.Location = new Point(this.Width - button.Width - 4, (this.Height - button.Height) / 2);

        }



        private void SetTextBox()
        {
            //다중 행이면
            if (textBox.Multiline)
            {
                // Centring uses the box's current height, which the next line changes, so in
                // multiline mode it settles on the following layout pass.
                textBox.Location = new Point(9, (this.Height - textBox.Height) / 2);
                // Starting at x 9 with width Width - 10 ends the box one pixel inside the right
                // border, e.g. 9 + 221 = 230 in a 231-wide control.
                textBox.Size = new Size(this.Width - 10, this.Height - 10);
                textBox.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                textBox.Location = new Point(9, (this.Height - textBox.Height) / 2);
                textBox.Size = new Size(this.Width - 10, this.Height - 2);
                
            }

            //버튼이 보일 경우 - 리사이징
            if (button.Visible)
            {
                textBox.Width = textBox.Width - button.Width;
            }

        }

        #region * 워터 마크 초기화 및 이벤트처리

        private void SetWaterMark()
        {

            label.AutoSize = true;

            label.BackColor = textBox.BackColor;

            label.TextAlign = ContentAlignment.MiddleCenter;

            label.BringToFront();

            if (label.Text.Length > 0)
            {
                label.Visible = true;
            }
            else
            {
                label.Visible = false;
            }

            label.BringToFront();

            label.Location = new Point(6, (this.Height - label.Height) / 2 - 2);

        }

        /// <summary>
        /// The label covers part of the input area, so clicks on it hand focus to the text box.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            textBox.Focus();
        }
        #endregion

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            WaterMarkToggel(sender, e);
            if (TextBoxValueChange != null)
            {
                TextBoxValueChange(sender, e);
            }
        }

        private void TextBox_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }


        #region * 이벤트 핸들러

        /// <summary>
        /// No watermark text always hides the label; otherwise it shows only while the input is
        /// empty.
        /// </summary>
        private void WaterMarkToggel(object sender, EventArgs arg)
        {
            if (label.Text.Length <= 0)
            {
                label.Visible = false;
                return;
            }

            if (textBox.Text.Length <= 0)
            {
                label.Visible = true;
                return;
            }

            label.Visible = false;

        }

        #endregion
    }


}
