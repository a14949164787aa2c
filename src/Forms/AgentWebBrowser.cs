/*
 * Window that opens a server page in a WebBrowser. The caption starts as the given title (callers
 * may set Text afterwards); menuId only identifies the menu the page was opened from. Where no
 * browser engine is available (Mono), creating or navigating the browser may fail; the window
 * still opens, and Url keeps the address it was handed.
 */
using System;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentWebBrowser : Form
    {
        private WebBrowser webBrowser;

        public AgentWebBrowser(string url, string title, string menuId)
        {
            InitializeComponent();

            this.Url = url;
            this.Text = title;

            try
            {
                this.webBrowser = new WebBrowser();
                this.webBrowser.Dock = DockStyle.Fill;
                this.webBrowser.Name = "webBrowser";
                this.Controls.Add(this.webBrowser);
                this.webBrowser.Navigate(url);
            }
            catch (Exception)
            {
                // 브라우저 엔진이 없는 환경: 창만 표시
            }
        }

        /// <summary>
        /// 브라우저에 넘긴 주소
        /// </summary>
        public string Url { get; }
    }
}
