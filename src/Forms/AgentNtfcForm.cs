/*
 * Popup for unlinked (미연계) data requests. TrayIcon shows it once and, while it is open, sets
 * title, regdt and content again on the open window from its own thread; the setters therefore
 * update the controls on the window's thread.
 */
using System;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentNtfcForm : CommonForm
    {
        /// <summary>
        /// 팝업이 떠 있는 동안 true
        /// </summary>
        public static bool popup = false;

        private string _title = string.Empty;
        private string _regdt = string.Empty;
        private string _content = string.Empty;

        public AgentNtfcForm(Common common) : base(common)
        {
            InitializeComponent();
        }

        public string title
        {
            get { return _title; }
            set { _title = value; SetText(this.lblTitle, value); }
        }

        public string regdt
        {
            get { return _regdt; }
            set { _regdt = value; SetText(this.lblRegdt, value); }
        }

        public string content
        {
            get { return _content; }
            set { _content = value; SetText(this.richContent, value); }
        }

        private void SetText(System.Windows.Forms.Control target, string text)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(new Action(() => target.Text = text));
            }
            else
            {
                target.Text = text;
            }
        }

        private void AgentNtfcForm_Load(object sender, EventArgs e)
        {
            popup = true;
        }

        private void AgentNtfcForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            popup = false;
        }

        /* 확인 */
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
