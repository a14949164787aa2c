/*
 * Checks a full start-up of the agent with an encrypted my-menu file in place, a server started by
 * Host and every dialog cancelled. The test first takes the global mutex, then initialises the
 * tray. It then inspects the tray's text and menu, the SQLite database under data/fhira.db and the
 * local service's answer.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Api.Util;
using Xunit;

namespace Elmetro.Di.Agent.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Opens a new connection to the agent's database in the program folder for each query and
        /// returns the first column of the first row. SQLite returns count(*) as a long, which is
        /// why callers compare with 2L and 1L.
        /// </summary>
        public static object Scalar(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "data", "fhira.db")))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        [Fact]
        public void StartBringsTheAgentToItsTray()
        {
            // Outside the child, the test hands itself to Host.Run and returns, so the body below
            // runs only where Host.InChild is true.
            if (!Host.InChild) { Host.Run(this); return; }
            File.WriteAllText(Path.Combine(Application.StartupPath, "Mymenu.json"), EncryptionUtil.EncryptStringToBytes(
                "{\"Data\":[{\"menuId\":\"EF02000000\",\"menuNm\":\"서식 안내\",\"menuUrlAddr\":\"http://127.0.0.1:18089/efweb/index.do\",\"bizTxt\":\"e-Form 업무\"}]}"));
            using (Host.Server())
            using (Host.Answer((form, text) => DialogResult.Cancel))
            {
                Assert.True(Common.GetGlobalMutex("d1198438-7054-41d8-9299-2ee060c49528"));
                bool second = true;
                // A second take of the same mutex from another thread must fail while this thread
                // still holds it. The thread is joined before second is read.
                Thread other = new Thread(() => second = Common.GetGlobalMutex("d1198438-7054-41d8-9299-2ee060c49528"));
                other.Start();
                other.Join();
                Assert.False(second);

                Common sys = new Common();
                TrayIcon tray = new TrayIcon(sys);
                bool run = true;
                tray.Initialize(ref run);

                Assert.True(run);
                Assert.Equal("ELMETRO e-Form Agent - 운영서버", tray.ni.Text);
                ToolStripItemCollection items = tray.ni.ContextMenuStrip.Items;
                Assert.Equal(new[] { "e-Form 업무", "마이메뉴" }, items.Cast<ToolStripItem>().Take(2).Select(i => i.Text));
                Assert.Equal("서식 안내", ((ToolStripMenuItem)items[1]).DropDownItems[0].Text);
                Assert.NotNull(items["mnuAbout"]);
                Assert.NotNull(items["mnuExit"]);
                // Both the log table and TBIEF101 must exist after start-up, and the start message
                // must have been logged once with the server name.
                Assert.Equal(2L, Scalar("select count(*) from sqlite_master where name in ('Log', 'TBIEF101')"));
                Assert.Equal(1L, Scalar("select count(*) from Log where message like '%ELMETRO e-Form Agent를 시작합니다%운영서버%'"));
                Assert.Contains("OK", new WebClient().DownloadString(sys.ServiceManager.ServiceUrl + "/"));
            }
        }
    }
}
