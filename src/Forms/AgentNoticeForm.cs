/*
 * Popup for the newest unread notice (noticeYn "Y") or data-request alert (noticeYn "N").
 * TrayIcon fills the public fields and calls ShowDialog; the buttons answer OK (open the list in
 * MainForm), Yes (alerts only: open the request page) or Cancel. Once shown, the item is marked
 * read in TBIEF101 so the hourly check does not pop it up again.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Api.Util;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentNoticeForm : CommonForm
    {
        private static string res_directory = Path.Combine(Application.StartupPath, "data");
        private static string strConn = "Data Source=" + res_directory + "\\fhira.db";

        /// <summary>
        /// 팝업이 떠 있는 동안 true
        /// </summary>
        public static bool popup = false;

        public string title = string.Empty;
        public string regdt = string.Empty;
        public string content = string.Empty;
        /// <summary>
        /// 이 건 외에 읽지 않은 알림 수
        /// </summary>
        public string noticecnt = string.Empty;
        public string reqdatano = string.Empty;
        /// <summary>
        /// "Y" 공지사항, "N" 자료요청 알림
        /// </summary>
        public string noticeYn = "Y";

        public AgentNoticeForm(Common common) : base(common)
        {
            InitializeComponent();
        }

        private void AgentNoticeForm_Load(object sender, EventArgs e)
        {
            popup = true;

            if (noticeYn == "N")
            {
                this.Text = "ELMETRO e-Form Agent - 자료요청 알림";
                this.btnView.Text = "알림메시지 보기";
                this.btnReqView.Visible = true;
            }

            this.lblTitle.Text = title;
            this.lblRegdt.Text = regdt;
            this.richContent.Text = content;

            int cnt;
            if (int.TryParse(noticecnt, out cnt) && cnt > 0)
            {
                this.lblNoticeCnt.Text = string.Format("외 {0}건의 읽지 않은 알림이 있습니다.", cnt);
            }
        }

        /* 표시된 알림 읽음 처리 */
        private void AgentNoticeForm_Shown(object sender, EventArgs e)
        {
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand("UPDATE TBIEF101    SET READ_CHECK  = 'Y' WHERE REQ_DATA_NO = @reqDataNo" +
                        "    AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);

                    cmd.Parameters.AddWithValue("@reqDataNo", reqdatano ?? string.Empty);
                    cmd.Parameters.AddWithValue("@serverType", ConfigurationManager.AppSettings["Server.Type"] ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(new Form { TopMost = true }, ex.Message);
                }
            }
        }

        private void AgentNoticeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            popup = false;
        }
    }
}
