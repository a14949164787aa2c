/*
 * Shows paged log records read from a SQLite file under the program's data folder, filtered by a
 * date range and a message text. LogSearch does all the work: it checks the inputs, queries one
 * page through LogUtil, binds and formats the grid and sets the last-page box from the count
 * column of the result. The paging buttons and the Enter key only change the page box (frstNum)
 * and then call LogSearch again. The combo box must be filled before the first search, because
 * LogSearch reads the page size from its selected value. Double-clicking a row opens a LogDetails
 * window with that row's message.
 */
using log4net;
using Newtonsoft.Json;
using Elmetro.Di.Api.Util;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;

namespace Elmetro.Di.Agent.Forms
{
    public class AgentDevLogForm : CommonForm
    {
        /// <summary>
        /// Container for designer components; disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private Panel pnLogList;
        private Elmetro.Di.Agent.Forms.TextBox txtMsg;
        private Label lblTotCount;
        private ComboBox cbmRecordCountPerPage;
        private Label of;
        private System.Windows.Forms.TextBox lastNum;
        private System.Windows.Forms.TextBox frstNum;
        private Button btnNext;
        private Button btnLast;
        private Button btnBefore;
        private Button btnFirst;
        private Label lblMsg;
        private DataGridView grdLog;
        private Button btnLog;
        private Label lblDate;
        private DateTimePicker dtpToDate;
        private DateTimePicker dtpFrDate;

        /// <summary>
        /// Base folder; LogSearch appends data\fhira.db to it to build the SQLite connection
        /// string.
        /// </summary>
        string _currentPath = Control.Common.GetCurrentPath();
        public AgentDevLogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the shared Common object to CommonForm, then builds the controls the same way as
        /// the parameterless constructor.
        /// </summary>
        public AgentDevLogForm(Common common)
            : base(common)
        {
            InitializeComponent();
        }

        private void AgentDevLogForm_Load(object sender, EventArgs e)
        {
            init();
        }

        private void init()
        {
            SetInitialize();
            // Defaults the range to the last month up to today before the first search runs.
            dtpFrDate.Value = DateTime.Today.AddMonths(-1);
            dtpToDate.Value = DateTime.Today;
            grdLog.SetDoubleBuffered();
            LogSearch();
        }

        private void LogSearch()
        {

            // A new LogUtil is opened for each search and disposed when the using block ends, so
            // no connection is held between searches.
            using (LogUtil logUtil = new LogUtil($"Data Source={_currentPath}\\data\\fhira.db; Version = 3;"))
            {
                DateTime frDate = DateTime.MinValue;
                DateTime toDate = DateTime.MinValue;
                try
                {
                    frDate = dtpFrDate.Value;
                    toDate = dtpToDate.Value;
                    if (frDate > toDate)
                    {
                        // A throwaway TopMost form is used as the owner so the warning appears
                        // above other windows; the search stops without touching the grid.
                        MessageBox.Show(new Form()
                        {
                            TopMost = true
                        }, "From일자가 To일자보다 클 수 없습니다.", "ELMETRO e-Form Agent");
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(new Form()
                    {
                        TopMost = true
                    }, ex.Message);
                    return;
                }


                int totCnt = 0;
                if (string.IsNullOrEmpty(frstNum.Text))
                {
                    System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form()
                    {
                        TopMost = true
                    }, "페이지 번호를 입력해주세요.", "ELMETRO e-Form Agent");
                    return;
                }
                int curPage = 0;
                // Non-numeric text such as "a" is rejected here, before the Convert calls below
                // could throw on it.
                if (!Int32.TryParse(frstNum.Text, out curPage))
                {
                    System.Windows.Forms.MessageBox.Show(new Form()
                    {
                        TopMost = true
                    }, "숫자만 입력 가능합니다.", "ELMETRO e-Form Agent");
                    return;
                }
                // lastNum holds the page count from the previous search (its designer text before
                // the first one). A page past it is reset to the last page, and the method returns
                // without querying.
                if (Convert.ToInt32(frstNum.Text) > Convert.ToInt32(lastNum.Text))
                {
                    System.Windows.Forms.MessageBox.Show(new Form()
                    {
                        TopMost = true
                    }, "마지막 페이지 번호 입니다.", "ELMETRO e-Form Agent");
                    frstNum.Text = lastNum.Text;
                    return;
                }
                curPage = Convert.ToInt32(frstNum.Text);


                if (cbmRecordCountPerPage.SelectedValue.ToString() == null)
                {
                    cbmRecordCountPerPage.SelectedIndex = 1;
                }
                // The selected value is the dictionary key set in SetComboBoxItems, for example
                // "200", which becomes the page size.
                int pageCount = Convert.ToInt32(cbmRecordCountPerPage.SelectedValue.ToString());
                // The returned table is assumed to have at least seven columns in a fixed order,
                // because the code below styles the columns by index 0 through 6.
                DataTable dt = logUtil.SelectLogsUseDataTableOrderBYDate(frDate, toDate, curPage, pageCount, 0, txtMsg.Text);

                // Raises the row height from the designer's 23 to 36 for the rows bound next.
                grdLog.RowTemplate.Height = 36;

                grdLog.DataSource = dt;

                grdLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                for (int i = 0; i < grdLog.ColumnCount; i++)
                {
                    grdLog.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    grdLog.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    grdLog.Columns[i].ReadOnly = true;
                }
                // The message column is left-aligned after the loop has centred every column.
                grdLog.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdLog.Columns[1].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss.fff";

                // 컬럼 이름 바꾸기
                grdLog.Columns[0].HeaderText = "ID";
                grdLog.Columns[1].HeaderText = "일시";
                grdLog.Columns[2].HeaderText = "Level";
                grdLog.Columns[3].HeaderText = "Logger";
                grdLog.Columns[4].HeaderText = "구분";
                grdLog.Columns[5].HeaderText = "메시지";

                // 컬럼 사이즈 조절
                grdLog.Columns[0].Width = 50;
                grdLog.Columns[1].Width = 150;
                grdLog.Columns[2].Width = 50;
                grdLog.Columns[3].Width = 120;
                grdLog.Columns[4].Width = 50;
                grdLog.Columns[5].Width = 100;

                // Column 4 is hidden, and so is column 6, which carries the total count rather
                // than log data.
                grdLog.Columns[4].Visible = false;
                grdLog.Columns[6].Visible = false; // CNT
                grdLog.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                if (dt.Rows.Count < 1)
                {
                    totCnt = 0;
                }
                else
                {
                    // Every row carries the same total in column 6, so the first row is enough;
                    // with no rows the total stays 0.
                    totCnt = Convert.ToInt32(dt.Rows[0][6].ToString());
                }
                // Rounds up, with at least one page. For example, 250 records at 100 per page
                // gives 2 with remainder 50, so 3 pages; 200 gives exactly 2; 0 gives 0 and is
                // raised to 1.
                int intMaxPage = totCnt / pageCount;
                if (totCnt % pageCount > 0 || intMaxPage == 0)
                {
                    intMaxPage++;
                }
                lastNum.Text = intMaxPage.ToString();
                // Shows the total match count next to the number of rows actually shown on this
                // page.
                lblTotCount.Text = "총" + totCnt.ToString() + "건 중 " + grdLog.RowCount.ToString() + "건 조회";
                grdLog.ClearSelection();
            }
        }

        private void SetInitialize()
        {
            SetComboBoxItems();
            // Selects the second entry, so the first search uses that key as its page size.
            cbmRecordCountPerPage.SelectedIndex = 1;
        }

        private void SetComboBoxItems()
        {
            Dictionary<string, string> pageCount = new Dictionary<string, string>();
            pageCount.Add("100", "100개씩 보기");
            pageCount.Add("200", "200개씩 보기");
            pageCount.Add("300", "300개씩 보기");
            pageCount.Add("500", "500개씩 보기");
            pageCount.Add("1000", "1000개씩 보기");


            // Binding through a BindingSource exposes each KeyValuePair entry. With ValueMember
            // set to Key, SelectedValue returns the count string.
            this.cbmRecordCountPerPage.DataSource = new BindingSource(pageCount, null);
            this.cbmRecordCountPerPage.DisplayMember = "VALUE";
            this.cbmRecordCountPerPage.ValueMember = "Key";
        }

        private void grdLog_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            LogDetails logDetails = new LogDetails();
            // The detail window is reused here for plain text: only its rich text box stays
            // visible, and it gets the formatted message from column 5.
            var richTextBox = logDetails.Controls.Find("richDetail", true).FirstOrDefault();
            richTextBox.Visible = true;

            var pnlTitle = logDetails.Controls.Find("pnlTitle", true).FirstOrDefault();
            pnlTitle.Visible = false;

            var lblTitle = logDetails.Controls.Find("lblTitle", true).FirstOrDefault();
            lblTitle.Visible = false;

            var richMessage = logDetails.Controls.Find("richMessage", true).FirstOrDefault();
            richMessage.Visible = false;

            richTextBox.Text = grdLog.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();

            logDetails.StartPosition = FormStartPosition.CenterScreen;
            logDetails.Show();
        }

        private void grdLog_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            // Shows a hand cursor and blue text only when the hovered cell has text; empty cells
            // get the default cursor and black text.
            if (!string.IsNullOrEmpty(grdLog.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
            {
                grdLog.Cursor = Cursors.Hand;
                grdLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                grdLog.Cursor = Cursors.Default;
                grdLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void grdLog_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the cursor before the index check, so leaving a header cell also restores it.
            grdLog.Cursor = Cursors.Default;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            grdLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
        }
        private void btnFirst_Click(object sender, EventArgs e)
        {
            frstNum.Text = "1";
            LogSearch();
        }

        private void btnBefore_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(frstNum.Text, out _))
            {
                LogSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Stops at page 1. For example, page "1" stays "1" and page "4" becomes "3".
            if (int.Parse(frstNum.Text) - 1 < 1)
            {
                frstNum.Text = "1";
            }
            else
            {
                frstNum.Text = (int.Parse(frstNum.Text) - 1).ToString();
            }
            LogSearch();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(frstNum.Text, out _))
            {
                LogSearch(); // 빈 값이나 숫자가 아닌 페이지 번호는 조회에서 안내
                return;
            }
            // Stops at the last page. For example, on page 3 of 3 the box stays "3".
            if (int.Parse(frstNum.Text) + 1 > int.Parse(lastNum.Text))
            {
                frstNum.Text = lastNum.Text;
            }
            else
            {
                frstNum.Text = (int.Parse(frstNum.Text) + 1).ToString();
            }
            LogSearch();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Copies the page count from the last search; LogSearch then queries that page.
            frstNum.Text = lastNum.Text;
            LogSearch();
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            LogSearch();
        }

        private void txtMsg_KeyDown(object sender, EventArgs e)
        {
            // The custom text box raises TextBoxKeyDown with a plain EventArgs signature, so the
            // arguments are cast to KeyEventArgs to read the key.
            KeyEventArgs keyEvent = (KeyEventArgs)e;


            if (keyEvent.KeyData == Keys.Enter)
            {
                this.LogSearch();
            }
        }

        private void txtMsg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the message box runs the same path as clicking the search button.
            if (e.KeyChar == (char)Keys.Return)
            {
                this.btnLog_Click(this.btnLog, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            pnLogList = new System.Windows.Forms.Panel();
            dtpToDate = new System.Windows.Forms.DateTimePicker();
            dtpFrDate = new System.Windows.Forms.DateTimePicker();
            grdLog = new System.Windows.Forms.DataGridView();
            txtMsg = new Elmetro.Di.Agent.Forms.TextBox();
            lblTotCount = new System.Windows.Forms.Label();
            cbmRecordCountPerPage = new System.Windows.Forms.ComboBox();
            of = new System.Windows.Forms.Label();
            lastNum = new System.Windows.Forms.TextBox();
            frstNum = new System.Windows.Forms.TextBox();
            btnNext = new System.Windows.Forms.Button();
            btnLast = new System.Windows.Forms.Button();
            btnBefore = new System.Windows.Forms.Button();
            btnFirst = new System.Windows.Forms.Button();
            lblMsg = new System.Windows.Forms.Label();
            btnLog = new System.Windows.Forms.Button();
            lblDate = new System.Windows.Forms.Label();
            pnLogList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdLog).BeginInit();
            SuspendLayout();
            // 
            // pnLogList
            // 
            pnLogList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnLogList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnLogList.BackColor = System.Drawing.Color.White;
            pnLogList.Controls.Add(dtpToDate);
            pnLogList.Controls.Add(dtpFrDate);
            pnLogList.Controls.Add(grdLog);
            pnLogList.Controls.Add(txtMsg);
            pnLogList.Controls.Add(lblTotCount);
            pnLogList.Controls.Add(cbmRecordCountPerPage);
            pnLogList.Controls.Add(of);
            pnLogList.Controls.Add(lastNum);
            pnLogList.Controls.Add(frstNum);
            pnLogList.Controls.Add(btnNext);
            pnLogList.Controls.Add(btnLast);
            pnLogList.Controls.Add(btnBefore);
            pnLogList.Controls.Add(btnFirst);
            pnLogList.Controls.Add(lblMsg);
            pnLogList.Controls.Add(btnLog);
            pnLogList.Controls.Add(lblDate);
            pnLogList.Location = new System.Drawing.Point(0, 0);
            pnLogList.Margin = new System.Windows.Forms.Padding(0);
            pnLogList.Name = "pnLogList";
            pnLogList.Size = new System.Drawing.Size(750, 450);
            pnLogList.TabIndex = 0;
            // 
            // dtpToDate
            // 
            dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpToDate.Location = new System.Drawing.Point(160, 19);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new System.Drawing.Size(120, 21);
            dtpToDate.TabIndex = 2;
            dtpToDate.Value = new System.DateTime(2021, 11, 25, 0, 0, 0, 0);
            // 
            // dtpFrDate
            // 
            dtpFrDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFrDate.Location = new System.Drawing.Point(15, 19);
            dtpFrDate.Name = "dtpFrDate";
            dtpFrDate.Size = new System.Drawing.Size(120, 21);
            dtpFrDate.TabIndex = 0;
            dtpFrDate.Value = new System.DateTime(2021, 11, 25, 0, 0, 0, 0);
            // 
            // grdLog
            // 
            grdLog.AllowUserToAddRows = false;
            grdLog.AllowUserToDeleteRows = false;
            grdLog.AllowUserToResizeRows = false;
            grdLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdLog.BackgroundColor = System.Drawing.Color.FromArgb(250, 250, 250);
            grdLog.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            grdLog.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            grdLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grdLog.ColumnHeadersHeight = 36;
            grdLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(215, 240, 252);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            grdLog.DefaultCellStyle = dataGridViewCellStyle2;
            grdLog.EditMode = DataGridViewEditMode.EditOnKeystroke;
            grdLog.GridColor = System.Drawing.SystemColors.ButtonShadow;
            grdLog.Location = new System.Drawing.Point(15, 55);
            grdLog.Margin = new System.Windows.Forms.Padding(0);
            grdLog.Name = "grdLog";
            grdLog.RowHeadersVisible = false;
            grdLog.RowTemplate.Height = 23;
            grdLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdLog.ShowCellErrors = false;
            grdLog.ShowCellToolTips = false;
            grdLog.ShowEditingIcon = false;
            grdLog.ShowRowErrors = false;
            grdLog.Size = new System.Drawing.Size(720, 340);
            grdLog.TabIndex = 6;
            grdLog.CellMouseDoubleClick += grdLog_CellMouseDoubleClick;
            grdLog.CellMouseEnter += grdLog_CellMouseEnter;
            grdLog.CellMouseLeave += grdLog_CellMouseLeave;
            // 
            // txtMsg
            // 
            txtMsg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMsg.BorderColor = System.Drawing.Color.Empty;
            txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtMsg.ButtonImage = null;
            txtMsg.ButtonSize = new System.Drawing.Size(75, 0);
            txtMsg.Location = new System.Drawing.Point(325, 15);
            txtMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtMsg.Multiline = false;
            txtMsg.Name = "txtMsg";
            txtMsg.PasswordCha = '\0';
            txtMsg.ReadOnly = false;
            txtMsg.Size = new System.Drawing.Size(304, 30);
            txtMsg.TabIndex = 4;
            txtMsg.WateMarkText = "";
            txtMsg.WaterMarkColor = System.Drawing.SystemColors.ControlText;
            txtMsg.WaterMarkFont = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            txtMsg.TextBoxKeyDown += txtMsg_KeyDown;
            txtMsg.KeyPress += txtMsg_KeyPress;
            // 
            // lblTotCount
            // 
            lblTotCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblTotCount.AutoSize = true;
            lblTotCount.Location = new System.Drawing.Point(255, 396);
            lblTotCount.Name = "lblTotCount";
            lblTotCount.Size = new System.Drawing.Size(11, 12);
            lblTotCount.TabIndex = 15;
            lblTotCount.Text = "1";
            // 
            // cbmRecordCountPerPage
            // 
            cbmRecordCountPerPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cbmRecordCountPerPage.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            cbmRecordCountPerPage.FormattingEnabled = true;
            cbmRecordCountPerPage.Items.AddRange(new object[] { "100개씩보기", "200개씩보기", "500개씩보기", "1000개씩보기" });
            cbmRecordCountPerPage.Location = new System.Drawing.Point(449, 410);
            cbmRecordCountPerPage.Name = "cbmRecordCountPerPage";
            cbmRecordCountPerPage.Size = new System.Drawing.Size(120, 23);
            cbmRecordCountPerPage.TabIndex = 14;
            // 
            // of
            // 
            of.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            of.AutoSize = true;
            of.Font = new System.Drawing.Font("굴림", 9F);
            of.Location = new System.Drawing.Point(310, 415);
            of.Name = "of";
            of.Size = new System.Drawing.Size(15, 12);
            of.TabIndex = 10;
            of.Text = "of";
            // 
            // lastNum
            // 
            lastNum.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lastNum.Enabled = false;
            lastNum.Font = new System.Drawing.Font("굴림", 9F);
            lastNum.Location = new System.Drawing.Point(331, 411);
            lastNum.Name = "lastNum";
            lastNum.Size = new System.Drawing.Size(52, 21);
            lastNum.TabIndex = 11;
            lastNum.Text = "9999";
            lastNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frstNum
            // 
            frstNum.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            frstNum.Font = new System.Drawing.Font("굴림", 9F);
            frstNum.Location = new System.Drawing.Point(252, 411);
            frstNum.Name = "frstNum";
            frstNum.Size = new System.Drawing.Size(52, 21);
            frstNum.TabIndex = 9;
            frstNum.Text = "1";
            frstNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNext
            // 
            btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnNext.Font = new System.Drawing.Font("굴림", 9F);
            btnNext.Location = new System.Drawing.Point(389, 411);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(19, 20);
            btnNext.TabIndex = 12;
            btnNext.Text = ">";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // btnLast
            // 
            btnLast.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnLast.Font = new System.Drawing.Font("굴림", 9F);
            btnLast.Location = new System.Drawing.Point(414, 411);
            btnLast.Name = "btnLast";
            btnLast.Size = new System.Drawing.Size(29, 20);
            btnLast.TabIndex = 13;
            btnLast.Text = ">>";
            btnLast.UseVisualStyleBackColor = true;
            btnLast.Click += btnLast_Click;
            // 
            // btnBefore
            // 
            btnBefore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnBefore.Font = new System.Drawing.Font("굴림", 9F);
            btnBefore.Location = new System.Drawing.Point(226, 411);
            btnBefore.Name = "btnBefore";
            btnBefore.Size = new System.Drawing.Size(20, 20);
            btnBefore.TabIndex = 8;
            btnBefore.Text = "<";
            btnBefore.UseVisualStyleBackColor = true;
            btnBefore.Click += btnBefore_Click;
            // 
            // btnFirst
            // 
            btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnFirst.Font = new System.Drawing.Font("굴림", 9F);
            btnFirst.Location = new System.Drawing.Point(190, 411);
            btnFirst.Name = "btnFirst";
            btnFirst.Size = new System.Drawing.Size(30, 20);
            btnFirst.TabIndex = 7;
            btnFirst.Text = "<<";
            btnFirst.UseVisualStyleBackColor = true;
            btnFirst.Click += btnFirst_Click;
            // 
            // lblMsg
            // 
            lblMsg.AutoSize = true;
            lblMsg.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            lblMsg.Location = new System.Drawing.Point(285, 22);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new System.Drawing.Size(34, 17);
            lblMsg.TabIndex = 3;
            lblMsg.Text = "내용";
            // 
            // btnLog
            // 
            btnLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnLog.BackColor = System.Drawing.Color.FromArgb(46, 54, 67);
            btnLog.FlatAppearance.BorderSize = 0;
            btnLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLog.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            btnLog.ForeColor = System.Drawing.Color.White;
            btnLog.Location = new System.Drawing.Point(635, 15);
            btnLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnLog.Name = "btnLog";
            btnLog.Size = new System.Drawing.Size(100, 30);
            btnLog.TabIndex = 5;
            btnLog.Text = "조  회";
            btnLog.UseVisualStyleBackColor = false;
            btnLog.Click += btnLog_Click;
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            lblDate.Location = new System.Drawing.Point(138, 24);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(18, 13);
            lblDate.TabIndex = 1;
            lblDate.Text = "~";
            // 
            // AgentDevLogForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ClientSize = new System.Drawing.Size(750, 450);
            Controls.Add(pnLogList);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            IsOpened = true;
            Name = "AgentDevLogForm";
            Text = "AgentDevLogForm";
            Load += AgentDevLogForm_Load;
            pnLogList.ResumeLayout(false);
            pnLogList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdLog).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
