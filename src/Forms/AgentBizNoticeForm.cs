/*
 * Lists, pages, marks and deletes notice records kept in a local SQLite database, scoped to the
 * current server type and Ykiho value. init fills the filter combos and starts the first search.
 * NoticeSearch checks the date range and page number on the UI thread, copies them into fields,
 * disables the panel and starts backgroundWorker_Search. Its DoWork checks login and receive
 * settings, calls TrayIcon, then queries one page into resultTable; RunWorkerCompleted copies that
 * table into the grid by column position and recomputes the page count in lastNumNotice, which the
 * next NoticeSearch uses as its upper bound. The read-mark and delete handlers write straight to
 * table TBIEF101.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Api.Util;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Runtime.Serialization;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// AgentBizNoticeForm class
    /// </summary>
    /// <since>
    /// 2012-12-12
    /// </since>
    public partial class AgentBizNoticeForm : CommonForm
    {

        /// <summary>
        /// Database folder under the application startup path; strConn, which the UPDATE and DELETE
        /// statements use, points at fhira.db inside it.
        /// </summary>
        private static string res_directory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "data");
        private static string strConn = "Data Source=" + res_directory + "\\fhira.db";
        private static ConfigurationMethod ConfigDataTable = new ConfigurationMethod();
        /// <summary>
        /// Server type from appSettings. It is passed to the page query and bound into every UPDATE
        /// and DELETE, and only a value other than "Brk" makes the double-click handler show the
        /// detail button and fill its link.
        /// </summary>
        private static string _servertype = ConfigurationManager.AppSettings["Server.Type"];
        private Common _common;

        /// <summary>
        /// Base path DoWork uses to open fhira.db through LogUtil; it comes from
        /// Common.GetCurrentPath, not from the startup path that strConn uses.
        /// </summary>
        private string _currentPath = Common.GetCurrentPath();

        /// <summary>
        /// Runs the page query off the UI thread; init attaches its two handlers.
        /// </summary>
        private readonly BackgroundWorker backgroundWorker_Search = new BackgroundWorker();

        /// <summary>
        /// DoWork writes this and RunWorkerCompleted reads it. DoWork sets it to null first, so a
        /// run that returns early or throws leaves nothing to add to the grid.
        /// </summary>
        private System.Data.DataTable resultTable;

        //For Paging
        private int curPage;
        /// <summary>
        /// endPage is recomputed after each search and also written to lastNumNotice, and the
        /// paging code reads that text back. recordCountPerPage is the key of the selected
        /// page-size item, and totCnt is the total the query reports.
        /// </summary>
        private int endPage;
        private int recordCountPerPage;
        private int totCnt;
        //For Search
        private DateTime frDate;
        /// <summary>
        /// NoticeSearch copies the picker values here before starting the worker, so the worker
        /// thread reads fields rather than controls.
        /// </summary>
        private DateTime toDate;
        /// <summary>
        /// Receive-setting rows, loaded once per form instance. init reads columns 0 and 2,
        /// NoticeSearch reads columns 3 and 4 through Rows.Find, and the completion handler looks
        /// up ConfigurationName by FOM_REF_BIZ_TP_CD.
        /// </summary>
        private System.Data.DataTable ConfigDataResponse = ConfigDataTable.ConfigurationDataTable();
        private string selectindex = string.Empty;

        //업무 구분
        private string fomRefBizTpCd = "";

        /// <summary>
        /// Filter codes passed to SelectBizNotice; NoticeSearch sets both to empty when the first
        /// combo item is selected.
        /// </summary>
        private string insupTpCd = "";

        //헤더 체크박스
        private CheckBox headerCheckBox;

        /// <summary>
        /// This constructor leaves _common null, and DoWork passes that null to AgentLoginForm if
        /// it opens the login dialog.
        /// </summary>
        public AgentBizNoticeForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps common so DoWork can hand it to the login dialog.
        /// </summary>
        public AgentBizNoticeForm(Common common) : base(common)
        {
            InitializeComponent();
            this._common = common;
        }

        /// <summary>
        /// AgentBizNoticeForm_Load method
        /// </summary>
        /// <param name="sender">
        /// sender object
        /// </param>
        /// <param name="e">
        /// a EventArgs object that contains the event data.
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        private void AgentBizNoticeForm_Load(object sender, EventArgs e)
        {
            //Set the form info.
            this.init();
        }

        /// <summary>
        /// Order matters. The page-size combo must be bound and its index set before NoticeSearch
        /// reads SelectedValue, and the worker handlers must be attached before the first
        /// RunWorkerAsync. Because init runs from Load, the handlers are attached once per load.
        /// </summary>
        private void init()
        {
            this.SetInitializeNotice();

            this.backgroundWorker_Search.DoWork += this.backgroundWorker_Search_DoWork;
            this.backgroundWorker_Search.RunWorkerCompleted += this.backgroundWorker_Search_RunWorkerCompleted;

            // The default range runs from the same day three months ago up to today.
            dtpFrDateNotice.Value = DateTime.Today.AddMonths(-3);
            dtpToDateNotice.Value = DateTime.Today;

            // Adds one filter item for each setting whose column 2 is "Y". They follow the item
            // the designer put at index 0, which NoticeSearch treats as no filter.
            foreach (DataRow item in ConfigDataResponse.Rows)
            {
                if (item[2].ToString() == "Y")
                {
                    this.cboNotice.Items.Add(item[0].ToString());
                }
            }

            this.cboNotice.SelectedIndex = 0;

            //화면 Flickering 방지
            grdNotice.SetDoubleBuffered(true);

            //조회
            this.NoticeSearch();
        }

        /// <summary>
        /// Runs on the worker thread. It exits early, leaving resultTable null, when login is still
        /// missing or no receive setting is enabled.
        /// </summary>
        private void backgroundWorker_Search_DoWork(object sender, DoWorkEventArgs e)
        {
            resultTable = null;
            // With no broker and no login, Invoke runs the message and the login dialog on the UI
            // thread. The worker is blocked until ShowDialog returns.
            if (SYS.BrokerUse == false && (PublicTokenService._tokenLoginStatus == false))
            {
                // 로그인 창은 화면 스레드에서 띄우고 닫힐 때까지 기다린다.
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show(new Form { TopMost = true }, "먼저 로그인 후 이용해주시기 바랍니다. ", "ELMETRO e-Form Agent");
                    new AgentLoginForm(_common).ShowDialog();
                }));
            }

            // Login state is read again after the dialog. If it was closed without logging in, the
            // run ends with no results and the completion handler shows one empty page.
            if (SYS.BrokerUse == false && PublicTokenService._tokenLoginStatus == false)
            {
                return;
            }

            var configurationMethod = new ConfigurationMethod();
            var configDataWriteResponse = configurationMethod.ConfigurationDataTable();
            // Settings are reloaded on each run. If the table has rows but none has
            // ConfigurationValue 'Y', the search stops; a null or empty table skips this check.
            if (configDataWriteResponse != null && configDataWriteResponse.Rows.Count > 0)
            {
                if (configDataWriteResponse.Select("ConfigurationValue = 'Y'").Length < 1)
                {
                    MessageBox.Show(new Form { TopMost = true }, "최소 1개의 수신업무 설정 후 이용가능합니다.", "ELMETRO e-Form Agent");
                    return;
                }
            }

            // The TrayIcon instance is created without running its constructor. GetEfomNtfcReqList
            // is called with "01" and SYS before the local query, and the using block disposes the
            // instance.
            using (var trayIcon = FormatterServices.GetSafeUninitializedObject(typeof(TrayIcon)) as TrayIcon)
            {
                trayIcon.GetEfomNtfcReqList("01", SYS);
            }

            using (var dataUtil = new LogUtil(string.Format("Data Source={0}\\data\\fhira.db; Version = 3;", _currentPath)))
            {
                // The query gets the page number and page size, not a row offset. The stored Ykiho
                // setting is decrypted before it is passed.
                resultTable = dataUtil.SelectBizNotice(frDate, toDate, curPage, recordCountPerPage, fomRefBizTpCd, insupTpCd, _servertype, EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho")));
            }
        }

        /// <summary>
        /// Runs on the UI thread after every DoWork, including runs that returned early or threw.
        /// </summary>
        private void backgroundWorker_Search_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the panel that NoticeSearch disabled before starting the worker.
            this.pnNoticeList.Enabled = true;

            if (e.Error != null) // resultTable은 조회 시작 때 비워졌다
            {
                MessageBox.Show(new Form { TopMost = true }, e.Error.Message, "ELMETRO e-Form Agent");
            }

            if (resultTable != null && resultTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.resultTable.Rows)
                {
                    // Rows are added one at a time and cells are set by index, so result columns
                    // must stay in this order: 0 read flag, 1 date, 2 business code, 3 insurer
                    // code, 4 title, 5 REQ_DATA_NO, 6 message, 7 total count. The grid columns
                    // follow the same order.
                    int index = grdNotice.Rows.Add();
                    DataGridViewRow gridViewRow = grdNotice.Rows[index];
                    // Only "Y" checks the box; any other value, including empty, leaves it
                    // unchecked.
                    if (row[0].ToString() == "Y")
                    {
                        gridViewRow.Cells[0].Value = true;
                    }
                    else
                    {
                        gridViewRow.Cells[0].Value = false;
                    }

                    gridViewRow.Cells[1].Value = row[1].ToString();

                    // Replaces the business code with its setting name. A code with no matching
                    // setting row shows the raw code. A match whose column 3 is "8" shows the name
                    // plus "(자보)". Any other match shows the name alone.
                    DataRow[] configRows = ConfigDataResponse.Select("FOM_REF_BIZ_TP_CD = '" + row[2].ToString() + "'");

                    if (configRows.Length < 1)
                    {
                        gridViewRow.Cells[2].Value = row[2].ToString();
                    }
                    else if (row[3].ToString().Equals("8"))
                    {
                        gridViewRow.Cells[2].Value = configRows[0]["ConfigurationName"]?.ToString() + "(자보)";
                    }
                    else
                    {
                        gridViewRow.Cells[2].Value = configRows[0]["ConfigurationName"];
                    }

                    gridViewRow.Cells[3].Value = row[3].ToString();
                    gridViewRow.Cells[4].Value = row[4].ToString();
                    gridViewRow.Cells[5].Value = row[5].ToString();
                    gridViewRow.Cells[6].Value = row[6].ToString();
                    gridViewRow.Height = 36;
                }

                // The total comes from column 7 of the first row. With no rows, totCnt keeps the 0
                // that NoticeSearch set.
                this.totCnt = Convert.ToInt32(resultTable.Rows[0][7].ToString());

            }

            // Rounds up and never gives fewer than one page. At 200 per page, 450 rows gives 2
            // with 50 left over, so 3 pages; 400 rows gives exactly 2; 0 rows gives 0, which is
            // raised to 1.
            this.endPage = this.totCnt / this.recordCountPerPage;
            if ((this.totCnt % this.recordCountPerPage) > 0 || this.endPage == 0)
            {
                this.endPage++;
            }
            this.lastNumNotice.Text = this.endPage.ToString();

            this.lblTotCountNotice.Text = "총" + this.totCnt.ToString() + "건 중 " + this.grdNotice.RowCount.ToString() + "건 조회";
            grdNotice.ClearSelection();
        }

        /// <summary>
        /// Every failed check shows a message and returns before the grid is cleared, so the
        /// previous page stays on screen and no worker starts.
        /// </summary>
        private void NoticeSearch()
        {
            #region 날짜 validation
            
            frDate = DateTime.MinValue;
            toDate = DateTime.MinValue;
            try
            {
                frDate = this.dtpFrDateNotice.Value;
                toDate = this.dtpToDateNotice.Value;

                // Equal dates pass; only a From date later than the To date stops the search.
                if (frDate > toDate)
                {
                    MessageBox.Show(new Form { TopMost = true }, "From일자가 To일자보다 클 수 없습니다.", "ELMETRO e-Form Agent");
                    return;
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(new Form { TopMost = true }, exception.Message);
                return;
            }
            #endregion
            #region 페이지 validation

            // Reset so a search that returns no rows reports 0 in total and one page.
            totCnt = 0;
            if (string.IsNullOrEmpty(this.frstNumNotice.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                return;
            }
            // TryParse writes curPage directly. On failure curPage becomes 0, but the search does
            // not start.
            if (!int.TryParse(this.frstNumNotice.Text, out this.curPage))
            {
                MessageBox.Show(new Form { TopMost = true }, "숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                return;
            }
            // The upper bound is the text of lastNumNotice: the designer's "9999" until the first
            // search completes, then endPage. Entering 5 when the last page is 3 resets the box to
            // 3 without searching.
            if (Convert.ToInt32(this.frstNumNotice.Text) > Convert.ToInt32(this.lastNumNotice.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");
                this.frstNumNotice.Text = this.lastNumNotice.Text;
                return;
            }
            // Cleared only after the page checks pass, because the completion handler adds rows
            // and does not replace them.
            grdNotice.Rows.Clear();
            
            this.curPage = Convert.ToInt32(this.frstNumNotice.Text);
            if (this.cbmRecordCountPerPageNotice.SelectedValue.ToString() == null)
            {
                this.cbmRecordCountPerPageNotice.SelectedIndex = 1;
            }
            // ValueMember is "Key", so SelectedValue is the dictionary key. Index 1, for example,
            // gives "200", which becomes 200.
            this.recordCountPerPage = Convert.ToInt32(this.cbmRecordCountPerPageNotice.SelectedValue.ToString());

            if (cboNotice.SelectedIndex == 0)
            {
                fomRefBizTpCd = "";
                insupTpCd = "";
            }
            else
            {
                if (!string.IsNullOrEmpty(this.cboNotice.SelectedItem.ToString()))
                {
                    // Rows.Find searches by the primary key of ConfigDataResponse, using the item
                    // text that init copied from column 0. Columns 3 and 4 of the found row become
                    // the filters.
                    DataRow item = ConfigDataResponse.Rows.Find(this.cboNotice.SelectedItem.ToString());
                    fomRefBizTpCd = item[3].ToString();
                    insupTpCd = item[4].ToString();
                }
            }

            #endregion
            // Disabling the panel stops its buttons and fields from calling RunWorkerAsync again
            // while the worker is busy, which BackgroundWorker rejects with
            // InvalidOperationException.
            this.pnNoticeList.Enabled = false;
            this.backgroundWorker_Search.RunWorkerAsync();

        }

        #region Initialize Methods

        /// <summary>
        /// The items are bound first so index 1 refers to the bound list, which is the 200 entry.
        /// </summary>
        private void SetInitializeNotice()
        {
            SetComboBoxItemsNotice();
            this.cbmRecordCountPerPageNotice.SelectedIndex = 1;
        }

        /// <summary>
        /// Keys are the row counts that NoticeSearch parses, and values are the display texts.
        /// Setting DataSource replaces the items the designer added.
        /// </summary>
        private void SetComboBoxItemsNotice()
        {
            var list = new Dictionary<string, string>();

            list.Add("100", "100개씩 보기");
            list.Add("200", "200개씩 보기");
            list.Add("300", "300개씩 보기");
            list.Add("500", "500개씩 보기");
            list.Add("1000", "1000개씩 보기");

            this.cbmRecordCountPerPageNotice.DataSource = new BindingSource(list, null);
            this.cbmRecordCountPerPageNotice.DisplayMember = "VALUE";
            this.cbmRecordCountPerPageNotice.ValueMember = "Key";
        }

        #endregion


        /// <summary>
        /// GetValueBySectionNameAndKey method
        /// </summary>
        /// <param name="sectionName">
        /// Configuration Section Name
        /// </param>
        /// <param name="key">
        /// Key
        /// </param>
        /// <returns>
        /// The configured value or an empty string
        /// </returns>
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            // Returns an empty string when the section is not a NameValueCollection or the key is
            // absent. btnAlm_Click compares the result with "", and other callers pass it to
            // decryption or string.Format.
            var value = string.Empty;

            var setting = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (setting != null)
            {
                var settingValue = setting[key];
                if (settingValue != null)
                {
                    value = settingValue.ToString();
                }
            }
            return value;
        }


        #region Event Handlers

        private void btnNotice_Click(object sender, EventArgs e)
        {
            NoticeSearch();
        }

        /// <summary>
        /// Opens a detail window for the clicked notice, then marks the row read and saves it.
        /// Clicks on the checkbox column and the header row are ignored.
        /// </summary>
        private void GrdNotice_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
            {
                return;
            }
            LogDetails frmLogDetails = new LogDetails();

            // Controls.Find searches child controls recursively by name. The handler hides
            // richDetail and shows the title panel, title label and message box.
            frmLogDetails.Controls.Find("richDetail", true).FirstOrDefault().Visible = false;
            frmLogDetails.Controls.Find("pnlTitle", true).FirstOrDefault().Visible = true;
            var lblTitle = frmLogDetails.Controls.Find("lblTitle", true).FirstOrDefault();
            lblTitle.Visible = true;

            var richMsg = frmLogDetails.Controls.Find("richMessage", true).FirstOrDefault();
            richMsg.Visible = true;


            // For server types other than "Brk", shows the detail button. If Link is empty, it
            // fills Link from LinkFormat with the scheme ("https" when Server.Secure is "Y", else
            // "http"), then the address and port from keys built from the server type, such as
            // DocServer.{type}.Port.
            if (!_servertype.Equals("Brk"))
            {
                frmLogDetails.Controls.Find("btnDtlView", true).FirstOrDefault().Visible = true;
                if (string.IsNullOrEmpty(frmLogDetails.Link))
                {
                    frmLogDetails.Link = string.Format(frmLogDetails.LinkFormat,
                        GetValueBySectionNameAndKey("appSettings", "Server.Secure").Equals("Y") ? "https" : "http",
                        GetValueBySectionNameAndKey("appSettings", $"DocServer.{_servertype}.IPAddress"),
                        GetValueBySectionNameAndKey("appSettings", $"DocServer.{_servertype}.Port")
                        );
                }
            }


            // Cells 4, 6 and 2 hold the title, the message and the business name.
            lblTitle.Text = grdNotice.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
            richMsg.Text = grdNotice.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
            frmLogDetails.Text = grdNotice.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
            frmLogDetails.StartPosition = FormStartPosition.CenterScreen;
            // Show is modeless, so the grid stays usable, and each double-click opens another
            // window.
            frmLogDetails.Show();

            // The row is set to checked before saving, so SaveSingleNotice always writes "Y" here.
            grdNotice[0, e.RowIndex].Value = true;

            SaveSingleNotice(sender, e.RowIndex);

        }

        /// <summary>
        /// After a Yes answer, deletes every checked row on the current page from the database,
        /// then repeats the search for the same page.
        /// </summary>
        private void btnDeleteNotice_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(new Form { TopMost = true }, "삭제하시겠습니까?",
                "알림 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));

            // Commits a pending checkbox edit so Cells[0].Value reflects the latest click.
            grdNotice.EndEdit();
            var selectedRows = new StringBuilder();
            var reqDataNos = new List<string>();

            for (int i = 0; i < grdNotice.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdNotice.Rows[i].Cells[0].Value))
                {
                    // Adds one placeholder per checked row, numbered by how many rows are already
                    // listed. Two checked rows give "@reqDataNo0,@reqDataNo1,"; the trailing comma
                    // is removed below, and the loop below binds the values in the same order.
                    selectedRows.AppendFormat("@reqDataNo{0}", reqDataNos.Count);
                    selectedRows.Append(",");
                    reqDataNos.Add(grdNotice.Rows[i].Cells["REQ_DATA_NO"].Value.ToString());
                }
            }

            // If no row is checked, returns without touching the database or refreshing the grid.
            if (string.IsNullOrEmpty(selectedRows.ToString())) return;
            selectedRows.Remove(selectedRows.Length - 1, 1);

            using (var conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();

                    // IFNULL(YKIHO, @ykiho) = @ykiho matches rows whose YKIHO equals the current
                    // value or is NULL. SERVER_TYPE limits the delete to the current server type.
                    var cmd = new SQLiteCommand("DELETE FROM TBIEF101 " +
                                                " WHERE REQ_DATA_NO IN (" + selectedRows + ")" +
                                                "   AND SERVER_TYPE = @serverType " +
                                                "   AND IFNULL(YKIHO, @ykiho) = @ykiho"
                        , conn);
                    for (int i = 0; i < reqDataNos.Count; i++)
                    {
                        cmd.Parameters.AddWithValue("@reqDataNo" + i, reqDataNos[i]);
                    }
                    // Null settings are bound as empty strings.
                    cmd.Parameters.AddWithValue("@serverType", _servertype ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException exception)
                {
                    MessageBox.Show(new Form { TopMost = true }, exception.Message);
                    return;
                }
            }

            //테이블 삭제 후 그리드 재 조회 처리
            btnNotice_Click(sender, e);
        }

        /// <summary>
        /// Writes one row's checkbox state to READ_CHECK as "Y" or "N", matched by the hidden
        /// REQ_DATA_NO cell. It is called after a click or double-click has already changed the
        /// cell.
        /// </summary>
        private void SaveSingleNotice(object sender, int rowIndex)
        {
            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            grdNotice.EndEdit();

            var readcheck = Convert.ToBoolean(grdNotice.Rows[rowIndex].Cells[0].Value) == true ? "Y" : "N";

            using (var conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();
                    var cmd = new SQLiteCommand("UPDATE TBIEF101" +
                                                "    SET READ_CHECK  = '" + readcheck + "'" +
                                                " WHERE REQ_DATA_NO = @reqDataNo" +
                                                "    AND SERVER_TYPE = @serverType " +
                                                "    AND IFNULL(YKIHO, @ykiho) = @ykiho"
                        , conn);
                    cmd.Parameters.AddWithValue("@reqDataNo", grdNotice.Rows[rowIndex].Cells["REQ_DATA_NO"].Value.ToString());
                    cmd.Parameters.AddWithValue("@serverType", _servertype ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException exception)
                {
                    MessageBox.Show(new Form { TopMost = true }, exception.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// On the header cell of column 0, paints the background. On the first pass it also creates
        /// a real CheckBox over the header and keeps it in headerCheckBox; later passes paint only
        /// the background, because the control draws itself. e.Handled stops the default header
        /// text from being drawn.
        /// </summary>
        private void grdNotice_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex == 0) && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                if (headerCheckBox != null)
                {
                    // 체크박스는 처음 그릴 때 한 번만 추가.
                    e.Handled = true;
                    return;
                }
                Point pt = e.ClipBounds.Location;
                int chkWidth = 15;
                int chkHeight = 15;
                // Centers the box. With the 40-pixel column and the 36-pixel header, the offsets
                // are (40-15)/2 = 12 and (36-15)/2 = 10, added to the clip origin.
                int offsetX = (e.CellBounds.Width - chkWidth) / 2;
                int offsetY = (e.CellBounds.Height - chkHeight) / 2;
                pt.X += offsetX;
                pt.Y += offsetY;

                CheckBox cb = new CheckBox();
                cb.Size = new Size(chkWidth, chkHeight);
                cb.Location = pt;
                cb.CheckedChanged += gbSheetListCheckBox_CheckedChanged;
                ((DataGridView)sender).Controls.Add(cb);
                headerCheckBox = cb;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The header checkbox sets every row's READ_CHECK to its own state, then writes "Y" or "N"
        /// for all of those rows' REQ_DATA_NO in one UPDATE. This covers only the rows on the
        /// current page.
        /// </summary>
        private void gbSheetListCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
            var selectedRows = new StringBuilder();
            var reqDataNos = new List<string>();

            foreach (DataGridViewRow dr in grdNotice.Rows)
            {
                dr.Cells["READ_CHECK"].Value = ((CheckBox)sender).Checked;
                selectedRows.AppendFormat("@reqDataNo{0}", reqDataNos.Count);
                selectedRows.Append(",");
                reqDataNos.Add(dr.Cells["REQ_DATA_NO"].Value.ToString());
            }
            // Commits the values so the grid shows the new checkbox states.
            grdNotice.EndEdit();
            // An empty grid produces no placeholders, so nothing is written.
            if (string.IsNullOrEmpty(selectedRows.ToString())) return;
            selectedRows.Remove(selectedRows.Length - 1, 1);
            string readcheck = ((CheckBox)sender).Checked == true ? "Y" : "N";
            using (var conn = new SQLiteConnection(strConn))
            {
                try
                {
                    conn.Open();
                    var cmd = new SQLiteCommand("UPDATE TBIEF101" +
                                                "    SET READ_CHECK  = '" + readcheck + "'" +
                                                " WHERE REQ_DATA_NO IN (" + selectedRows + ")" +
                                                "    AND SERVER_TYPE = @serverType " +
                                                "    AND IFNULL(YKIHO, @ykiho) = @ykiho"
                        , conn);
                    for (int i = 0; i < reqDataNos.Count; i++)
                    {
                        cmd.Parameters.AddWithValue("@reqDataNo" + i, reqDataNos[i]);
                    }
                    cmd.Parameters.AddWithValue("@serverType", _servertype ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                catch (SQLiteException exception)
                {
                    MessageBox.Show(new Form { TopMost = true }, exception.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// A click on a checkbox cell flips its value and saves it at once. Clicks on the header
        /// and on other columns are ignored.
        /// </summary>
        private void grdNotice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
                return;
            if (!Convert.ToBoolean(grdNotice[0, e.RowIndex].Value))
            {
                grdNotice[0, e.RowIndex].Value = true;
            }
            else { grdNotice[0, e.RowIndex].Value = false; }
            
            SaveSingleNotice(sender, e.RowIndex);
        }

        /// <summary>
        /// Hovering over a non-empty cell shows a hand cursor and blue row text; an empty cell
        /// restores the defaults.
        /// </summary>
        private void grdNotice_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.RowIndex < 0)
            {
                return;
            }

            if (!string.IsNullOrEmpty(grdNotice.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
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
        /// The cursor is always reset. The row color is reset only for real cells, because header
        /// events carry negative indexes.
        /// </summary>
        private void grdNotice_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            grdNotice.Cursor = Cursors.Default;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            grdNotice.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// Shared by the page-size combo, the filter combo and the page-number box: Enter runs a
        /// search with the current values.
        /// </summary>
        private void noticeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.NoticeSearch();
            }
        }

        /// <summary>
        /// The custom delegate passes EventArgs, so the handler casts it to KeyEventArgs to read
        /// the key.
        /// </summary>
        private void textBox2_TextBoxKeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)e).KeyData == Keys.Return)
            {
                this.NoticeSearch();
            }
        }
        /// <summary>
        /// An Enter key press in textBox2 runs the btnAlm_Click path, as if btnAlm had been
        /// clicked.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                this.btnAlm_Click(btnAlm, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Notice List - "<<" Button Click Event
        /// </summary>
        /// <param name="sender">
        /// sender as object
        /// </param>
        /// <param name="e">
        /// a EventArgs object that contains the event data.
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        private void btnFirstNotice_Click(object sender, EventArgs e)
        {
            // Sets the page to 1; NoticeSearch then checks it against the last page.
            this.frstNumNotice.Text = "1";
            this.NoticeSearch();
        }

        /// <summary>
        /// Notice List - "<" Button Click Event
        /// </summary>
        /// <param name="sender">
        /// sender as object
        /// </param>
        /// <param name="e">
        /// a EventArgs object that contains the event data.
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        private void btnBeforeNotice_Click(object sender, EventArgs e)
        {
            // A non-numeric page goes straight to NoticeSearch, which shows the message.
            if (!int.TryParse(this.frstNumNotice.Text, out _))
            {
                this.NoticeSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Never goes below page 1: page 1 stays 1, and page 4 becomes 3.
            if ((int.Parse(this.frstNumNotice.Text) - 1) < 1)
            {
                this.frstNumNotice.Text = "1";
            }
            else
            {
                this.frstNumNotice.Text = (int.Parse(this.frstNumNotice.Text) - 1).ToString();
            }
            this.NoticeSearch();
        }

        /// <summary>
        /// Notice List - ">" Button Click Event
        /// </summary>
        /// <param name="sender">
        /// sender as object
        /// </param>
        /// <param name="e">
        /// a EventArgs object that contains the event data.
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        private void btnNextNotice_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(this.frstNumNotice.Text, out _))
            {
                this.NoticeSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Never goes past lastNumNotice: on page 3 of 3 the page stays 3.
            if ((int.Parse(this.frstNumNotice.Text) + 1) > int.Parse(this.lastNumNotice.Text))
            {
                this.frstNumNotice.Text = this.lastNumNotice.Text;
            }
            else
            {
                this.frstNumNotice.Text = (int.Parse(this.frstNumNotice.Text) + 1).ToString();
            }
            this.NoticeSearch();
        }

        /// <summary>
        /// Notice List - ">>" Button Click Event
        /// </summary>
        /// <param name="sender">
        /// sender as object
        /// </param>
        /// <param name="e">
        /// a EventArgs object that contains the event data.
        /// </param>
        /// <returns>
        /// None
        /// </returns>
        private void btnLastNotice_Click(object sender, EventArgs e)
        {
            // Copies the last page number computed by the previous search.
            this.frstNumNotice.Text = this.lastNumNotice.Text;
            this.NoticeSearch();
        }

        ///<summary>
        /// Button "미연계내역 확인"  Click 이벤트 프로시져
        ///</summary>
        private void btnAlm_Click(object sender, EventArgs e)
        {
            // Checks run in order: login, then a non-empty raw Ykiho setting, both only when no
            // broker is used. With a broker in use, both checks are skipped.
            if (SYS.BrokerUse == false && (PublicTokenService._tokenLoginStatus == false))
            {
                MessageBox.Show(new Form { TopMost = true }, "먼저 로그인 후 이용해주시기 바랍니다. ", "ELMETRO e-Form Agent");
                return;
            }
            else if (SYS.BrokerUse == false && GetValueBySectionNameAndKey("appSettings", "Ykiho") == "")
            {
                MessageBox.Show(new Form { TopMost = true }, "요양기관기호 값이 설정되지 않았습니다.\n저장 후 다시 이용해주시기 바랍니다. ", "ELMETRO e-Form Agent");
                return;
            }
            else
            {
                string ykiho = EncryptionUtil.DecryptStringFromBytes(GetValueBySectionNameAndKey("appSettings", "Ykiho"));
                // A false result from GetConnNtfcList shows a message that there are no unlinked
                // items; a true result needs no further action here.
                using (var trayIcon = FormatterServices.GetSafeUninitializedObject(typeof(TrayIcon)) as TrayIcon)
                {
                    if(false == trayIcon.GetConnNtfcList(ykiho, GetValueBySectionNameAndKey("appSettings", "Server.Type")))
                    {
                        MessageBox.Show(new Form { TopMost = true }, "미연계건이 없습니다.", "ELMETRO e-Form Agent");
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
