/*
 * Small topmost notice shown at the lower right of the screen for a sign-in reminder ("Login")
 * or new error logs ("Error"). A click on the message answers DialogResult.OK; closing the window
 * answers Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentPopUp : Form
    {
        public AgentPopUp(string kind)
        {
            InitializeComponent();

            this.lblTitle.Text = kind == "Login" ? "로그인 알림" : "로그 알림";

            // 트레이 근처(화면 오른쪽 아래)에 표시
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
        }

        /// <summary>
        /// 알림 문구
        /// </summary>
        public string Value
        {
            get { return this.lblMessage.Text; }
            set { this.lblMessage.Text = value; }
        }

        /* 메시지 클릭 */
        private void lblMessage_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
