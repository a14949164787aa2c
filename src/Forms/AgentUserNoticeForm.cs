/*
 * Lists notices from a local SQLite database in a paged grid and writes read-flag changes and
 * deletions back to that database. Loading sets the defaults (page size, a date range of the last
 * three months, the first category) and runs a search. The search button, the Enter keys and the
 * four paging buttons all go through NoticeSearch, which copies the filters into shared fields and
 * starts the background worker. The worker has a TrayIcon run NoticeCheck, then reads one page
 * through LogUtil, and the completion handler fills the grid and works out the last page number.
 * Clicking the check column, double-clicking a row or toggling the header check box updates
 * READ_CHECK at once, and deleting removes the checked rows and searches again.
 */
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Properties;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Api.Util;
using log4net;
using log4net.Appender;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentUserNoticeForm : CommonForm
    {
        /// <summary>
        /// Only builds the controls; the base class is given no Common object.
        /// </summary>
        public  AgentUserNoticeForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hands the Common object to CommonForm before the controls are built.
        /// </summary>
        public  AgentUserNoticeForm(Common common)
            : base(common)
        {
            this.InitializeComponent();
        }

        #region NoticeLoad
        /// <summary>
        /// Written on the worker thread and read by the completion handler; set to null there when
        /// the search failed.
        /// </summary>
        private DataTable resultTable; // 조회하는 공지사항
        private string _currentPath = Common.GetCurrentPath();//현재 경로
        /// <summary>
        /// Category filter set by NoticeSearch and passed to SelectNotice. The "all" case puts both
        /// codes into one string, with a quote-comma-quote between them.
        /// </summary>
        private string selectindex = string.Empty;
        /// <summary>
        /// One worker per form. NoticeSearch disables the panel while a run is in progress, so the
        /// buttons and keys inside the panel cannot start it again while it is busy.
        /// </summary>
        private readonly BackgroundWorker backgroundWorker_Search = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// curPage is the requested 1-based page and endPage the computed last page.
        /// </summary>
        private int curPage;
        private int endPage;
        /// <summary>
        /// recordCountPerPage is the page size from the combo box, and totCnt is the total count
        /// the query reports.
        /// </summary>
        private int recordCountPerPage;
        private int totCnt;

        /// <summary>
        /// Read from the pickers on the UI thread, so the worker never touches a control.
        /// </summary>
        private DateTime frDate;
        private DateTime toDate;

        private static string res_directory = Path.Combine(Application.StartupPath, "data");
        /// <summary>
        /// Used by the update and delete methods; the worker builds its own connection string from
        /// _currentPath with Version = 3.
        /// </summary>
        private static string strConn = "Data Source=" + res_directory + "\\fhira.db";
        /// <summary>
        /// Null when the setting is missing; the SQL methods then pass an empty string instead.
        /// </summary>
        private static string _servertype = ConfigurationManager.AppSettings["Server.Type"];
        /// <summary>
        /// Created on the first paint of the check column's header and kept as a child control of
        /// the grid.
        /// </summary>
        private System.Windows.Forms.CheckBox headerCheckBox; // 헤더 체크박스
        #endregion

        private void AgentUserNoticeForm_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// The order matters: the page-size combo gets its data source and index before
        /// NoticeSearch reads SelectedValue, and the worker events are attached before the first
        /// RunWorkerAsync. This is called only from Load, so the handlers are attached once.
        /// </summary>
        private void init()
        {
            //공지사항
            SetInitializeNotice();

            backgroundWorker_Search.DoWork += new DoWorkEventHandler(backgroundWorker_Search_DoWork);
            backgroundWorker_Search.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_Search_RunWorkerCompleted);

            //공지사항
            dtpFrDateNotice.Value = DateTime.Today.AddMonths(-3);
            dtpToDateNotice.Value = DateTime.Today;

            //전체 선택
            cboNotice.SelectedIndex = 0;

            //공지사항 조회
            grdNotice.SetDoubleBuffered(true);
            // The first search uses the designer's page box value "1" and last-page value "9999",
            // so the page-range check passes before any real last page is known.
            NoticeSearch();
        }

        #region 알림조회 관련 메서드
        /// <summary>
        /// 백그라운드로 조회 시작
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_Search_DoWork(object sender, DoWorkEventArgs e)
        {
            //공지사항 서버조회
            using (TrayIcon tray = System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(TrayIcon)) as TrayIcon)
            {

                // Runs on the worker thread. GetSafeUninitializedObject creates the TrayIcon
                // without running a constructor, and the using block disposes it after
                // NoticeCheck.
                tray.NoticeCheck();
            }

            //공지사항 출력
            using (LogUtil aLog = new LogUtil($"Data Source={_currentPath}\\data\\fhira.db; Version = 3;"))
            {
                // Reads the fields NoticeSearch set and decrypts the Ykiho setting on every
                // search. Any exception thrown here arrives in RunWorkerCompleted as e.Error.
                resultTable = aLog.SelectNotice(frDate, toDate, curPage, recordCountPerPage, selectindex, _servertype, EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho")));
            }
        }

        /// <summary>
        /// Runs back on the UI thread, which makes it safe to touch the grid, and always re-enables
        /// the panel.
        /// </summary>
        private void backgroundWorker_Search_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //그리드리드 출력하기
            pnNoticeList.Enabled = true;

            //조회 실패
            if (e.Error != null)
            {
                // Drops any result so the grid stays empty. totCnt is still 0 from NoticeSearch,
                // so the footer reports 0 and the last page becomes 1.
                resultTable = null;
                MessageBox.Show(new Form { TopMost = true }, e.Error.Message, "ELMETRO e-Form Agent");
            }

            //그리드뷰에 데이터 출력
            if (resultTable != null)
            {
                // An empty result leaves totCnt at 0.
                if (resultTable.Rows.Count > 0)
                {
                    // Copies columns by position: column 0 is the read flag, and columns 1 to 5
                    // fill the date, category, title, hidden REQ_DATA_NO and message cells. Column
                    // 6 holds the total count.
                    foreach (DataRow row in resultTable.Rows)
                    {
                        //DataGridView grdNotice의 새로운 행을 추가한후 해당 행의 인덱스를 int 형변수 index에 저장

                        int index = grdNotice.Rows.Add();
                        DataGridViewRow currentrow = grdNotice.Rows[index];

                        //확인
                        if (row[0].ToString() == "Y")
                        {
                            // Only "Y" shows as checked; any other value shows as unchecked.
                            currentrow.Cells[0].Value = true;
                        }
                        else
                        {
                            currentrow.Cells[0].Value = false;
                        }

                        //일자
                        currentrow.Cells[1].Value = row[1].ToString();
                        currentrow.Cells[2].Value = row[2].ToString();
                        currentrow.Cells[3].Value = row[3].ToString();
                        currentrow.Cells[4].Value = row[4].ToString();
                        currentrow.Cells[5].Value = row[5].ToString();
                        currentrow.Height = 36;
                    }

                    // The total is taken from column 6 of the first row only.
                    totCnt = Convert.ToInt32(resultTable.Rows[0][6].ToString());
                }
            }

            // Ceiling division. With totCnt 450 and a page size of 200: 450/200 = 2 with a
            // remainder of 50, so 3 pages. With 400: exactly 2. With 0: 0 becomes 1, so there is
            // always at least one page.
            endPage = totCnt / recordCountPerPage;

            //나머지 계산
            if (totCnt % recordCountPerPage > 0 || endPage == 0)
            {
                endPage = endPage + 1;
            }

            // NoticeSearch compares the requested page against this value.
            lastNumNotice.Text = endPage.ToString();

            // The footer shows the total count and how many rows this page holds.
            lblTotCountNotice.Text = "총" + totCnt.ToString() + "건 중 " + grdNotice.RowCount.ToString() + "건 조회";
            grdNotice.ClearSelection();
        }

        //조회
        private void NoticeSearch()
        {
            // If reading a picker throws, both dates stay at MinValue and the search stops.
            frDate = DateTime.MinValue;
            toDate = DateTime.MinValue;

            /* 날짜 입력 체크 */
            try
            {
                frDate = dtpFrDateNotice.Value;
                toDate = dtpToDateNotice.Value;
                // Equal dates are allowed; only a start date later than the end date is rejected.
                if (frDate > toDate)
                {
                    MessageBox.Show(new Form { TopMost = true }, "From일자가 To일자보다 클 수 없습니다.", "ELMETRO e-Form Agent");
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form { TopMost = true }, ex.Message);
                return;
            }

            //공백체크
            if (String.IsNullOrEmpty(frstNumNotice.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                return;
            }            

            //숫자체크
            if (!int.TryParse(frstNumNotice.Text, out curPage))
            {
                // Reached when the text is not a whole number; curPage then holds 0 and no search
                // runs.
                MessageBox.Show(new Form { TopMost = true }, "숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                return;
            }

            //페이지보다 넘었을때
            if (Convert.ToInt32(frstNumNotice.Text) > Convert.ToInt32(lastNumNotice.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");
                // Sets the box to the last page so that the next search succeeds, but does not
                // search now.
                frstNumNotice.Text = lastNumNotice.Text;
                return;
            }

            //그리드뷰 Clear
            grdNotice.Rows.Clear();

            // curPage was already filled by TryParse above; this sets the same value again.
            curPage = Convert.ToInt32(frstNumNotice.Text);

            if (cbmRecordCountPerPageNotice.SelectedValue.ToString() == null)
            {
                cbmRecordCountPerPageNotice.SelectedIndex = 1;
            }
            // The combo is bound to a dictionary, so SelectedValue is the key string. For example,
            // index 1 gives "200", which becomes 200.
            recordCountPerPage = Convert.ToInt32(cbmRecordCountPerPageNotice.SelectedValue.ToString());

            //구분
            if (cboNotice.SelectedIndex.ToString() == "0") //전체
            {
                // Index 0 selects both codes, index 1 selects "04" and index 2 selects "03". With
                // no selection, selectindex keeps its previous value.
                selectindex = "03', '04";
            }
            if (cboNotice.SelectedIndex.ToString() == "1") //사용자
            {
                selectindex = "04";
            }
            if (cboNotice.SelectedIndex.ToString() == "2") //개발자
            {
                selectindex = "03";
            }

            // Reset so that a failed or empty search reports 0. The panel is re-enabled in
            // RunWorkerCompleted.
            totCnt = 0;
            pnNoticeList.Enabled = false;
            // The grid rows were cleared above, so the completion handler adds rows to an empty
            // grid.
            backgroundWorker_Search.RunWorkerAsync();


        }
        
        
        /// <summary>
        /// 초기 설정
        /// </summary>
        private void SetInitializeNotice()
        {
            // The data source must exist before SelectedIndex 1 can select the 200 entry.
            SetComboBoxItemsNotice();
            cbmRecordCountPerPageNotice.SelectedIndex = 1;
        }
        /// <summary>
        /// 콤보박스 셋팅
        /// </summary>
        private void SetComboBoxItemsNotice()
        {
            // The keys are the page sizes that NoticeSearch parses, and the values are the display
            // text. Index 1 is the 200 entry.
            Dictionary<string, string> comboBoxItem = new Dictionary<string, string>();
            comboBoxItem.Add("100", "100개씩 보기");
            comboBoxItem.Add("200", "200개씩 보기");
            comboBoxItem.Add("300", "300개씩 보기");
            comboBoxItem.Add("500", "500개씩 보기");
            comboBoxItem.Add("1000", "1000개씩 보기");

            // A BindingSource over a dictionary exposes KeyValuePair items, so ValueMember "Key"
            // returns the key string.
            cbmRecordCountPerPageNotice.DataSource = new BindingSource(comboBoxItem, null);
            cbmRecordCountPerPageNotice.DisplayMember = "VALUE";
            cbmRecordCountPerPageNotice.ValueMember = "Key";
        }

        /// <summary>
        /// 설정 파일 섹션의 키 값 조회
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            // Returns an empty string when the section or the key is missing, never null.
            string value = string.Empty;
            NameValueCollection section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (section != null)
            {
                string sectionValue = section[key];
                if (sectionValue != null)
                {
                    value = sectionValue.ToString();
                }
            }

            return value;
        }

        #endregion

        #region 폼 이벤트
        private void btnNotice_Click(object sender, EventArgs e)
        {
            NoticeSearch();
        }

        /// <summary>
        /// Clicks on the check column are handled by CellClick, and header clicks are ignored.
        /// </summary>
        private void GrdNotice_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //예외처리
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
            {
                return;
            }

            //상태변경
            LogDetails messageForm = new LogDetails();
            // Looks up controls by name through all nested child controls of LogDetails, showing
            // the title panel and message box instead of the detail box.
            var richDetail = messageForm.Controls.Find("richDetail", true).FirstOrDefault();
            richDetail.Visible = false;

            var pnlTitle = messageForm.Controls.Find("pnlTitle", true).FirstOrDefault();
            pnlTitle.Visible = true;
            
            var lblTitle = messageForm.Controls.Find("lblTitle", true).FirstOrDefault();
            lblTitle.Visible = true;
            
            var rtbMessage = messageForm.Controls.Find("richMessage", true).FirstOrDefault();
            rtbMessage.Visible = true;

            // The title comes from column 3, the message body from column 5 and the window caption
            // from the category in column 2.
            lblTitle.Text = grdNotice.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
            rtbMessage.Text = grdNotice.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
            messageForm.Text = grdNotice.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
            messageForm.StartPosition = FormStartPosition.CenterScreen;

            // Show is modeless, so the code continues at once: it checks the row and saves it as
            // read while the window is still open.
            messageForm.Show();

            //체크박스 체크 

            grdNotice[0, e.RowIndex].Value = true;

            //확인버튼이면 바로 저장
            SaveSingleNotice(sender, e.RowIndex);
        }

        /// <summary>
        /// 선택삭제
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteNotice_Click(object sender, EventArgs e)
        {
            // Answering No stops here; any other answer goes on to delete.
            if(MessageBox.Show(new Form { TopMost = true }, "삭제하시겠습니까?", "알림 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            
            // The IN list is filled with numbered parameters instead of inline values.
            var deleteSql = "DELETE FROM TBIEF101  WHERE REQ_DATA_NO IN (";

            //기관번호
            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));

            //셀블록 text 변경시 업데이트 문구에 반영
            grdNotice.EndEdit();

            StringBuilder selectedRows = new StringBuilder();
            List<string> reqDataNos = new List<string>();

            // For example, if rows 1 and 4 are checked, selectedRows becomes
            // "@reqDataNo0,@reqDataNo1," and reqDataNos holds those two rows' REQ_DATA_NO values.
            for (int i = 0; i < grdNotice.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdNotice.Rows[i].Cells[0].Value))
                {
                    selectedRows.AppendFormat("@reqDataNo{0}", reqDataNos.Count);
                    selectedRows.Append(","); //마지막에 ,삭제
                    reqDataNos.Add(grdNotice.Rows[i].Cells["REQ_DATA_NO"].Value.ToString());
                }
            }

            // Nothing checked: no SQL runs and no refresh happens.
            if (String.IsNullOrEmpty(selectedRows.ToString()))
            {
                return;
            }

            // Removes the trailing comma left by the loop.
            selectedRows.Remove(selectedRows.Length - 1, 1);

            using (var conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();
                    // Limits the delete to the configured server type and to rows whose YKIHO
                    // equals the decrypted value or is NULL, since IFNULL turns NULL into the
                    // parameter itself.
                    SQLiteCommand cmd = new SQLiteCommand(deleteSql + selectedRows.ToString() + ") AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);

                    for (int i = 0; i < reqDataNos.Count; i++)
                    {
                        cmd.Parameters.AddWithValue("@reqDataNo" + i, reqDataNos[i]);
                    }
                    cmd.Parameters.AddWithValue("@serverType", _servertype ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(new Form { TopMost = true }, ex.Message);

                    return;
                }
            }

            // Reloads the grid with the current filters and page number.
            btnNotice_Click(sender, e);
        }

        /// <summary>
        /// DB 저장 bool 변수가 참일때? 거짓일때?
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="rowIndex"></param>
        private void SaveSingleNotice(object sender, int rowIndex)
        {
            // The Y or N literal is chosen in code; only the row key, server type and Ykiho are
            // passed as parameters.
            var updateSql = "UPDATE TBIEF101    SET READ_CHECK  = ";

            //기관번호
            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            
            //셀블록 text 변경시 업데이트 문구에 반영
            grdNotice.EndEdit();

            string readcheck;

            // EndEdit above commits any pending edit, so the check cell value read here is
            // current.
            if (Convert.ToBoolean(grdNotice.Rows[rowIndex].Cells[0].Value))
            {
                readcheck = "'Y'";
            }
            else
            {
                readcheck = "'N'";
            }

            using (var conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(updateSql + readcheck + " WHERE REQ_DATA_NO = @reqDataNo" +
                        "    AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);

                    // The row is identified by the value in the hidden REQ_DATA_NO column.
                    cmd.Parameters.AddWithValue("@reqDataNo", grdNotice.Rows[rowIndex].Cells["REQ_DATA_NO"].Value.ToString());
                    cmd.Parameters.AddWithValue("@serverType", _servertype ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    // On failure the grid keeps the new check state even though the database was
                    // not updated.
                    MessageBox.Show(new Form { TopMost = true }, ex.Message);

                    return;
                }
            }
        }

        #region chkBox 이벤트
        /// <summary>
        /// 헤더 체크박스 그리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdNotice_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles only the header cell of the check column. The background is drawn on every
            // paint.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                // Later paints only redraw the background, because the CheckBox control draws
                // itself.
                if (headerCheckBox != null)
                {
                    // 체크박스는 처음 그릴 때 한 번만 추가.
                    e.Handled = true;
                    return;
                }

                Point pt = e.ClipBounds.Location;
                int chkWidth = 15;
                int chkHeight = 15;
                // Centers a 15×15 box using the cell size, measured from the clip rectangle's
                // top-left. For a 40-wide, 36-high header, the offsets are 12 and 10.
                int offsetx = (e.CellBounds.Width - chkWidth) / 2;
                int offsety = (e.CellBounds.Height - chkHeight) / 2;
                pt.X += offsetx;
                pt.Y += offsety;

                System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
                checkBox.Size = new Size(chkWidth, chkHeight);
                checkBox.Location = pt;
                // Toggling this box sets every row and saves the change in one UPDATE.
                checkBox.CheckedChanged += new EventHandler(gbSheetListCheckBox_CheckedChanged);
                ((DataGridView)sender).Controls.Add(checkBox);
                headerCheckBox = checkBox;

                e.Handled = true;
            }
        }

        /// <summary>
        /// 조회결과 셀블록 텍스트 변경 체크박스 클릭 시 db 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gbSheetListCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //기관번호
            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            
           // Every row is included, not only rows whose state changed.
           StringBuilder selectedRows = new StringBuilder();
           List<string> reqDataNos = new List<string>();
            
            foreach (DataGridViewRow row in grdNotice.Rows)
            {
                // Sets each row's check cell to the header box's state.
                row.Cells["READ_CHECK"].Value = ((System.Windows.Forms.CheckBox)sender).Checked;
                selectedRows.AppendFormat("@reqDataNo{0}", reqDataNos.Count);
                selectedRows.Append(","); //마지막에 ,삭제
                reqDataNos.Add(row.Cells["REQ_DATA_NO"].Value.ToString());

            }

            grdNotice.EndEdit();

            // An empty grid leaves no placeholders, so nothing is written.
            if (string.IsNullOrEmpty(selectedRows.ToString()))
            {
                return;
            }

            selectedRows.Remove(selectedRows.Length - 1, 1);
            //공지사항
            using (var conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();

                    // All listed rows get the same Y or N value.
                    string readcheck = ((System.Windows.Forms.CheckBox)sender).Checked ? "Y" : "N";

                    SQLiteCommand cmd = new SQLiteCommand("UPDATE TBIEF101    SET READ_CHECK  = '" + readcheck + "' WHERE REQ_DATA_NO IN (" + selectedRows.ToString() + ")" +
                        " AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho", conn);

                    for (int i = 0; i < reqDataNos.Count; i++)
                    {
                        cmd.Parameters.AddWithValue("@reqDataNo" + i, reqDataNos[i]);
                    }
                    cmd.Parameters.AddWithValue("@serverType", _servertype ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(new Form { TopMost = true }, ex.Message);

                    return;
                }
            }

        }
        /// <summary>
        /// Handles only data cells of the check column. It toggles the value itself and saves that
        /// single row at once.
        /// </summary>
        private void grdNotice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //예외처리
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
            {
                return;
            }

            //체크박스 체크 
            if (!Convert.ToBoolean(grdNotice[0, e.RowIndex].Value))
            {
                grdNotice[0, e.RowIndex].Value = true;
            }
            else
            {
                grdNotice[0, e.RowIndex].Value = false;
            }

            //단일 처리
            SaveSingleNotice(sender, e.RowIndex);

        }
        #endregion

        #region CellColor

        /// <summary>
        /// Hovering a cell with text outside the check column turns its row blue and shows a hand
        /// cursor.
        /// </summary>
        private void grdNotice_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            //예외처리
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
            {
                return;
            }

            //Cell에 텍스트가 있고 행데이터번호인덱스가 0보다 클때 컬러변경
            if (!String.IsNullOrEmpty(grdNotice.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
            {
                grdNotice.Cursor = Cursors.Hand;

                grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
            }
            else
            {
                grdNotice.Cursor = Cursors.Default;
                grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The cursor is reset even for header cells; data rows go back to black text.
        /// </summary>
        private void grdNotice_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            grdNotice.Cursor = Cursors.Default;

            //예외처리
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
        }
        #endregion
        #endregion

        #region 입력 이벤트
        /// <summary>
        /// Wired to both combo boxes and the page box, so Enter in any of them runs a search.
        /// </summary>
        private void noticeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NoticeSearch();
            }
        }

        /// <summary>
        /// The custom TextBox event passes plain EventArgs, which is cast to KeyEventArgs to read
        /// the key.
        /// </summary>
        private void textBox2_TextBoxKeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)e).KeyData == Keys.Return)
            {
                NoticeSearch();
            }
        }
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter typed here also searches, through the search button's handler.
            if (e.KeyChar == (char)Keys.Return)
            {
                btnNotice_Click(btnNotice, EventArgs.Empty);
            }
        }
        #endregion

        #region Paging

        /// <summary>
        /// Each paging button sets the page box and then searches, so NoticeSearch validates the
        /// new page.
        /// </summary>
        private void btnFirstNotice_Click(object sender, EventArgs e)
        {
            frstNumNotice.Text = "1";
            NoticeSearch();
        }

        private void btnBeforeNotice_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric page is passed to NoticeSearch, which shows the message.
            if (!int.TryParse(frstNumNotice.Text, out _))
            {
                NoticeSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Never goes below 1: page 1 stays 1, and page 4 becomes 3.
            if (int.Parse(frstNumNotice.Text) - 1 < 1)
            {
                frstNumNotice.Text = "1";
            }
            else
            {
                frstNumNotice.Text = (int.Parse(frstNumNotice.Text) - 1).ToString();
            }

            NoticeSearch();
        }

        private void btnNextNotice_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(frstNumNotice.Text, out _))
            {
                NoticeSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Never goes past the last page: with a last page of 3, page 3 stays 3.
            if (int.Parse(frstNumNotice.Text) + 1 > int.Parse(lastNumNotice.Text))
            {
                frstNumNotice.Text = lastNumNotice.Text;
            }
            else
            {
                frstNumNotice.Text = (int.Parse(frstNumNotice.Text) + 1).ToString();
            }
            NoticeSearch();
        }

        private void btnLastNotice_Click(object sender, EventArgs e)
        {
            // Uses the last page computed by the most recent completed search.
            frstNumNotice.Text = lastNumNotice.Text;
            NoticeSearch();
        }
        #endregion
    }
}
