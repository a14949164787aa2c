/*
 * Exercises the agent's start-up update check against the server from Host. An older recorded
 * updater version makes start-up fetch the server's updater, run it and stop. A check with no
 * server offers retry and then goes on. CheckAvailableAgentUpdateVersion fails on an updater file
 * of another size, or on type libraries that are empty, missing or older than their DLL. Settings
 * are written straight into the config file, and started processes are found through /proc command
 * lines.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Elmetro.Di.Agent.Control;
using Xunit;

namespace Elmetro.Di.Agent.Tests
{
    public class UpdateTests
    {
        // Writes settings into the config file the agent reads, as its settings screen would.
        public static void Set(string value, params string[] keys)
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // Every key gets the same value. A key with no add element under appSettings leaves a
            // null element, and SetAttribute then throws.
            foreach (string key in keys)
            {
                ((XmlElement)doc.SelectSingleNode("//appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
            }
            doc.Save(file);
            // Refreshing makes the next AppSettings read see the saved file rather than cached
            // values.
            ConfigurationManager.RefreshSection("appSettings");
        }

        // Ids of the running processes started from this program folder's file name.
        private static int[] Started(string name)
        {
            // Only numeric /proc entries are process ids. Backslashes become slashes so a
            // Windows-style path still matches, and entries that cannot be read are skipped.
            return Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit))
                .Where(d => { try { return File.ReadAllText("/proc/" + d + "/cmdline").Replace('\\', '/').Contains(Application.StartupPath + "/" + name); } catch { return false; } })
                .Select(int.Parse).ToArray();
        }

        [Fact]
        public void StartWithAnOlderUpdaterDownloadsAndRunsIt()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            Set("0.9.0.001", "Elmetro.Ef.Agent.Update");
            string updater = Path.Combine(Application.StartupPath, "ElmetroAgentUpdate.exe");
            // The local updater is overwritten with text, so a download shows up when its bytes
            // are compared with the server copy under files.
            File.WriteAllText(updater, "old updater");
            using (Host.Server())
            using (Host.Answer((form, text) => DialogResult.Cancel))
            {
                TrayIcon tray = new TrayIcon(new Common());
                bool run = true;
                tray.Initialize(ref run);
                int[] ids = null;
                // ids keeps the last poll's result, so any updater started from this folder is
                // killed before the asserts run.
                bool started = Host.WaitFor(() => (ids = Started("ElmetroAgentUpdate.exe")).Length > 0);
                foreach (int id in ids)
                {
                    Process.GetProcessById(id).Kill();
                }

                // run false means start-up handed over to the updater instead of going on.
                Assert.False(run);
                Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "files", "ElmetroAgentUpdate.exe")), File.ReadAllBytes(updater));
                Assert.Equal("1.0.0.001", ConfigurationManager.AppSettings["Elmetro.Ef.Agent.Update"]);
                Assert.True(started);
                Assert.Empty(Host.Seen);
            }
        }

        [Fact]
        public void FailedUpdateCheckOffersRetryThenGoesOn()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            // No document server: every check fails. Retry (Yes) is offered 3 times, then a last notice.
            bool retry = true;
            using (Host.Answer((form, text) => text.Contains("다시 시도하시겠습니까") ? (retry ? DialogResult.Yes : DialogResult.No) : DialogResult.OK))
            {
                bool run = true;
                new TrayIcon(new Common()).Initialize(ref run);
                Assert.True(run);
                // Each failure is answered Yes three times, then the limit notice is the last
                // recorded text.
                Assert.Equal(3, Host.Seen.Count(t => t.Contains("업데이트 확인에 실패하였습니다")));
                Assert.Contains("업데이트 확인에 3회 이상 실패하였습니다", Host.Seen.Last());

                Host.Seen.Clear();
                retry = false;
                // With retry false, the first question is answered No, so exactly one text is
                // recorded.
                new TrayIcon(new Common()).Initialize(ref run);
                Assert.True(run);
                Assert.Single(Host.Seen);
            }
        }

        [Fact]
        public void UpdateCheckFailsOnAnUpdaterOfOtherSizeAndOnStaleTypeLibraries()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            string dir = Application.StartupPath;
            using (Host.Server())
            using (Host.Answer((form, text) => DialogResult.OK))
            {
                TrayIcon tray = new TrayIcon(new Common());
                // With matching files and libraries, the check passes.
                Assert.True(tray.CheckAvailableAgentUpdateVersion());

                // Same version, other size: the server's updater is fetched again. A fetch that fails
                // (the server cannot read its file) is reported and records no version.
                File.AppendAllText(Path.Combine(dir, "ElmetroAgentUpdate.exe"), "x");
                Set("0.9.0.001", "Elmetro.Ef.Agent.Update");
                using (File.Open(Path.Combine(dir, "files", "ElmetroAgentUpdate.exe"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Assert.False(tray.CheckAvailableAgentUpdateVersion());
                }
                Assert.Contains("파일 다운로드에 실패하였습니다.", Host.Seen.Single());
                Assert.Equal("0.9.0.001", ConfigurationManager.AppSettings["Elmetro.Ef.Agent.Update"]);
                // The next check still fails but fetches the updater, as the byte comparison
                // shows, and the check after it passes.
                Assert.False(tray.CheckAvailableAgentUpdateVersion());
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "files", "ElmetroAgentUpdate.exe")), File.ReadAllBytes(Path.Combine(dir, "ElmetroAgentUpdate.exe")));
                Assert.True(tray.CheckAvailableAgentUpdateVersion());

                // Each .tlb must exist, not be empty and not be older than its .dll.
                File.WriteAllText(Path.Combine(dir, "ElmetroDiCom.tlb"), "");
                File.Delete(Path.Combine(dir, "Elmetro.Ef.Eform.tlb"));
                File.SetLastWriteTime(Path.Combine(dir, "Elmetro.Dynamic.dll"), DateTime.Now.AddDays(1));
                // Each pass fails on the first library still broken, then repairs it with a
                // non-empty .tlb dated two days ahead. That date is newer than the .dll set one
                // day ahead, so each fault is shown on its own.
                foreach (string name in new[] { "ElmetroDiCom", "Elmetro.Ef.Eform", "Elmetro.Dynamic" })
                {
                    Assert.False(tray.CheckAvailableAgentUpdateVersion(), name);
                    File.WriteAllText(Path.Combine(dir, name + ".tlb"), "placeholder");
                    File.SetLastWriteTime(Path.Combine(dir, name + ".tlb"), DateTime.Now.AddDays(2));
                }
                Assert.True(tray.CheckAvailableAgentUpdateVersion());
            }
        }
    }
}
