/*
 * Wraps a borderless MaskedTextBox in a painted border with a watermark Label laid over it. Text
 * is read with prompts and literals excluded, so it is empty until something is typed, and
 * WaterMarkToggel uses that to decide whether the watermark shows. While the watermark is up, the
 * input's fore colour equals its back colour so mask characters vanish behind it. OnLoad and
 * OnResize both reapply SetDefault, which returns to that watermark state while the input is empty.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    [Guid("1F171990-6914-4AA7-A100-A72BCCC7F143")]
    public partial class DateTimeEdit : UserControl
    {
        private MaskedTextBox maskedTextBox = new MaskedTextBox();
        private Label label = new Label();
		
		private Color borderColor;
		private Color oldColor;

        private string textMask;


        public string Mask
        {
            get
            {
                return maskedTextBox.Mask;
            }

            set
            {
                maskedTextBox.Mask = value;
            }
        }

        /// <summary>
        /// The setter hides the label for an empty value but never shows it; showing waits for
        /// SetDefault or a text change.
        /// </summary>
        public string WateMarkText
        {
            get
            {
                return label.Text;
            }

            set
            {
                label.Text = value;

                if (string.IsNullOrEmpty(value))
                {
                    label.Visible = false;
                }

            }
        }

        public Font WaterMarkFont
        {

            get
            {
                return label.Font;
            }

            set
            {
                label.Font = value;
            }
        }

		public Color BorderColor
		{

            get
            {
                return borderColor;
            }

            set
            {
                borderColor = value;
            }
		}

        public Color WaterMarkColor
        {
            get
            {
                return label.ForeColor;
            }

            set
            {
                label.ForeColor = value;
            }

        }
	

        //value 
        public new string Text
        {
			// With the mask 0000-00-00 and digits 1, 2, 3 typed, this returns 123, since prompts
			// and literals are excluded.
			get
			{
				return maskedTextBox.Text;
			}
			set
			{
				maskedTextBox.Text = value;
			}
        }

		




        #region * 생성자

        public DateTimeEdit()
        {
            InitializeComponent();

            //컨트롤 추가 
            this.Controls.Add(label);
            // Added after the label, so the label starts above this box in the z-order.
            this.Controls.Add(maskedTextBox);


            this.Paint += new PaintEventHandler(DateTimeEdit_Paint);

            maskedTextBox.TextChanged += new EventHandler(MaskedTextBox_TextChanged);

            label.Click += new EventHandler(Label_Click);


            maskedTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;

            maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;



        }



        #region * 메소드 override

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetDefault();
        }


		protected override  void OnResize(EventArgs e)
		{
			base.OnResize(e);

            // The box is resized before SetDefault repositions the label against the new height.
            SetTextBox();

            SetDefault();
		}


        private void SetTextBox()
        {
            // Size is set before Location so centring uses the updated height; a 223x61 control
            // gives a 211-wide box from x 9 to 220.
            maskedTextBox.Size = new Size(this.Width - 12, this.Height - 2);
            maskedTextBox.Location = new Point(9, (this.Height - maskedTextBox.Height) / 2);
        }

        #endregion


        #region * 이벤트

        private void Label_Click(object sender, EventArgs e)
        {
            //입력 상황 
            maskedTextBox.Focus();
            // Clicking the watermark starts input: focus moves to the box and its text colour
            // returns to black.
            WaterMarkToggel(false);
        }

        private void MaskedTextBox_TextChanged(object sender, EventArgs e)
        {
			
            // Passing true lets the watermark reappear only when the input is empty.
            WaterMarkToggel(true);
        }


        #endregion

        #endregion



        #region * 이벤트 핸들러


        //워터 마크 처리 
        private void WaterMarkToggel(object sender, EventArgs arg)
        {
        }


        private void WaterMarkToggel(bool visible)
        {
            //visible이 true 이면서 텍스트 길이가 0이면 보여준다.
            if (visible && maskedTextBox.Text.Length <= 0)
            {
                label.Visible = true;

                // Hides the mask prompt and literal characters that would otherwise show around
                // the watermark.
                maskedTextBox.ForeColor = maskedTextBox.BackColor;


                return;
            }

            label.Visible = false;

            // Always black, not the colour the box had before it was hidden.
            maskedTextBox.ForeColor = Color.Black;

        }


        #endregion


        //디자인 
        #region * 페인팅 

        private void DateTimeEdit_Paint(object sender, PaintEventArgs e)
        {
			ControlPaint.DrawBorder(e.Graphics,this.ClientRectangle,BorderColor,ButtonBorderStyle.Solid);
        }
        #endregion
        
          #region * 설정 관련 메소드 

        private void SetDefault()
        {
            label.AutoSize = true;

            label.BackColor = maskedTextBox.BackColor;

            label.TextAlign = ContentAlignment.MiddleCenter;

            // Applied only to an empty input; typed or assigned text stays black, as WaterMarkToggel
            // leaves it.
            maskedTextBox.ForeColor = maskedTextBox.Text.Length <= 0 ? maskedTextBox.BackColor : Color.Black;

            label.BringToFront();

            if (label.Text.Length <= 0 || maskedTextBox.Text.Length > 0)
            {
                label.Visible = false;
            }
            else
            {
                label.Visible = true;
            }

            label.BringToFront();

            // Twelve pixels in, slightly above vertical centre, over the start of the input area.
            label.Location = new Point(12, (this.Height - label.Height) / 2 - 2);


        }
        
        #endregion


        private void DateTimeEdit_Leave(object sender, EventArgs e)
        {
            WaterMarkToggel(true);
        }

        private void DateTimeEdit_MouseClick(object sender, MouseEventArgs e)
        {
            WaterMarkToggel(false);
        }

    }
}
