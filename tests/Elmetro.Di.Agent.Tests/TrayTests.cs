/*
 * Drives the agent's tray from inside a child test run. Helpers rewrite the app config file,
 * answer dialogs through Host.Answer, start the tray and wait for its notice, and reach non-public
 * fields and methods by reflection. The tests cover sign-in and sign-out, the main window tabs,
 * the about box, my-menu, link pages, the broker, restart and exit. They check the text Host
 * records, the token read through TrayIcon.fnGetToken, the config file and files on disk. Restart
 * and exit end the child process, so their results come back through a file the parent reads.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Forms;
using Elmetro.Di.Agent.Model.Response;
using Elmetro.Di.Agent.Properties;
using Elmetro.Di.Api.Contract.Impl;
using Elmetro.Di.Api.Util;
using Xunit;
using TextBox = System.Windows.Forms.TextBox;

namespace Elmetro.Di.Agent.Tests
{
    public class TrayTests
    {
        /// <summary>
        /// Flags for the non-public instance members that Field and the reflective method calls
        /// below reach.
        /// </summary>
        private const BindingFlags Inside = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Sets settings in the config file, as if set before the agent reads them.</summary>
        internal static void Config(params string[] pairs)
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // Pairs alternate key and value, so Config("A", "1", "B", "2") sets A to 1 and B to 2.
            // An odd count throws on pairs[i + 1], and a key with no add element fails on the null
            // cast.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                ((XmlElement)doc.SelectSingleNode("//add[@key='" + pairs[i] + "']")).SetAttribute("value", pairs[i + 1]);
            }
            doc.Save(file);
            // Without the refresh, ConfigurationManager would keep serving the appSettings values
            // it cached before the file was saved.
            ConfigurationManager.RefreshSection("appSettings");
        }

        internal static string Setting(string key) => ConfigurationManager.AppSettings[key];

        /// <summary>
        /// With no window type to drive, every window other than a message box is cancelled.
        /// </summary>
        internal static IDisposable Answer(Func<string, DialogResult> box = null) => Answer<Form>(null, box);

        /// <summary>Answers message boxes with box(text) or OK, hands a T window once to drive on its thread, cancels the rest.</summary>
        internal static IDisposable Answer<T>(Action<T> drive, Func<string, DialogResult> box = null) where T : Form
        {
            var handed = new System.Collections.Generic.HashSet<Form>();
            return Host.Answer((form, text) =>
            {
                // Message boxes are recognised by type name and answered by box with their text,
                // or with OK when no box is given.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    return box != null ? box(text) : DialogResult.OK;
                }
                // The lock keeps the check and Add on handed together if the callback runs for
                // several windows at once.
                lock (handed)
                {
                    if (drive == null || !(form is T))
                    {
                        return DialogResult.Cancel;
                    }
                    // Add is true only the first time a form is seen, so drive is queued once per
                    // window, on that form's own thread through BeginInvoke. Returning null gives
                    // Host no result for the window, unlike the Cancel above.
                    if (handed.Add(form))
                    {
                        form.BeginInvoke(drive, form);
                    }
                    return null;
                }
            });
        }

        internal static TrayIcon Tray()
        {
            // Starts a tray with a fresh Common and fails the test if Initialize clears run. It
            // then waits until Host has recorded a text that begins with the notice title; the
            // failure message lists everything seen, joined by |.
            TrayIcon tray = new TrayIcon(new Common());
            bool run = true;
            tray.Initialize(ref run);
            Assert.True(run, "not started");
            Assert.True(Host.WaitFor(() => Host.Seen.ToArray().Any(text => text.StartsWith("ELMETRO e-Form Agent - 공지사항"))), "no notice: " + string.Join("|", Host.Seen));
            return tray;
        }

        /// <summary>
        /// Context menu items are looked up by their Name, such as mnuLogin or mnuExit.
        /// </summary>
        internal static ToolStripItem Item(TrayIcon tray, string name) => tray.ni.ContextMenuStrip.Items[name];

        /// <summary>
        /// Reads a non-public instance field by name from the runtime type. A wrong name gives a
        /// null FieldInfo and a NullReferenceException; a wrong T gives an InvalidCastException.
        /// </summary>
        internal static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Inside).GetValue(owner);

        /// <summary>
        /// Clicks a form's private button field, found by name, through PerformClick as a user
        /// would.
        /// </summary>
        internal static void Press(Form form, string button) => Field<Button>(form, button).PerformClick();

        internal static T[] Open<T>() => Application.OpenForms.OfType<T>().ToArray();

        /// <summary>
        /// The main window shows its current tab as the first control of its private pnForm panel.
        /// </summary>
        internal static Form Tab(MainForm main) => (Form)Field<Panel>(main, "pnForm").Controls[0];

        /// <summary>
        /// Serialises an icon to bytes so that two icons can be compared by content with
        /// Assert.Equal.
        /// </summary>
        private static byte[] Bytes(Icon icon)
        {
            MemoryStream bytes = new MemoryStream();
            icon.Save(bytes);
            return bytes.ToArray();
        }

        private static string Token()
        {
            // TrayIcon.fnGetToken fills this builder, whose starting capacity is 2000. After
            // sign-out the tests expect it to come back empty.
            StringBuilder token = new StringBuilder(2000);
            TrayIcon.fnGetToken(token);
            return token.ToString();
        }

        /// <summary>Processes that run program exe of this folder.</summary>
        internal static Process[] Running(string exe) => Process.GetProcesses().Where(p => Line(p).Contains(Application.StartupPath) && Line(p).Contains(exe)).ToArray();

        /// <summary>
        /// Reads the process's command line from /proc. A read that fails with IOException yields
        /// an empty line, which does not match the folder and exe in Running.
        /// </summary>
        private static string Line(Process p)
        {
            try { return File.ReadAllText("/proc/" + p.Id + "/cmdline"); } catch (IOException) { return ""; }
        }

        /// <summary>
        /// Kills every process whose command line names both this folder and exe.
        /// </summary>
        internal static void Kill(string exe) => Array.ForEach(Running(exe), p => p.Kill());

        /// <summary>Runs the stand-in name.exe of this folder.</summary>
        private static Process StartNamed(string name) => Process.Start(Path.Combine(Application.StartupPath, name + ".exe"));

        /// <summary>
        /// The sign-in item and exit item texts, which the tests expect to change together on
        /// sign-in and sign-out.
        /// </summary>
        private static string[] Texts(TrayIcon tray) => new[] { Item(tray, "mnuLogin").Text, Item(tray, "mnuExit").Text };

        [Fact]
        public void SignInRefusesAWrongCodeAndTurnsTheTrayToSignOutAndBack()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Answer<AgentLoginForm>(form =>
            {
                // Three codes are refused for length or form (seven digits, a trailing letter, a
                // leading space), and the eight-digit one is accepted.
                foreach (string code in new[] { "1234567", "1234567a", " 1234567", "12345678" })
                {
                    Field<TextBox>(form, "txtYkiho").Text = code;
                    Press(form, "btnLogin");
                }
            }))
            {
                TrayIcon tray = Tray();
                Item(tray, "mnuLogin").PerformClick();

                // Exactly three refusal notices, one for each bad code.
                Assert.Equal(3, Host.Seen.Count(text => text.Contains("입력한 요양기관기호 자릿수 또는 형식을 확인해 주세요.")));
                // The code is kept only encrypted in the config file: decrypting Ykiho gives it
                // back, and the plain digits do not appear in the file.
                Assert.Equal("12345678", EncryptionUtil.DecryptStringFromBytes(Setting("Ykiho")));
                Assert.DoesNotContain("12345678", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                // After sign-in, the token names the institution prefixed with ElmetroOrganNo.
                Assert.Contains("ElmetroOrganNo12345678", Token());
                Assert.Equal(new[] { "ELMETRO e-Form Agent 로그아웃", "종료 (LogOut)" }, Texts(tray));
                Assert.Equal(Bytes(Resources.EformElmetro_Online), Bytes(tray.ni.Icon));

                // A second click of the same item signs out, clearing the token and restoring the
                // texts and the icon without _Online.
                Item(tray, "mnuLogin").PerformClick();
                Assert.Contains("로그아웃 되었습니다.", Host.Seen.Last());
                Assert.Equal("", Token());
                Assert.Equal(new[] { "ELMETRO e-Form Agent 로그인", "종료" }, Texts(tray));
                Assert.Equal(Bytes(Resources.EformElmetro), Bytes(tray.ni.Icon));
            }
        }

        [Fact]
        public void StartUpLoginPopupOpensTheLoginWindow()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            Config("Doc.TypeSq1Rvd", "Y");
            // Every notice already stored and read, so no notice window draws beside the login popup on a second UI thread (Mono's GDI+ can crash).
            typeof(TrayIcon).GetMethod("createtable_TBIEF101", Inside).Invoke(System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(TrayIcon)), null);
            StartTests.Scalar("insert into TBIEF101 (REQ_DATA_NO, NTFC_TY_SYM, READ_CHECK, SERVER_TYPE) values ('9999999999', '04', 'Y', 'Ope'), ('9999999999', '03', 'Y', 'Ope')");
            using (Host.Server())
            using (Host.Answer((form, text) => form is AgentPopUp ? DialogResult.OK : DialogResult.Cancel))
            {
                bool run = true;
                new TrayIcon(new Common()).Initialize(ref run);
                // The login window appears after Initialize returns, so the test waits until
                // exactly one is open.
                Assert.True(Host.WaitFor(() => Open<AgentLoginForm>().Length == 1));
                Assert.Contains(Host.Seen, text => text.Contains("로그인 알림") && text.Contains("클릭하여 로그인"));
            }
        }

        [Fact]
        public void DoubleClickAndMenuItemsOpenOneMainWindowOnTheirTabs()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Answer())
            {
                TrayIcon tray = Tray();
                // Signed in, with a business type, the alerts tab asks nothing from its worker thread (where Mono's UI can hang).
                Config("Doc.TypeSq1Rvd", "Y");
                Elmetro.Di.Api.Contract.PublicTokenService._tokenLoginStatus = true;
                // OnDoubleClick is protected on NotifyIcon, so it is invoked by reflection to act
                // as a user's double-click. It must open one main window on the settings tab.
                typeof(NotifyIcon).GetMethod("OnDoubleClick", Inside).Invoke(tray.ni, new object[] { EventArgs.Empty });
                MainForm main = Open<MainForm>().Single();
                Assert.IsType<AgentSettingForm>(Tab(main));

                string[] items = { "mnuLog", "mnuNotice", "mnuFileUpload", "mnuSetting" };
                Type[] tabs = { typeof(AgentDevLogForm), typeof(AgentBizNoticeForm), typeof(AgentFileUploadForm), typeof(AgentSettingForm) };
                // Items and tabs are matched by index: each click must reuse the same main window
                // and switch it to tabs[i].
                for (int i = 0; i < items.Length; i++)
                {
                    Item(tray, items[i]).PerformClick();
                    Assert.Same(main, Open<MainForm>().Single());
                    Assert.IsType(tabs[i], Tab(main));
                }
                // The picture box's click is raised the same way, through the protected
                // PictureBox.OnClick.
                typeof(PictureBox).GetMethod("OnClick", Inside).Invoke(Field<PictureBox>(main, "pbUserNotice"), new object[] { EventArgs.Empty });
                Assert.IsType<AgentUserNoticeForm>(Tab(main));
            }
        }

        [Fact]
        public void AboutShowsTheAgentsVersions()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            string[] keys = ("Elmetro.Di.Agent Elmetro.Di.Api Elmetro.Ef.Eform Elmetro.Token Elmetro.Di.Com Elmetro.Ef.Agent.Update Elmetro.Ef.Chuna Elmetro.Ef.View"
                + " Elmetro.Ef.WebSocket Std_Vld_Elmetro Elmetro.Ef.Etc Elmetro.Di.FileUpload Elmetro.Ef.Msc Elmetro.Dynamic").Split(' ');
            // Each its own version, but the updater's, which the start-up update check compares with the server's.
            Config(keys.Where(k => k != "Elmetro.Ef.Agent.Update").SelectMany(k => new[] { k, "2.0.0.0" + Array.IndexOf(keys, k).ToString("00") }).ToArray());
            // info is set by drive on the window's thread and read after the menu click returns.
            AgentInfoForm info = null;
            using (Host.Server())
            using (Answer<AgentInfoForm>(form =>
            {
                info = form;
                Press(form, "btnOk");
            }))
            {
                Item(Tray(), "mnuAbout").PerformClick();

                Assert.Equal("운영서버", Field<Label>(info, "lblServer").Text);
                // Names and keys are zipped by position: names are Agent, API, then the keys from
                // the third on. So the rows expected are "Agent " plus
                // Setting("Elmetro.Di.Agent"), "API " plus Setting("Elmetro.Di.Api"),
                // "Elmetro.Ef.Eform " plus its setting, and so on for all fourteen.
                Assert.Equal(new[] { "Agent", "API" }.Concat(keys.Skip(2)).Zip(keys, (name, key) => name + " " + Setting(key)),
                    Field<ListView>(info, "lvVersion").Items.Cast<ListViewItem>().Select(row => row.SubItems[0].Text + " " + row.SubItems[1].Text));
            }
        }

        [Fact]
        public void MyMenuSavesChosenLinksThatTheTrayMenuShowsUnderMyMenu()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            string[] listed = null;
            using (Host.Server())
            using (Answer<AgentMyMenuForm>(form =>
            {
                DataGridViewRow[] rows = Field<DataGridView>(form, "grdMenu").Rows.Cast<DataGridViewRow>().ToArray();
                // Each grid row carries its MasterDataJson in Tag; listed keeps the menu ids in
                // grid order.
                listed = rows.Select(row => ((MasterDataJson)row.Tag).menuId).ToArray();
                // Rows 1 and 2, which are EF02000000 and EF03010000 by the order asserted below,
                // are checked before saving.
                rows[1].Cells["CHK"].Value = rows[2].Cells["CHK"].Value = true;
                Press(form, "btnSave");
            }))
            {
                TrayIcon tray = Tray();
                Item(tray, "mnuPortal").PerformClick();

                // Only the links that have an address are offered.
                Assert.Equal(new[] { "EF01000000", "EF02000000", "EF03010000", "EF03020000" }, listed);
                // Mymenu.json is stored encrypted: the id is absent from the raw text and present
                // once decrypted.
                string saved = File.ReadAllText(Path.Combine(Application.StartupPath, "Mymenu.json"));
                Assert.DoesNotContain("EF02000000", saved);
                Assert.Contains("EF02000000", EncryptionUtil.DecryptStringFromBytes(saved));

                // CreateMenu is private and builds a fresh context menu, so calling it shows what
                // the tray would offer after the save.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(TrayIcon).GetMethod("CreateMenu", Inside).Invoke(tray, null);
                ToolStripMenuItem mine = menu.Items.OfType<ToolStripMenuItem>().Single(item => item.Text == "마이메뉴");
                Assert.Equal(new[] { "서식 안내", "사용자 설명서" }, mine.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
                // The my-menu item is keyed by menu id and carries the page address in Tag.
                Assert.Equal(Page("EF02000000"), mine.DropDownItems["EF02000000"].Tag);
            }
        }

        /// <summary>
        /// The address a link opens is the local port from DocServer.Ope.Port plus the menu id, for
        /// example index.do?MENU_ID=EF02000000.
        /// </summary>
        private static string Page(string menuId) => "http://127.0.0.1:" + Setting("DocServer.Ope.Port") + "/efweb/index.do?MENU_ID=" + menuId;

        private static ToolStripMenuItem Link(TrayIcon tray, string menuId)
        {
            ToolStripItemCollection items = ((ToolStripMenuItem)tray.ni.ContextMenuStrip.Items[0]).DropDownItems;
            // Finds a link under the first tray item, either directly or one submenu down. Single
            // fails if the id is in no submenu or in more than one.
            return (ToolStripMenuItem)(items[menuId] ?? items.OfType<ToolStripMenuItem>().Select(item => item.DropDownItems[menuId]).Single(item => item != null));
        }

        [Fact]
        public void LinkMenuOpensItsPageInTheBrowser()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Answer())
            {
                Link(Tray(), "EF02000000").PerformClick();

                AgentWebBrowser page = Open<AgentWebBrowser>().Single();
                Assert.Equal(Page("EF02000000"), page.Url);
                // The title joins the business text, menu name, id, the current institution code
                // (empty here, before any sign-in) and the server.
                Assert.Equal("e-Form 업무 - 서식 안내 (EF02000000) - 현재기관기호() - 운영", page.Text);
            }
        }

        [Fact]
        public void LinksWithoutAPageAnswerAndSsoLinksCheckTheSettingTheCodeAndTheSignIn()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            bool renew = false;
            using (Host.Server())
            using (Answer(box: text => renew ? DialogResult.Yes : DialogResult.No))
            {
                TrayIcon tray = Tray();
                // said holds the count of recorded texts, so an unchanged count shows that
                // EF03000000 answers its click with nothing.
                int said = Host.Seen.Count;
                Link(tray, "EF03000000").PerformClick();
                Assert.Equal(said, Host.Seen.Count);
                Link(tray, "EF03020000").PerformClick();
                Assert.Contains("현재 설정된 서버에서는 조회할 수 없는 페이지입니다.", Host.Seen.Last());

                // Before Ykiho is configured, the SSO link asks for sign-in.
                ToolStripMenuItem sso = Link(tray, "EF01000000");
                sso.PerformClick();
                Assert.Contains("로그인이 필요한 서비스 입니다.", Host.Seen.Last());
                // Ykiho is written encrypted, the way the sign-in window stores it. With
                // SsoNoUse.Yn set to Y, the link reports SSO as unused instead.
                Config("Ykiho", EncryptionUtil.EncryptStringToBytes("12345678"), "SsoNoUse.Yn", "Y");
                sso.PerformClick();
                Assert.Contains("SSO 사용안함", Host.Seen.Last());

                // Not signed in: signs in as the configured institution and opens; signed in so: opens.
                Config("SsoNoUse.Yn", "N");
                sso.PerformClick();
                Assert.Contains("ElmetroOrganNo12345678", Token());
                sso.PerformClick();
                Assert.Equal(2, Open<AgentWebBrowser>().Length);

                // Signed in as another: asks; No keeps that sign-in, Yes signs in again as the configured one.
                new DocService().userToken("87654321");
                // The agent is already signed in as 87654321 and renew is false, so the question
                // is answered No. The token stays and no window is added.
                sso.PerformClick();
                Assert.Contains("다른 요양기관으로 SSO 로그인 되어 있습니다. 현재 서비스를 요청한 기관(12345678)", Host.Seen.Last());
                Assert.Contains("ElmetroOrganNo87654321", Token());
                Assert.Equal(2, Open<AgentWebBrowser>().Length);
                // With renew true the question is answered Yes: the token moves to 12345678 and a
                // third window opens, titled with that code.
                renew = true;
                sso.PerformClick();
                Assert.Contains("ElmetroOrganNo12345678", Token());
                Assert.Equal("e-Form 업무 - 요청자료 조회 (EF01000000) - 현재기관기호(12345678) - 운영", Open<AgentWebBrowser>()[2].Text);

                // On server type Brk the link is refused and the window count stays at three.
                Config("Server.Type", "Brk");
                sso.PerformClick();
                Assert.Contains("현재 설정된 전송서버(브로커)에서는 사용할 수 없는 기능입니다.", Host.Seen.Last());
                Assert.Equal(3, Open<AgentWebBrowser>().Length);
            }
        }

        [Fact]
        public void BrokerMenuStartsTheBrokerOrSignalsARunningOne()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Answer())
            {
                try
                {
                    TrayIcon tray = Tray();
                    Item(tray, "mnuWebSocket").PerformClick();
                    // The first click starts one broker, found by a command line naming this
                    // folder.
                    Assert.True(Host.WaitFor(() => Running("ElmetroBroker.exe").Length == 1));
                    Item(tray, "mnuWebSocket").PerformClick();
                    // The second click, with the broker running, must not start another. The pause
                    // gives a wrongly started second broker time to appear before the count.
                    Thread.Sleep(2000);
                    Assert.Single(Running("ElmetroBroker.exe"));
                }
                finally
                {
                    // The broker is killed even when an assert fails, so none outlives the test.
                    Kill("ElmetroBroker.exe");
                }
            }
        }

        /// <summary>
        /// True when the log holds exactly one end message. Equals compares 1L with the boxed long
        /// that SQLite returns for count(*).
        /// </summary>
        private static bool EndLogged() => 1L.Equals(StartTests.Scalar("select count(*) from Log where message like '%ELMETRO e-Form Agent를 종료합니다.%'"));

        [Fact]
        public void RestartAsksEndsTheUploaderAndStartsTheAgentAgain()
        {
            // Under Mono, Application.Restart starts this test again in its folder, and the parent waits for it.
            if (!Host.InChild) { Assert.Equal("uploader ended True, end logged True", File.ReadAllText(Path.Combine(Host.Run(this), "restart.txt"))); return; }
            // restart.txt carries state across the restart: first the uploader's process id, then
            // the result the parent reads.
            string note = Path.Combine(Application.StartupPath, "restart.txt");
            // Found only in the run started by the restart. That run looks up the uploader by the
            // saved id, kills it if it is still alive and writes the result. "uploader ended True"
            // means no process had that id any more.
            if (File.Exists(note))
            {
                Process uploader = Process.GetProcesses().SingleOrDefault(p => p.Id.ToString() == File.ReadAllText(note));
                uploader?.Kill();
                File.WriteAllText(note, "uploader ended " + (uploader == null) + ", end logged " + EndLogged());
                return;
            }
            // yes starts false, so the first restart question is answered No and the uploader must
            // keep running.
            bool yes = false;
            using (Host.Server())
            using (Answer(box: text => yes && text.Contains("재시작 합니다.") ? DialogResult.Yes : DialogResult.No))
            {
                TrayIcon tray = Tray();
                File.WriteAllText(note, StartNamed("Elmetro.Di.FileUpload").Id.ToString());
                try
                {
                    // The pause lets the uploader start before the first restart click.
                    Thread.Sleep(1000);
                    Item(tray, "mnuRestart").PerformClick();
                    Assert.Single(Process.GetProcessesByName("Elmetro.Di.FileUpload"));
                    yes = true;
                    Item(tray, "mnuRestart").PerformClick();
                }
                finally
                {
                    Kill("Elmetro.Di.FileUpload.exe");
                }
                // Reached only if the second restart click returns instead of ending the process.
                throw new Exception("the agent did not end");
            }
        }

        [Fact]
        public void ExitLogsSignsOutStopsTheServiceAndEnds()
        {
            if (!Host.InChild) { Assert.Equal("service stopped True, end logged True, token ", File.ReadAllText(Path.Combine(Host.Run(this), "exit.txt"))); return; }
            using (Host.Server())
            using (Answer())
            {
                TrayIcon tray = Tray();
                // Signs in as 12345678 so that exit has a token to clear.
                new DocService().userToken("12345678");
                // The check runs at process exit, after the agent ends. A WebException from the
                // service URL counts as stopped, and the file records that, the end log and the
                // token, which the parent expects to be empty.
                AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
                {
                    bool stopped = false;
                    try { new System.Net.WebClient().DownloadString(Field<Common>(tray, "sys").ServiceManager.ServiceUrl + "/"); }
                    catch (System.Net.WebException) { stopped = true; }
                    File.WriteAllText(Path.Combine(Application.StartupPath, "exit.txt"), "service stopped " + stopped + ", end logged " + EndLogged() + ", token " + Token());
                };

                Item(tray, "mnuExit").PerformClick();
                // Reached only if the exit click returns instead of ending the process.
                throw new Exception("the agent did not end");
            }
        }
    }
}
