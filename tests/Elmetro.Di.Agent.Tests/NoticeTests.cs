/*
 * Tests run the tray agent's notice, request-alert and error-log popups end to end. Each test that
 * is not already inside Host.InChild passes itself to Host.Run and returns. Otherwise it starts
 * Host.Server, scripts dialog answers with Host.Answer, starts a TrayIcon, then checks the texts
 * collected in Host.Seen and the rows of TBIEF101. Start records the SynchronizationContext of the
 * thread that initialized the tray in the static ui field, and the Ui helpers send every form
 * access to that thread synchronously. For this reason Start must run before any Ui call.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Forms;
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Api.Util;
using Xunit;
using WinControl = System.Windows.Forms.Control;

namespace Elmetro.Di.Agent.Tests
{
    public class NoticeTests
    {
        /// <summary>
        /// Built from the DocServer.Ope.Port app setting on the loopback address. Tests expect a
        /// request alert's Yes to open a browser at this address and a request's detail link to end
        /// with it.
        /// </summary>
        private static readonly string RequestPage = "http://127.0.0.1:" + System.Configuration.ConfigurationManager.AppSettings["DocServer.Ope.Port"]
            + "/efweb/index.do?SSOServiceType=C&MENU_ID=EF07013003&SHOW_YN=Y";

        /// <summary>
        /// Shared by all Ui helpers. Each Start call overwrites it, so it always points at the most
        /// recently started tray's thread.
        /// </summary>
        private static SynchronizationContext ui;

        // Starts the agent here or, for the list screens, as Program.Main does on a UI thread of its own,
        // driven through Ui; this thread waits unpumped. (Mono: BackgroundWorkers complete on the first UI
        // thread; UI threads pumping at once take each other's X events.) Then the start-up notice is closed.
        private static TrayIcon Start(bool onUiThread = false)
        {
            TrayIcon tray = null;
            // Passed by reference to Initialize. Its value after the call is not checked here.
            bool run = true;
            using (ManualResetEvent ready = new ManualResetEvent(false))
            {
                // The lambda captures tray and run, so what it assigns is visible to the caller
                // once ready is set.
                ThreadStart start = () =>
                {
                    tray = new TrayIcon(new Common());
                    tray.Initialize(ref run);
                    // Read after Initialize, so it picks up whatever context is installed on this
                    // thread at that point.
                    ui = SynchronizationContext.Current;
                    // Set before Application.Run, because Run blocks for as long as the loop lives
                    // and the waiting thread would otherwise hang.
                    ready.Set();
                    if (onUiThread)
                    {
                        // Runs a message loop with no main form. This loop is what executes the
                        // callbacks that Ui sends to this thread.
                        Application.Run();
                    }
                };
                if (onUiThread)
                {
                    // A background thread, so it does not keep the process alive once the test
                    // ends.
                    Thread thread = new Thread(start) { IsBackground = true };
                    // WinForms needs an STA thread, and the apartment must be set before Start.
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    // Blocks until tray and ui have been assigned on the new thread.
                    ready.WaitOne();
                }
                else
                {
                    // Inline: no loop is started, and ui is the test thread's own context.
                    start();
                }
            }
            // Polls for up to about 30 seconds until the start-up notice title has been seen and
            // AgentNoticeForm.popup is false. On failure the message lists every text seen.
            Assert.True(Wait(() => Host.Seen.Any(t => t.Contains("ELMETRO e-Form Agent - 공지사항")) && !AgentNoticeForm.popup), string.Join(" | ", Host.Seen));
            // Cleared so that the later Seen[0], Single and Last checks count only what follows
            // start-up.
            Host.Seen.Clear();
            return tray;
        }

        private static T Ui<T>(Func<T> get)
        {
            T value = default(T);
            Exception error = null;
            // Send returns only after get has run on the ui thread. The exception is caught inside
            // the delegate, so it is rethrown here on the test thread with the original as
            // InnerException.
            ui.Send(_ => { try { value = get(); } catch (Exception e) { error = e; } }, null);
            return error == null ? value : throw new TargetInvocationException(error);
        }

        private static void Ui(Action act)
        {
            // Routes through the generic overload with a dummy result of 0.
            Ui(() => { act(); return 0; });
        }

        private static bool Wait(Func<bool> condition)
        {
            // At most 300 checks with 100 ms sleeps between them, about 30 seconds. The condition
            // runs on the calling thread unless it wraps itself in Ui.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            // Evaluated once more, so a condition that became true during the last sleep still
            // counts.
            return condition();
        }

        private static T Open<T>() where T : Form
        {
            try
            {
                // Returns the first open form of type T, or null. Callers poll through Wait until
                // it appears.
                return Application.OpenForms.OfType<T>().FirstOrDefault();
            }
            catch (InvalidOperationException) // changed by another thread
            {
                return null;
            }
        }

        // The screen MainForm shows in its tab panel.
        private static WinControl Tab(MainForm main)
        {
            // Returns null when pnForm holds no control.
            return TrayTests.Field<Panel>(main, "pnForm").Controls.Cast<WinControl>().FirstOrDefault();
        }

        private static string Rows(string where)
        {
            // Joins one REQ_DATA_NO:FOM_REF_BIZ_TP_CD:READ_CHECK entry per row, in number order.
            // For example, an empty kind and a read row give "4000000003::Y". The where text is
            // inserted into the SQL unchanged.
            return (string)StartTests.Scalar("select group_concat(REQ_DATA_NO || ':' || FOM_REF_BIZ_TP_CD || ':' || READ_CHECK, ',') from (select * from TBIEF101 where " + where + " order by REQ_DATA_NO)");
        }

        // The list screen open shows (once: under Mono a screen shown again loads again), searched, set to Nov.-Dec.
        private static Form Screen(Action open)
        {
            // Runs open and the tab lookup in one call on the ui thread, so the tab is read right
            // after open on the thread that owns it.
            Form screen = Ui(() =>
            {
                open();
                return (Form)Tab(Open<MainForm>());
            });
            // A non-empty total label shows that the screen's first search has finished.
            Assert.True(Wait(() => Text(screen, "lblTotCountNotice") != ""));
            Ui(() =>
            {
                // The date range is set only after that first search. The searches that Click
                // starts later use it.
                TrayTests.Field<DateTimePicker>(screen, "dtpFrDateNotice").Value = new DateTime(2026, 11, 1);
                TrayTests.Field<DateTimePicker>(screen, "dtpToDateNotice").Value = new DateTime(2026, 12, 31);
            });
            return screen;
        }

        // Clicks a button of a list screen and waits until its search has filled the list.
        private static void Click(Form screen, string button)
        {
            // Completion is read from pnNoticeList.Enabled, polled through Ui so the panel is only
            // touched on its own thread.
            Ui(() => TrayTests.Field<Button>(screen, button).PerformClick());
            Assert.True(Wait(() => Ui(() => TrayTests.Field<Panel>(screen, "pnNoticeList").Enabled)));
        }

        private static string Text(Form screen, string control)
        {
            return Ui(() => TrayTests.Field<WinControl>(screen, control).Text);
        }

        private static object[] Column(Form screen, string column)
        {
            // Cell values of the named column, row by row in display order. Tests compare them
            // with string arrays.
            return Ui(() => TrayTests.Field<DataGridView>(screen, "grdNotice").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray());
        }

        // Double-clicks a row; answers the detail window's texts and link.
        private static string DoubleClick(Form screen, int row)
        {
            return Ui(() =>
            {
                DataGridView grid = TrayTests.Field<DataGridView>(screen, "grdNotice");
                // Selects column 1 of the row, then calls the private double-click handler by
                // reflection with left-button, two-click arguments for that cell.
                grid.CurrentCell = grid[1, row];
                screen.GetType().GetMethod("GrdNotice_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { grid, new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                LogDetails details = Open<LogDetails>();
                // The window text and its Link, separated by a space, so a test can check the link
                // with EndsWith.
                string text = Host.TextOf(details) + " " + details.Link;
                // Closed so the next lookup of an open LogDetails finds only the window of that
                // click.
                details.Close();
                return text;
            });
        }

        [Fact]
        public void StartPopsUpTheNewestNoticeWhoseOkOpensTheNoticesTab()
        {
            // Only the run inside Host.InChild executes the body. Every test below follows the
            // same pattern.
            if (!Host.InChild) { Host.Run(this); return; }
            // OK goes only to the notice popup, so this test expects that OK to open MainForm on
            // the notices tab.
            using (Host.Server())
            using (Host.Answer((form, text) => form is AgentNoticeForm ? DialogResult.OK : DialogResult.Cancel))
            {
                bool run = true;
                // Initialized directly instead of through Start, which would wait for the popup to
                // close and clear Host.Seen.
                new TrayIcon(new Common()).Initialize(ref run);
                MainForm main = null;
                Assert.True(Wait(() => (main = Open<MainForm>()) != null && Tab(main) is AgentUserNoticeForm));
                // Single: exactly one dialog text was seen, the popup of the newest notice.
                Assert.Contains("연말 자료제출 기한 안내", Host.Seen.Single());
                // Only the highest 04 number, 4000000003, ends up marked read.
                Assert.Equal("3000000001::N,4000000001::N,4000000002::N,4000000003::Y", Rows("1 = 1"));
                // Close is posted to main's own thread with BeginInvoke rather than called from
                // the test thread.
                main.BeginInvoke(new Action(main.Close));
            }
        }

        [Fact]
        public void NoticeCheckFetchesOnlyNewerNoticesAnd03OnlyWhenReceived()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            // Set to N before start, so the start-up fetch stores no 03 rows, as the next check
            // shows.
            UpdateTests.Set("N", "Notice.Rcv");
            using (Host.Server())
            using (Host.Answer((form, text) => DialogResult.Cancel))
            {
                TrayIcon tray = Start();
                Assert.Equal("4000000001::N,4000000002::N,4000000003::Y", Rows("1 = 1"));

                // Only what is newer than the newest stored comes again.
                StartTests.Scalar("delete from TBIEF101 where REQ_DATA_NO in ('4000000001', '4000000003')");
                // With 4000000001 and 4000000003 deleted, the newest stored notice is 4000000002.
                // Only 4000000003 comes back, unread, and 4000000001 stays gone.
                tray.NoticeCheck();
                Assert.Equal("4000000002::N,4000000003::N", Rows("1 = 1"));

                // 03 when received: those for all and for this institution.
                UpdateTests.Set("Y", "Notice.Rcv");
                // Ykiho is stored encrypted through EncryptionUtil. With Notice.Rcv at Y, the next
                // check adds the 03 rows.
                UpdateTests.Set(EncryptionUtil.EncryptStringToBytes("12345678"), "Ykiho");
                tray.NoticeCheck();
                Assert.Equal("3000000001::N,3000000002::N", Rows("NTFC_TY_SYM = '03'"));

                // The newest unread pops up, once.
                Assert.Equal(1, tray.NoticePopupSelect("Y"));
                Assert.Contains("연말 자료제출 기한 안내", Host.Seen.Last());
                // Each call shows one notice and returns 1. The second shows a different notice,
                // so the one popped up first is not shown again.
                Assert.Equal(1, tray.NoticePopupSelect("Y"));
                Assert.Contains("Agent `1.0.0.1` 배포 안내", Host.Seen.Last());
            }
        }

        [Fact]
        public void SignInFetchesRequestAlertsPopsThemUpAndYesOpensTheRequestPage()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            string url = null;
            using (Host.Server())
            using (Host.Answer((form, text) =>
            {
                if (form is AgentWebBrowser)
                {
                    // Records the address of any browser form the agent hands to the answer
                    // callback.
                    url = ((AgentWebBrowser)form).Url;
                }
                // Yes only for the request alert; every other window is cancelled.
                return text.Contains("자료요청 알림") ? DialogResult.Yes : DialogResult.Cancel;
            }))
            {
                Start();
                UpdateTests.Set(EncryptionUtil.EncryptStringToBytes("12345678"), "Ykiho");
                UpdateTests.Set("Y", "Doc.TypeSupplement");
                PublicTokenService._TokenLoginStatus = true;

                // Waits for the unlinked-items message. It is the last text seen, while the
                // request alert is the first.
                Assert.True(Wait(() => Host.Seen.Any(t => t.Contains("미연계 알림"))));
                Assert.Contains("심사(심사보완) 자료요청이 3건 있습니다.", Host.Seen[0]);
                Assert.Equal(RequestPage, url);
                Assert.Contains("심사보완 요청 3건 중 2건의 자료가 아직 연계되지 않았습니다.", Host.Seen.Last());
                // Two 01/02 rows are stored: one read with kind 02, and one unread with an empty
                // kind.
                Assert.Equal("1000000001:02:Y,1000000009::N", Rows("NTFC_TY_SYM in ('01', '02')"));
            }
        }

        [Fact]
        public void RequestAlertsNeedSignInAndKeepOnlyTheConfiguredTypes()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Host.Answer((form, text) => DialogResult.Cancel))
            {
                TrayIcon tray = Start();
                Common sys = new Common();
                UpdateTests.Set(EncryptionUtil.EncryptStringToBytes("12345678"), "Ykiho");
                UpdateTests.Set("Y", "Doc.TypeDissentTA", "Doc.TypeAssessment", "Doc.TypeNdrgKnd3");
                // Called before the sign-in flag is set, so no 01 or 02 row is stored.
                tray.GetEfomNtfcReqList("01", sys);
                Assert.Equal(0L, StartTests.Scalar("select count(*) from TBIEF101 where NTFC_TY_SYM in ('01', '02')"));

                PublicTokenService._tokenLoginStatus = true;
                tray.GetEfomNtfcReqList("01", sys);
                // Called a second time; the joined texts still list each entry once, so the repeat
                // stores no duplicates.
                tray.GetEfomNtfcReqList("01", sys);
                Assert.Equal("자보심사(이의신청 보완),평가,신포괄모니터링,신포괄정보관리평가,자료제출 `기한` 임박", StartTests.Scalar(
                    "select group_concat(ESS_PARA_DTL_TXT, ',') from (select * from TBIEF101 where NTFC_TY_SYM in ('01', '02') order by REQ_DATA_NO)"));
            }
        }

        [Fact]
        public void NoticesTabRefreshesListsByDateAndKindPagesShowsMarksReadAndDeletes()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Host.Answer((form, text) => text.Contains("삭제하시겠습니까") ? DialogResult.Yes : DialogResult.Cancel))
            {
                TrayIcon tray = Start(true);
                Form screen = Screen(() =>
                {
                    // The setting menu opens MainForm, and SetTab(3) switches it to the notices
                    // tab.
                    tray.ni.ContextMenuStrip.Items["mnuSetting"].PerformClick();
                    Open<MainForm>().SetTab(3);
                });
                // 120 older notices stored before; the newest is on the server only.
                StartTests.Scalar("with recursive n(i) as (select 1 union all select i + 1 from n where i < 120) insert into TBIEF101 "
                    + "(REQ_DATA_NO, NTFC_TY_SYM, ESS_PARA_DTL_TXT, SHW_PARA_DTL_TXT, CRD_DT, SERVER_TYPE) select 2000000000 + i, '04', 'old', 'old', '2026-11-01', 'Ope' from n");
                // Removed locally, so 4000000003 comes back only through the next search's fetch.
                StartTests.Scalar("delete from TBIEF101 where REQ_DATA_NO = '4000000003'");

                Ui(() => TrayTests.Field<ComboBox>(screen, "cbmRecordCountPerPageNotice").SelectedIndex = 0); // 100 a page
                Click(screen, "btnNotice");
                // 124 rows at 100 a page: a full first page here, and 124 - 100 = 24 on the next.
                Assert.Equal("총124건 중 100건 조회", Text(screen, "lblTotCountNotice"));
                Click(screen, "btnNextNotice");
                Assert.Equal("총124건 중 24건 조회", Text(screen, "lblTotCountNotice"));

                Ui(() =>
                {
                    TrayTests.Field<ComboBox>(screen, "cboNotice").SelectedIndex = 1; // 04 only
                    TrayTests.Field<DateTimePicker>(screen, "dtpFrDateNotice").Value = new DateTime(2026, 12, 1);
                });
                Click(screen, "btnFirstNotice");
                // Listed by number, newest first.
                Assert.Equal(new object[] { "4000000003", "4000000002", "4000000001" }, Column(screen, "REQ_DATA_NO"));
                Ui(() => WindowTests.PagesAskForANumber(screen, "frstNumNotice", "btnBeforeNotice", "btnNextNotice"));
                // Exactly one header checkbox must be on the grid.
                Assert.Equal(1, Ui(() => WindowTests.HeaderCheckBoxes(TrayTests.Field<DataGridView>(screen, "grdNotice"))));
                Ui(() => TrayTests.Field<DateTimePicker>(screen, "dtpFrDateNotice").Value = new DateTime(2026, 12, 4));
                Click(screen, "btnNotice"); // none of 04 after Dec. 3: the total is none too
                Assert.Equal("총0건 중 0건 조회", Text(screen, "lblTotCountNotice"));
                Ui(() => TrayTests.Field<DateTimePicker>(screen, "dtpFrDateNotice").Value = new DateTime(2026, 12, 1));
                Click(screen, "btnNotice");

                // In the newest-first list, row 1 is 4000000002. Double-clicking it marks it read,
                // as the next check shows.
                Assert.Contains("Agent `1.0.0.1` 배포 안내 새 Agent가 배포되었습니다.", DoubleClick(screen, 1));
                Assert.Equal("Y", StartTests.Scalar("select READ_CHECK from TBIEF101 where REQ_DATA_NO = '4000000002'"));

                // The delete question is answered Yes, and 4000000002 leaves both the grid and the
                // table.
                Click(screen, "btnSaveNotice");
                Assert.Equal(new object[] { "4000000003", "4000000001" }, Column(screen, "REQ_DATA_NO"));
                Assert.Equal(0L, StartTests.Scalar("select count(*) from TBIEF101 where REQ_DATA_NO = '4000000002'"));
            }
        }

        [Fact]
        public void AlertsTabAsksForSignInFirst()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            // Gives no answer for the sign-in window, which the test closes itself. It cancels the
            // start-up notice and answers OK to everything else.
            using (Host.Server())
            using (Host.Answer((form, text) => form is AgentLoginForm ? (DialogResult?)null : form is AgentNoticeForm ? DialogResult.Cancel : DialogResult.OK))
            {
                TrayIcon tray = Start(true);
                Ui(() => tray.ni.ContextMenuStrip.Items["mnuNotice"].PerformClick());
                AgentLoginForm login = null;
                Assert.True(Wait(() => (login = Open<AgentLoginForm>()) != null));
                // Closed on the sign-in window's own thread.
                login.BeginInvoke(new Action(login.Close));
                WinControl screen = Tab(Open<MainForm>());
                Assert.True(Wait(() => Ui(() => TrayTests.Field<Panel>(screen, "pnNoticeList").Enabled)));
                Assert.Contains("먼저 로그인 후 이용해주시기 바랍니다.", Host.Seen.Single());
                // The alerts tab is shown even though nobody signed in.
                Assert.IsType<AgentBizNoticeForm>(screen);

                // 조회 asks again, with the sign-in window on the list's UI thread, not on its search's worker.
                // (Mono loads a tab before it creates its window, so the first search can find no window to invoke on.)
                Ui(() => TrayTests.Field<Button>(screen, "btnNotice").PerformClick());
                Assert.True(Wait(() => (login = Open<AgentLoginForm>()) != null));
                // InvokeRequired is evaluated on the list screen's thread. It must be false,
                // meaning both windows share that thread.
                Assert.False((bool)screen.Invoke(new Func<bool>(() => login.InvokeRequired)));
                login.BeginInvoke(new Action(login.Close));
                Assert.True(Wait(() => Ui(() => TrayTests.Field<Panel>(screen, "pnNoticeList").Enabled)));
            }
        }

        [Fact]
        public void AlertsTabListsByTypeShowsTheLinkMarksReadDeletesAndShowsUnlinkedItems()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Host.Answer((form, text) => text.Contains("삭제하시겠습니까") ? DialogResult.Yes : DialogResult.Cancel))
            {
                TrayIcon tray = Start(true);
                UpdateTests.Set(EncryptionUtil.EncryptStringToBytes("12345678"), "Ykiho");
                // Only these three types are on, which matches the three kinded rows below plus
                // one with an empty kind.
                UpdateTests.Set("Y", "Doc.TypeSupplement", "Doc.TypeSupplementTA", "Doc.TypeAssessment");
                PublicTokenService._tokenLoginStatus = true; // signed in, without the sign-in's alert check
                Form screen = Screen(() => tray.ni.ContextMenuStrip.Items["mnuNotice"].PerformClick());

                Click(screen, "btnNotice");
                // The first row has an empty kind.
                Assert.Equal(new object[] { "", "평가", "심사보완(자보)", "심사보완" }, Column(screen, "FOM_REF_BIZ_TP_CD"));
                Ui(() => WindowTests.PagesAskForANumber(screen, "frstNumNotice", "btnBeforeNotice", "btnNextNotice"));
                Assert.Equal(1, Ui(() => WindowTests.HeaderCheckBoxes(TrayTests.Field<DataGridView>(screen, "grdNotice"))));

                // A search that fails shows its error and no rows of the last search.
                StartTests.Scalar("alter table TBIEF101 rename to TBIEF101_OFF");
                // The table was renamed just before this search, so the search fails.
                Click(screen, "btnNotice");
                Assert.Equal("총0건 중 0건 조회", Text(screen, "lblTotCountNotice"));
                // The failing search's SQLite error reaches the shown text.
                Assert.Contains("no such table: TBIEF101", Host.Seen.Last());
                // Renamed back so the searches that follow work again.
                StartTests.Scalar("alter table TBIEF101_OFF rename to TBIEF101");
                Ui(() => TrayTests.Field<ComboBox>(screen, "cboNotice").SelectedItem = "심사보완");
                Click(screen, "btnNotice");
                // The kind filter leaves only the one supplement request.
                Assert.Equal(new object[] { "1000000001" }, Column(screen, "REQ_DATA_NO"));

                string details = DoubleClick(screen, 0);
                Assert.Contains("심사(심사보완) 자료요청이 3건 있습니다.", details);
                Assert.EndsWith(" " + RequestPage, details);
                // Opening the details marks the row read in the table.
                Assert.Equal("Y", StartTests.Scalar("select READ_CHECK from TBIEF101 where REQ_DATA_NO = '1000000001'"));

                Click(screen, "btnSaveNotice");
                // The delete question is answered Yes, which empties the filtered list.
                Assert.Empty(Column(screen, "REQ_DATA_NO"));
                Assert.Equal(0L, StartTests.Scalar("select count(*) from TBIEF101 where REQ_DATA_NO = '1000000001'"));

                // btnAlm reports unlinked items for the types that are switched on.
                Ui(() => TrayTests.Field<Button>(screen, "btnAlm").PerformClick());
                Assert.Contains("심사(심사보완) 미연계 자료", Host.Seen.Last());
                UpdateTests.Set("N", "Doc.TypeSupplement", "Doc.TypeSupplementTA", "Doc.TypeAssessment");
                UpdateTests.Set("Y", "Doc.TypeMedicalfee");
                // After switching to a different type, the same button reports that there are
                // none.
                Ui(() => TrayTests.Field<Button>(screen, "btnAlm").PerformClick());
                Assert.Contains("미연계건이 없습니다.", Host.Seen.Last());
            }
        }

        [Fact]
        public void NewErrorLogsPopUpAndOkOpensTheDeveloperLog()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            // Set before Start, so the agent watches for new error logs from the beginning.
            UpdateTests.Set("Y", "Doc.ErrPopup");
            using (Host.Server())
            using (Host.Answer((form, text) => form is AgentPopUp ? DialogResult.OK : DialogResult.Cancel))
            {
                Start();
                // The error is written straight into the agent's database through its own LogUtil,
                // which is disposed before the wait.
                using (LogUtil log = new LogUtil("Data Source=" + Application.StartupPath + "/data/fhira.db"))
                {
                    log.SaveErrorLog("test error", "test", "ERROR");
                }
                MainForm main = null;
                // OK on AgentPopUp must open MainForm on the developer log tab.
                Assert.True(Wait(() => (main = Open<MainForm>()) != null && Tab(main) is AgentDevLogForm));
                // Exactly one popup text was seen, reporting one new log.
                Assert.Contains("1건의 로그가 발생하였습니다!", Host.Seen.Single());
                main.BeginInvoke(new Action(main.Close));
            }
        }
    }
}
