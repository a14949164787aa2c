using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Xunit;

namespace Elmetro.Di.Agent.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBringsTheAgentToItsTray()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Host.Answer((form, text) => DialogResult.Cancel))
            {
                Common sys = new Common();
                TrayIcon tray = new TrayIcon(sys);
                bool run = true;
                tray.Initialize(ref run);

                Assert.True(run);
                Assert.Equal("ELMETRO e-Form Agent - 운영서버", tray.ni.Text);
                string[] items = tray.ni.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                System.Console.WriteLine(string.Join("|", items));
                Assert.Contains("종료", items);
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Application.StartupPath + "/data/fhira.db"))
                {
                    conn.Open();
                    Assert.Equal(2L, new SQLiteCommand("select count(*) from sqlite_master where name in ('Log', 'TBIEF101')", conn).ExecuteScalar());
                    System.Console.WriteLine(new SQLiteCommand("select group_concat(message, ' / ') from Log", conn).ExecuteScalar());
                }
                System.Console.WriteLine(sys.ServiceManager.ServiceUrl);
                System.Console.WriteLine(new WebClient().DownloadString(sys.ServiceManager.ServiceUrl + "/"));
            }
        }
    }
}
