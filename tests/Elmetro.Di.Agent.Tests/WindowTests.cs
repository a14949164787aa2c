/*
 * UI tests for the agent's main window tabs: the developer log list, the settings screen and the
 * file-upload list. Each test opens a tab from a tray menu item and finds controls by their field
 * names. It presses buttons and then checks labels, grid cells, stored settings and how many times
 * a message appears in Host.Seen. Because Host.Seen keeps growing, message checks compare counts
 * rather than look for a single entry.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elmetro.Di.Agent.Forms;
using Elmetro.Di.Api.Util;
using Xunit;
using static Elmetro.Di.Agent.Tests.TrayTests;
using TextBox = System.Windows.Forms.TextBox;

namespace Elmetro.Di.Agent.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Clicks the named tray item and requires exactly one MainForm to be open, since Single
        /// throws on zero or several. It then returns the form that Tab gives for that window.
        /// </summary>
        private static Form OpenTab(TrayIcon tray, string item)
        {
            Item(tray, item).PerformClick();
            return Tab(Open<MainForm>().Single());
        }

        /// <summary>
        /// Counts every entry in Host.Seen that contains the text, including messages shown earlier
        /// in the same test, so callers either take a baseline count or assert a running total.
        /// </summary>
        private static int Said(string message) => Host.Seen.Count(text => text.Contains(message));

        // An empty or non-numeric page box: the page buttons answer with the search's messages.
        internal static void PagesAskForANumber(Form list, string page, string before, string next)
        {
            // Baseline counts are taken first so the check still holds when the same messages were
            // shown earlier in the test.
            int empty = Said("페이지 번호를 입력해주세요."), letters = Said("숫자만 입력 가능합니다.");
            Field<TextBox>(list, page).Text = "";
            Press(list, before);
            Field<TextBox>(list, page).Text = "2a";
            Press(list, next);
            // Each message must appear exactly once more: one for the empty box and one for "2a".
            Assert.Equal(new[] { empty + 1, letters + 1 }, new[] { Said("페이지 번호를 입력해주세요."), Said("숫자만 입력 가능합니다.") });
            // Leaves a valid page number in the box so the caller can keep paging afterwards.
            Field<TextBox>(list, page).Text = "1";
        }

        // Repaints do not add another header check box.
        internal static int HeaderCheckBoxes(DataGridView grid)
        {
            // Two repaints in a row; the caller expects the count to stay at 1 afterwards.
            grid.Refresh();
            grid.Refresh();
            return grid.Controls.OfType<CheckBox>().Count();
        }

        [Fact]
        public void DevLogListsByDateAndTextWithPagingAndShowsAMessage()
        {
            // The body runs only when Host.InChild is true; otherwise the test hands itself to
            // Host.Run and returns.
            if (!Host.InChild) { Host.Run(this); return; }
            using (Host.Server())
            using (Answer())
            {
                TrayIcon tray = Tray();
                // The recursive CTE inserts 250 rows stamped with the current time, with messages
                // 'devlog-test 1' through 'devlog-test 250'.
                StartTests.Scalar("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 250) INSERT INTO Log (date, level, logger, message)"
                    + " SELECT strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), 'INFO', 'test', 'devlog-test ' || i FROM n");
                StartTests.Scalar("INSERT INTO Log (date, message) VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime', '-40 days'), 'devlog-test old')");
                Form log = OpenTab(tray, "mnuLog");
                DataGridView grid = Field<DataGridView>(log, "grdLog");
                Label total = Field<Label>(log, "lblTotCount");

                Field<Elmetro.Di.Agent.Forms.TextBox>(log, "txtMsg").Text = "devlog-test";
                Press(log, "btnLog");
                // 250 rows match, and a page holds 200 of them. The first row shows 250, so page
                // one runs from 250 down to 51.
                Assert.Equal("총250건 중 200건 조회 devlog-test 250", total.Text + " " + grid.Rows[0].Cells[5].Value);
                Press(log, "btnNext");
                // The second page holds the remaining 250 - 200 = 50 rows, starting at
                // 'devlog-test 50'.
                Assert.Equal("총250건 중 50건 조회 devlog-test 50", total.Text + " " + grid.Rows[0].Cells[5].Value);
                PagesAskForANumber(log, "frstNum", "btnBefore", "btnNext");
                Field<DateTimePicker>(log, "dtpFrDate").Value = DateTime.Today.AddDays(-60);
                Press(log, "btnLast");
                // With the from-date 60 days back, the old row is included, giving 251 rows. The
                // last page then holds 251 - 200 = 51 rows, and the old message is at index 50,
                // the final one.
                Assert.Equal("총251건 중 51건 조회 devlog-test old", total.Text + " " + grid.Rows[50].Cells[5].Value);

                // Calls the grid's protected OnCellMouseDoubleClick through reflection to simulate
                // a left double click on column 5 of row 50 without real mouse input.
                typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(5, 50, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                Assert.Equal("devlog-test old", Open<LogDetails>().Single().Controls.Find("richDetail", true)[0].Text);
            }
        }

        [Fact]
        public void DevLogIsRefusedWhenLogUseIsOffEvenUnsaved()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            // The setting is written before the server starts, so the menu click sees log use
            // already off.
            TrayTests.Config("DevLogUse.Yn", "N");
            using (Host.Server())
            using (Answer())
            {
                TrayIcon tray = Tray();
                Item(tray, "mnuLog").PerformClick();
                // No main window opens; instead the refusal message is shown once.
                Assert.Empty(Open<MainForm>());
                Assert.Equal(1, Said("환경설정에서 [로그 사용]을 설정해야 합니다."));

                // On in the settings, but switched off, not yet saved, on the open settings screen.
                TrayTests.Config("DevLogUse.Yn", "Y");
                // The checkbox is cleared on the open settings tab without pressing save.
                Field<CheckBox>(OpenTab(tray, "mnuSetting"), "chkDevLogUse").Checked = false;
                Item(tray, "mnuLog").PerformClick();
                // The log item is still refused: the settings tab stays in front and the message
                // total reaches 2.
                Assert.IsType<AgentSettingForm>(Tab(Open<MainForm>().Single()));
                Assert.Equal(2, Said("환경설정에서 [로그 사용]을 설정해야 합니다."));
            }
        }

        [Fact]
        public void SettingsShowRefuseAWrongCodeAndSaveTheCodeBusinessTypesLogUseAndAdminValues()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            TrayTests.Config("Ykiho", EncryptionUtil.EncryptStringToBytes("12345678"), "Doc.TypeSupplement", "Y");
            using (Host.Server())
            using (Answer<AgentMgmtForm>(form =>
            {
                Field<NumericUpDown>(form, "numTimeout_Update").Value = 30000;
                Field<NumericUpDown>(form, "numTimeout_DocService").Value = 90000;
                Field<NumericUpDown>(form, "numTimeout_DynamicService").Value = 45000;
                Field<ComboBox>(form, "cbCompress").Text = "N";
                Press(form, "btnSave");
            }))
            {
                Form settings = OpenTab(Tray(), "mnuSetting");
                TextBox code = Field<TextBox>(settings, "txtYkiho");
                CheckBox logUse = Field<CheckBox>(settings, "chkDevLogUse");
                CheckBox[] types = Field<FlowLayoutPanel>(settings, "flpBizType").Controls.Cast<CheckBox>().ToArray();
                Assert.Equal("12345678", code.Text);
                Assert.Equal(new[] { "심사보완" }, types.Where(type => type.Checked).Select(type => type.Text));
                Assert.True(logUse.Checked);

                types.Single(type => type.Text == "평가").Checked = true;
                logUse.Checked = false;
                // The first three codes are rejected: seven digits, nine digits, and a letter.
                // Only "87654321" saves, so the counts are 3 and 1.
                foreach (string typed in new[] { "1234567", "123456789", "1234567a", "87654321" })
                {
                    code.Text = typed;
                    Press(settings, "btnSave");
                }
                Assert.Equal(3, Said("요양기관기호 8자리를 확인해 주세요."));
                Assert.Equal(1, Said("저장되었습니다."));
                Assert.Equal("87654321", EncryptionUtil.DecryptStringFromBytes(Setting("Ykiho")));
                // Each checkbox's Tag is its setting key. After "평가" is checked, the supplement
                // and assessment keys are Y, in checkbox order.
                Assert.Equal(new[] { "Doc.TypeSupplement", "Doc.TypeAssessment" }, types.Select(type => (string)type.Tag).Where(key => Setting(key) == "Y"));
                Assert.Equal("N N", Setting("Doc.TypeAll") + " " + Setting("DevLogUse.Yn"));

                Press(settings, "btnMgmt");
                Assert.Equal(new[] { "30000", "90000", "45000", "N" },
                    new[] { "SelectSwVersion.Timeout", "DocService.Timeout", "DynamicService.Timeout", "gzip.compress" }.Select(Setting));
            }
        }

        [Fact]
        public void UploaderTabListsByDateAndStateDeletesAndOpensTheUploader()
        {
            if (!Host.InChild) { Host.Run(this); return; }
            // Message boxes are answered Yes for the delete confirmation and OK for everything
            // else.
            using (Host.Server())
            using (Answer(box: text => text.Contains("삭제하시겠습니까?") ? DialogResult.Yes : DialogResult.OK))
            {
                try
                {
                    Form uploads = OpenTab(Tray(), "mnuFileUpload");
                    Label total = Field<Label>(uploads, "lblTotCountFileUpload");
                    // Creates K001 to K250; the first three have state ERR and the rest WAIT.
                    StartTests.Scalar("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 250) INSERT INTO TBFILEUP (CRD_NO, STAT_CD, CRD_DT)"
                        + " SELECT printf('K%03d', i), CASE WHEN i <= 3 THEN 'ERR' ELSE 'WAIT' END, strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime') FROM n");
                    StartTests.Scalar("INSERT INTO TBFILEUP (CRD_NO, STAT_CD, CRD_DT) VALUES ('OLD', 'ERR', strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime', '-40 days'))");

                    Press(uploads, "btnFileUpload");
                    Assert.Equal("총250건 중 200건 조회", total.Text);
                    Press(uploads, "btnNextFileUpload");
                    Assert.Equal("총250건 중 50건 조회", total.Text);
                    PagesAskForANumber(uploads, "frstNumFileUpload", "btnBeforeFileUpload", "btnNextFileUpload");
                    Assert.Equal(1, HeaderCheckBoxes(Field<DataGridView>(uploads, "grdFileUpload")));
                    // With index 5 and the widened date range, 4 rows remain, which matches the
                    // three recent ERR rows plus the 40-day-old one.
                    Field<ComboBox>(uploads, "cboFileUpload").SelectedIndex = 5;
                    Field<DateTimePicker>(uploads, "dtpFrDateFileUpload").Value = DateTime.Today.AddDays(-60);
                    Press(uploads, "btnFirstFileUpload");
                    Assert.Equal("총4건 중 4건 조회", total.Text);

                    DataGridViewRowCollection rows = Field<DataGridView>(uploads, "grdFileUpload").Rows;
                    // Rows 0 and 3 are checked and deleted. Only K001 and K002 are left in ERR, so
                    // those two rows held K003 and OLD.
                    rows[0].Cells["FU_CHK"].Value = rows[3].Cells["FU_CHK"].Value = true;
                    Press(uploads, "btnSaveFileUpload");
                    Assert.Equal("총2건 중 2건 조회", total.Text);
                    Assert.Equal("K001,K002", StartTests.Scalar("SELECT group_concat(CRD_NO) FROM (SELECT CRD_NO FROM TBFILEUP WHERE STAT_CD = 'ERR' ORDER BY 1)"));

                    Press(uploads, "btnOpenFileUpload");
                    // The uploader process counts as started once exactly one process with that
                    // name is running within the wait.
                    Assert.True(Host.WaitFor(() => Running("Elmetro.Di.FileUpload.exe").Length == 1));
                }
                finally
                {
                    // Runs even if an assertion fails, so no uploader process is left running
                    // after the test.
                    Kill("Elmetro.Di.FileUpload.exe");
                }
            }
        }
    }
}
