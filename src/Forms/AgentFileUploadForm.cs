/*
 * Lists queued file-upload records in a paged grid, filtered by date range and transfer status,
 * and lets the user delete checked records. On load, init binds the page-size combo, sets a
 * one-month date range and the first status item, then runs FileUploadSearch. The search button
 * and every paging button funnel back into FileUploadSearch after adjusting the page number box.
 * The current page in frstNumFileUpload and the last page in lastNumFileUpload are the state those
 * handlers share, and each search rewrites the last page from the totCnt value of its result. A
 * header checkbox is painted into the check column once and toggles every row; the delete handler
 * reads those checks to build the key list passed to the shared FileUpListUtil.
 */
namespace Elmetro.Di.Agent.Forms
{
    using Elmetro.Di.Agent.Control;
    using Elmetro.Di.Agent.Util;
    using Elmetro.Di.Api.Contract.Impl;
    using Elmetro.Di.Api.Util;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AgentFileUploadForm : CommonForm
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form; all list queries and deletes go
        /// through it.
        /// </summary>
        private static FileUpListUtil _fulUtil = new FileUpListUtil();
        /// <summary>
        /// Null until the first paint of the check column's header creates it; after that, its
        /// presence tells the paint handler not to add another.
        /// </summary>
        private CheckBox cbHeaderFileUpload; // 파일 전송목록 헤더 체크박스

        /// <summary>
        /// 디폴트
        /// </summary>
        public AgentFileUploadForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes common to the CommonForm base; like the default constructor, it then builds the
        /// designer controls.
        /// </summary>
        public AgentFileUploadForm(Common common) : base(common)
        {
            this.InitializeComponent();
        }

        private void AgentFileUploadForm_Load(object sender, EventArgs e)
        {
            this.init();
        }

        private void init()
        {
            // Binds the page-size combo first, since FileUploadSearch reads its SelectedValue as
            // the record count per page.
            this.SetInitializeFileUpload();
            dtpFrDateFileUpload.Value = DateTime.Today.AddMonths(-1);
            dtpToDateFileUpload.Value = DateTime.Today;
            // Index 0 matches no case in the status switch, so the first search runs with an empty
            // status filter.
            cboFileUpload.SelectedIndex = 0;

            // 파일 전송목록 그리드 설정
            grdFileUpload.SetDoubleBuffered(true);

            // 조회
            this.FileUploadSearch();
        }

        /// <summary>
        /// Validates the date range and page number, maps the status combo to a filter, queries one
        /// page and binds it, then recomputes the last page and the count label; each failed check
        /// shows a message and returns before any query is made.
        /// </summary>
        private void FileUploadSearch()
        {
            DateTime frDate = DateTime.MinValue;
            DateTime toDate = DateTime.MinValue;

            #region datetime
            try
            {
                frDate = dtpFrDateFileUpload.Value;
                toDate = dtpToDateFileUpload.Value;
                if (frDate > toDate)
                {
                    MessageBox.Show(new Form { TopMost = true }, "From일자가 To일자보다 클 수 없습니다.", "ELMETRO e-Form Agent");
                    return;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(new Form { TopMost = true }, exception.Message);
                return;
            }
            #endregion

            int curPageNum = 0;

            #region 조회건수
            int page;
            int totalCount = 0;
            if (string.IsNullOrEmpty(frstNumFileUpload.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                return;
            }
            if (!int.TryParse(frstNumFileUpload.Text, out page))
            {
                MessageBox.Show(new Form { TopMost = true }, "숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                return;
            }
            // The designer starts lastNumFileUpload at 9999, so the first search accepts any page
            // up to that; afterwards it holds the page count from the previous search. A page past
            // it is reset to the last page, and the user has to search again.
            if (Convert.ToInt32(frstNumFileUpload.Text) > Convert.ToInt32(lastNumFileUpload.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");
                frstNumFileUpload.Text = lastNumFileUpload.Text;
                return;
            }
            curPageNum = Convert.ToInt32(frstNumFileUpload.Text);
            if (this.cbmRecordCountPerPageFileUpload.SelectedValue.ToString() == null)
            {
                this.cbmRecordCountPerPageFileUpload.SelectedIndex = 1;
            }
            // SelectedValue is the bound dictionary's Key, so the default index 1 gives 200
            // records per page.
            int recordCountPerPage = Convert.ToInt32(this.cbmRecordCountPerPageFileUpload.SelectedValue.ToString());
            #endregion

            var status = string.Empty;
            // Indexes 1 to 6 follow the status combo's items after the first; index 0 or no
            // selection keeps the empty status.
            switch (cboFileUpload.SelectedIndex)
            {
                case 1:
                    status = FileUpListUtil.FileUpState.WAIT.ToString();
                    break;
                case 2:
                    status = FileUpListUtil.FileUpState.COPY.ToString();
                    break;
                case 3:
                    status = FileUpListUtil.FileUpState.RESV.ToString();
                    break;
                case 4:
                    status = FileUpListUtil.FileUpState.TRAN.ToString();
                    break;
                case 5:
                    status = FileUpListUtil.FileUpState.ERR.ToString();
                    break;
                case 6:
                    status = FileUpListUtil.FileUpState.SUCCESS.ToString();
                    break;
            }

            // 조회
            DataTable dt = _fulUtil.SelectFileUploadList(frDate, toDate, curPageNum, recordCountPerPage, status);

            // With auto-generation off, only the designer columns appear, each bound to a
            // DataTable field through its DataPropertyName.
            grdFileUpload.AutoGenerateColumns = false;     //컬럼 자동생성 금지
            grdFileUpload.DataSource = dt;                 //그리드의 소스 지정
            // These columns still receive their row data but are hidden again after each binding.
            grdFileUpload.Columns["FU_GRP_NO"].Visible = false;
            grdFileUpload.Columns["FU_BIZ_CD"].Visible = false;
            grdFileUpload.Columns["FU_STAT_CD"].Visible = false;
            grdFileUpload.Columns["FU_YKIHO"].Visible = false;
            grdFileUpload.Columns["FU_REQ_CD"].Visible = false;
            grdFileUpload.Columns["FU_FILE_CD"].Visible = false;
            grdFileUpload.Columns["FU_FILE_TY"].Visible = false;
            grdFileUpload.Columns["FU_FILE_SZ"].Visible = false;
            grdFileUpload.Columns["FU_FILE_PATH"].Visible = false;
            grdFileUpload.Columns["FU_FILE_CASH"].Visible = false;
            grdFileUpload.Columns["FU_FILE_SVR"].Visible = false;
            grdFileUpload.Columns["FU_FILE_SET_CNT"].Visible = false;
            grdFileUpload.Columns["FU_TOKEN"].Visible = false;
            grdFileUpload.Columns["FU_DOC_CD"].Visible = false;
            grdFileUpload.Columns["FU_DOC_TY"].Visible = false;
            grdFileUpload.Columns["FU_IMG_CD"].Visible = false;
            grdFileUpload.Columns["FU_IMG_TXT"].Visible = false;
            // If the grid has no totCnt column, the lookup yields null; the resulting exception is
            // caught and only written to the console, so the search continues.
            try
            {
                grdFileUpload.Columns["totCnt"].Visible = false;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }


            #region 건수 체크
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Only the first row's totCnt is read, as the total over all pages; a null or
                    // empty result leaves the total at 0.
                    totalCount = Convert.ToInt32(dt.Rows[0]["totCnt"].ToString());
                }
            }
            // Ceiling division with a floor of one page: 450 records at 200 per page gives 2, plus
            // 1 for the remainder, so 3; 400 gives exactly 2; 0 records gives 0, raised to 1.
            int pagePerList = totalCount / recordCountPerPage;
            if (totalCount % recordCountPerPage > 0 || pagePerList == 0)
            {
                pagePerList = pagePerList + 1;
            }

            lastNumFileUpload.Text = pagePerList.ToString();
            // RowCount counts only the rows on this page, so with 450 in total at 200 per page,
            // page 3 reports 50.
            lblTotCountFileUpload.Text = "총" + totalCount + "건 중 " + grdFileUpload.RowCount + "건 조회";
            #endregion

            grdFileUpload.ClearSelection();
        }
        #region 파일업로드

        #region ##20170301 신규개발 : 파일전송업로더 파일전송목록 진행상태 설정
        private void SetInitializeFileUpload()
        {
            this.SetComboBoxItemsFileUpload();
            // Index 1 picks the 200 entry of the dictionary bound just before.
            this.cbmRecordCountPerPageFileUpload.SelectedIndex = 1;
        }

        private void SetComboBoxItemsFileUpload()
        {
            // Replaces the designer's items; keys are the record counts parsed by
            // FileUploadSearch, and values are the display text.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("100", "100개씩 보기");
            dic.Add("200", "200개씩 보기");
            dic.Add("300", "300개씩 보기");
            dic.Add("500", "500개씩 보기");
            dic.Add("1000", "1000개씩 보기");

            this.cbmRecordCountPerPageFileUpload.DataSource = new BindingSource(dic, null);
            // DisplayMember 속성과 ValueMember 속성을 지정
            this.cbmRecordCountPerPageFileUpload.DisplayMember = "VALUE";
            this.cbmRecordCountPerPageFileUpload.ValueMember = "Key";
        }
        #endregion

        #endregion

        #region 파일업로드
        /// <summary>
        /// 파일 전송목록 전체 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gbSheetListCheckBoxFileUpload_CheckedChanged(object sender, EventArgs e)
        {
            var cbHeader = (CheckBox)sender;
            var headerChecked = cbHeader.Checked;

            // Commits a pending edit in a check cell first, so that cell is overwritten like the
            // rest.
            grdFileUpload.EndEdit();

            foreach (DataGridViewRow row in grdFileUpload.Rows)
            {
                // Stores the strings True or False; the delete handler's Convert.ToBoolean parses
                // them the same way it parses booleans.
                row.Cells["FU_CHK"].Value = headerChecked.ToString();
            }
        }

        /// <summary>
        /// 파일 전송목록 첫 페이지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirstFileUpload_Click(object sender, EventArgs e)
        {
            frstNumFileUpload.Text = "1";
            this.FileUploadSearch();
        }

        /// <summary>
        /// 파일 전송목록 이전 페이지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBeforeFileUpload_Click(object sender, EventArgs e)
        {
            // A non-numeric page is not parsed here; the search shows the message for it.
            if (!int.TryParse(frstNumFileUpload.Text, out _))
            {
                this.FileUploadSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Clamps at page 1, so pressing this on page 1 searches page 1 again.
            if (int.Parse(frstNumFileUpload.Text) - 1 < 1)
            {
                frstNumFileUpload.Text = "1";
            }
            else
            {
                frstNumFileUpload.Text = (int.Parse(frstNumFileUpload.Text) - 1).ToString();
            }
            this.FileUploadSearch();
        }

        /// <summary>
        /// 파일 전송목록 다음페이지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextFileUpload_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(frstNumFileUpload.Text, out _))
            {
                this.FileUploadSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Clamps at the last page from the previous search; on page 3 of 3, the page stays at
            // 3.
            if (int.Parse(frstNumFileUpload.Text) + 1 > int.Parse(lastNumFileUpload.Text))
            {
                frstNumFileUpload.Text = lastNumFileUpload.Text;
            }
            else
            {
                frstNumFileUpload.Text = (int.Parse(frstNumFileUpload.Text) + 1).ToString();
            }
            this.FileUploadSearch();
        }

        /// <summary>
        /// 파일 전송목록 마지막 페이지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLastFileUpload_Click(object sender, EventArgs e)
        {
            // Uses the page count written by the previous search.
            frstNumFileUpload.Text = lastNumFileUpload.Text;
            this.FileUploadSearch();
        }
        private void grdFileUpload_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the header cell of the first column, the check column, is custom painted; every
            // other cell keeps default painting.
            if (!(e.ColumnIndex == 0 && e.RowIndex == -1))
            {
                return;
            }
            if (this.cbHeaderFileUpload != null)
            {
                // 체크박스는 처음 그릴 때 한 번만 추가.
                e.PaintBackground(e.ClipBounds, false);
                // Marks the paint as done, so the default header text is not drawn under the
                // checkbox.
                e.Handled = true;
                return;
            }
            var clipBoundsLocation = e.ClipBounds.Location;

            // CheckBox에 사용할 객체 생성.
            var cbHeader = new CheckBox();

            // 체크박스의 크기 지정.
            var checkboxSize = 15;
            cbHeader.Size = new Size(checkboxSize, checkboxSize);

            // 배경 그리기.
            e.PaintBackground(e.ClipBounds, false);

            // 체크박스를 가운대에 배치하기 위해 위치변경.                
            var checkboxLocationX = (e.CellBounds.Width - checkboxSize) / 2;
            // Centres the 15-pixel box in the cell; a 40-wide, 36-high header gives offsets of 12
            // and 10 from the clip origin.
            var checkboxLocationY = (e.CellBounds.Height - checkboxSize) / 2;
            clipBoundsLocation.X += checkboxLocationX;
            clipBoundsLocation.Y += checkboxLocationY;
            cbHeader.Location = clipBoundsLocation;

            //CheckBox가 클릭시 이벤트 추가.
            cbHeader.CheckedChanged += new EventHandler(this.gbSheetListCheckBoxFileUpload_CheckedChanged);

            // DataGirdView에 컨트롤을 추가.
            ((DataGridView)sender).Controls.Add(cbHeader);
            // Kept so later paints of this header only draw the background.
            this.cbHeaderFileUpload = cbHeader;
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// 파일업로드 목록 삭제
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteFileUpload_Click(object sender, EventArgs e)
        {
            // Choosing No leaves the list untouched and skips the refresh.
            if (MessageBox.Show(new Form { TopMost = true }, "삭제하시겠습니까?", "전송항목 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            grdFileUpload.EndEdit();
            var itemString = new System.Text.StringBuilder();

            // Collects the key of each checked row as a quoted item with any single quote doubled;
            // keys A and B'C give 'A','B''C' once the trailing comma is removed.
            for (int i = 0; i < grdFileUpload.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdFileUpload.Rows[i].Cells["FU_CHK"].Value))
                {
                    itemString.Append("'" + grdFileUpload.Rows[i].Cells["FU_CRD_NO"].Value.ToString().Replace("'", "''") + "'");
                    itemString.Append(",");
                }
            }

            // With no checked rows, nothing is sent and no message is shown.
            if (string.IsNullOrEmpty(itemString.ToString()))
            {
                return;
            }

            itemString.Remove(itemString.Length - 1, 1);

            // The keys go to the shared utility as one string, and a false return shows the
            // failure message.
            var returnData = _fulUtil.DeleteFileUploadList(itemString.ToString());

            if (!returnData)
            {
                MessageBox.Show(new Form { TopMost = true }, "선택항목을 삭제할 수 없습니다.");
            }
            // Re-runs the search whether or not the delete succeeded, so the grid and page count
            // match the current list.
            this.btnFileUpload_Click(sender, e);
        }
        /// <summary>
        /// 파일전송업로더 실행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFileUpload_Click(object sender, EventArgs e)
        {
            // A new Service is created on each click, and the form keeps no reference to it.
            Service svc = new Service();
            svc.HOpenFileUpload();
        }

        /// <summary>
        /// Searches the page number currently in frstNumFileUpload, not page 1.
        /// </summary>
        private void btnFileUpload_Click(object sender, EventArgs e)
        {
            this.FileUploadSearch();
        }
    }
}
