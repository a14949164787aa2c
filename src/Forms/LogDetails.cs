/*
 * Shows a borderless, topmost popup that closes itself whenever it loses activation and, from its
 * detail button, opens the stored link in an AgentWebBrowser window.
 */
using System;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public partial class LogDetails : Form
    {
        /// <summary>
        /// Static, so a link set through any instance is shared by every LogDetails.
        /// </summary>
        private static string _link = "";
        private const string _linkFormat = "{0}://{1}:{2}/efweb/index.do?SSOServiceType=C&MENU_ID=EF07013003&SHOW_YN=Y";

        public string Link { get { return _link; } set { _link = value; } }

        public string LinkFormat { get { return _linkFormat; } }

        public LogDetails()
        {
            InitializeComponent();

            Deactivate += new EventHandler(LogDetails_Deactivate);
        }

        /// <summary>
        /// Closing on Deactivate makes a click anywhere outside dismiss the popup.
        /// </summary>
        private void LogDetails_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDtlView_Click(object sender, EventArgs e)
        {
            AgentWebBrowser browser = new AgentWebBrowser(_link, "요청자료 조회", "EF00000016");
            
            browser.StartPosition = FormStartPosition.CenterScreen;
            
            browser.Show();
        }
    }
}
