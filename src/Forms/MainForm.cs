/*
 * Hosts the agent's main window: a top bar of five caption tabs with matching icons, and a fill
 * panel that shows one sub-screen at a time. A click on a tab or icon, a startup index from the
 * constructor, or a cross-thread call to ActivateMainForm all end in SetTab, which marks the
 * chosen tab and then calls tpn_Click. tpn_Click creates each sub-screen once, caches it in
 * formDic, and embeds it in pnForm as a borderless child. Opening the developer log is refused
 * when logging is switched off; that setting is read from the live settings screen if it exists,
 * or else from the app config.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Configuration;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elmetro.Di.Agent.Forms.UserControls;
using Elmetro.Di.Api.Util;
using Elmetro.Di.Agent.Control;
using Newtonsoft.Json;

namespace Elmetro.Di.Agent.Forms
{
	/// <summary>
	/// Guid("D30B4BA6-754B-48F4-B6C5-08211A84AE89")
	/// </summary>
	[Guid("D30B4BA6-754B-48F4-B6C5-08211A84AE89")]
    public class MainForm : CommonForm
    {
		private const int GWL_STYLE = -16;
		/// <summary>
		/// Folder named data beside the executable. strConn is built from it as "Data Source=" plus
		/// that folder and fhira.db. It relies on this field being declared above it, because
		/// static initializers run in textual order.
		/// </summary>
		private static string res_directory = System.IO.Path.Combine(Application.StartupPath, "data");
		private static string strConn = "Data Source=" + res_directory + "\\fhira.db";
						
		/// <summary>
		/// Win32 window style bits for use with the GWL_STYLE index. As in the Windows headers,
		/// WS_MINIMIZEBOX and WS_MAXIMIZEBOX share values with WS_GROUP and WS_TABSTOP, so those
		/// members cannot be told apart by value.
		/// </summary>
		public enum WindowStyle : int
		{
			WS_OVERLAPPED = 0x00000000,
			WS_POPUP = unchecked((int)0x80000000L),
			WS_CHILD = 0x40000000,
			WS_MINIMIZE = 0x20000000,
			WS_VISIBLE = 0x10000000,
			WS_DISABLED = 0x8000000,
			WS_CLIPSIBLINGS = 0x4000000,
			WS_CLIPCHILDREN = 0x2000000,
			WS_MAXIMIZE = 0x1000000,
			WS_CAPTION = 0xC00000,
			WS_BORDER = 0x800000,
			WS_DLGFRAME = 0x400000,
			WS_VSCROLL = 0x200000,
			WS_HSCROLL = 0x100000,
			WS_SYSMENU = 0x80000,
			WS_THICKFRAME = 0x40000,
			WS_GROUP = 0x20000,
			WS_TABSTOP = 0x10000,
			WS_MINIMIZEBOX = 0x20000,
			WS_MAXIMIZEBOX = 0x10000,
			WS_TILED = WS_OVERLAPPED,
			WS_ICONIC = WS_MINIMIZE,
			WS_SIZEBOX = WS_THICKFRAME,
			WS_TILEDWINDOW = WS_OVERLAPPEDWINDOW,
			WS_OVERLAPPEDWINDOW = WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX,
			WS_POPUPWINDOW = unchecked((int)(0x80000000L | 0x00800000L | 0x00080000L)),
			WS_CHILDWINDOW = (int)0x40000000L
		}

		Elmetro.Di.Api.Util.MessageUtil messageUtil = new MessageUtil();

        // 수신정보 처리 관련 멤버변수
      
        string efBrkip = string.Empty;  // e-Form 중계센터 아이피
        string efBrkPort = string.Empty;    // e-Form 중계센터 포트

        #region SetTab

        /// <summary>
        /// Tab to open on load; -1 means none, since SetTab ignores negative values.
        /// </summary>
        private int _tabIndex = -1;

        /// <summary>
        /// Cache of sub-screens keyed by class name. Each is created at most once per MainForm and
        /// reused on later visits, so its state survives tab switches. SetTab reads the
        /// "AgentSettingForm" entry by the same key, so both places must use the same string.
        /// </summary>
        private Dictionary<string, Form> formDic = new Dictionary<string, Form>();

        public MainForm() { }

        /// <summary>
        /// Builds the controls first and then calls messageUtil.GetStdVldData. It leaves _tabIndex
        /// at -1, so no sub-screen opens on load.
        /// </summary>
        public MainForm(Common common)
            : base(common)
        {
			this.InitializeComponent();			

			this.messageUtil.GetStdVldData();            
        }

		/// <summary>
		/// Same as the other constructor, but it records index, which MainForm_Load passes to
		/// SetTab. Valid values are 0 to 4, as mapped in SetTab.
		/// </summary>
		public MainForm(Common common, int index)
            : base(common)
        {
			this.InitializeComponent();

			this.messageUtil.GetStdVldData();     

            this._tabIndex = index;
        }

        /// <summary>
        /// 메인폼 상단 메뉴로 이동시킴
        /// </summary>
        /// <param name="index"></param>
        private delegate void ActivateMainFormDele(int index);
        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once, before the tab has changed. On the UI thread it restores a minimized or
        /// maximized window to normal, brings it forward and switches to the tab.
        /// </summary>
        public void ActivateMainForm(int index)
        {
            if (this.InvokeRequired)
            {
                ActivateMainFormDele d = new ActivateMainFormDele(ActivateMainForm);
                this.BeginInvoke(d, new object[] { index });
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.SetTab(index);
            }
        }

        /// <summary>
        /// Maps 0 to the developer log, 1 to settings, 2 to alert messages, 3 to notices and 4 to
        /// upload lookup; negative or larger values do nothing. Each branch repeats what a label
        /// click does: set IsChecked, redraw the bar, uncheck sibling tabs, then show the screen
        /// through tpn_Click.
        /// </summary>
        public void SetTab(int tabIndex)
        {
            if (tabIndex < 0)
                return;

            if (tabIndex == 0)
            {
                //읽기			
                bool chkActive = true;
                //환경설정 불러오기
                if (this.formDic.ContainsKey("AgentSettingForm"))
                {
                    // If the settings screen has already been opened, its chkDevLogUse check box
                    // is read directly, searching nested controls, so an unsaved change there
                    // takes effect at once.
                    if (this.formDic["AgentSettingForm"].Controls.Find("chkDevLogUse", true).Length > 0)
                    {
                        chkActive = ((CheckBox)this.formDic["AgentSettingForm"].Controls.Find("chkDevLogUse", true)[0]).Checked;
                    }
                }
                else
                {
                    // Otherwise only the exact config value "N" turns the log off; a missing,
                    // empty or any other value leaves it on.
                    string logActive = ConfigurationManager.AppSettings["DevLogUse.Yn"];
                    if (!string.IsNullOrEmpty(logActive) && logActive.Equals("N"))
                        chkActive = false;
                }

                if (!chkActive)
                {
                    // With logging off, a main form that shows no screen yet (opened for the log) is
                    // closed, and a message is shown over a new topmost owner form so it appears above
                    // other windows; no tab is switched.
                    if (this.pnForm.Controls.Count == 0)
                        Close();
                    MessageBox.Show(new Form { TopMost = true }, "환경설정에서 [로그 사용]을 설정해야 합니다.");
                    return;
                }
                this.tpnLog.IsChecked = true;
                this.tpnLog.ChechStateChanged();
                this.tpnLog.TitleGroupCheck();
                this.tpn_Click(this.tpnLog, EventArgs.Empty);
            }
            else if (tabIndex == 1)
            {
                //읽기				

                this.tpnApplicationSetting.IsChecked = true;
                this.tpnApplicationSetting.ChechStateChanged();
                this.tpnApplicationSetting.TitleGroupCheck();
                this.tpn_Click(this.tpnApplicationSetting, EventArgs.Empty);
            }
            else if (tabIndex == 2)
            {
                //읽기	

                this.tpnBizNotice.IsChecked = true;

                this.tpnBizNotice.ChechStateChanged();
                this.tpnBizNotice.TitleGroupCheck();
                this.tpn_Click(this.tpnBizNotice, EventArgs.Empty);
            }
            else if (tabIndex == 3)
            {
                //읽기	

                this.tpnUserNotice.IsChecked = true;

                this.tpnUserNotice.ChechStateChanged();
                this.tpnUserNotice.TitleGroupCheck();
                this.tpn_Click(this.tpnUserNotice, EventArgs.Empty);
            }
            else if (tabIndex == 4)
            {
                //읽기						

                this.tpnFileUpload.IsChecked = true;

                this.tpnFileUpload.ChechStateChanged();
                this.tpnFileUpload.TitleGroupCheck();
                this.tpn_Click(this.tpnFileUpload, EventArgs.Empty);
            }
        }

        #endregion

		private void MainForm_Load(object sender, EventArgs e)
        {
            // Init runs on Load, after the constructor has set _tabIndex, so the startup tab is
            // chosen only once the window is being shown.
            this.Init();

			// Replaces the designer-set icon with one built from a resource bitmap through a GDI
			// icon handle.
			this.Icon = Icon.FromHandle(Properties.Resources.basic_ICON1.GetHicon());
        }
		void Init()
        {
            this.SetTab(this._tabIndex);
		}

        private void tpn_Click(object sender, EventArgs e)
        {
            Form form = null;
            // The panel is hidden while its child is swapped and shown again at the end.
            this.pnForm.Hide();

            // Dispatch is on the sender's Name, so each tab's Name must match one of these cases;
            // SetTab passes the tab itself as sender.
            switch (((TitlePanel)sender).Name)
            {               
                case "tpnUserNotice":					
					if (this.formDic.ContainsKey("AgentUserNoticeForm"))
						form = this.formDic["AgentUserNoticeForm"];
					else
					{
						form = new Elmetro.Di.Agent.Forms.AgentUserNoticeForm(this.SYS);
						this.formDic.Add("AgentUserNoticeForm", form);
					}                    
                    break;
                case "tpnBizNotice":
                    if (this.formDic.ContainsKey("AgentBizNoticeForm"))
                        form = this.formDic["AgentBizNoticeForm"];
                    else
                    {
                        form = new Elmetro.Di.Agent.Forms.AgentBizNoticeForm(this.SYS);
                        this.formDic.Add("AgentBizNoticeForm", form);
                    }
                    break;
                
				case "tpnLog":
					if (this.formDic.ContainsKey("AgentDevLogForm"))
						form = this.formDic["AgentDevLogForm"];
					else
					{
						form = new Elmetro.Di.Agent.Forms.AgentDevLogForm(this.SYS);
						this.formDic.Add("AgentDevLogForm", form);
					}
					break;
                case "tpnFileUpload":					
					if (this.formDic.ContainsKey("AgentFileUploadForm"))
						form = this.formDic["AgentFileUploadForm"];
					else
					{
						form = new Elmetro.Di.Agent.Forms.AgentFileUploadForm(this.SYS);
						this.formDic.Add("AgentFileUploadForm", form);
					}				
                    break;
                case "tpnApplicationSetting":
					if (this.formDic.ContainsKey("AgentSettingForm"))
						form = this.formDic["AgentSettingForm"];
					else
					{
						form = new Elmetro.Di.Agent.Forms.AgentSettingForm(this.SYS);
						this.formDic.Add("AgentSettingForm", form);
					}
					break;
                default:
                    break;
            }

            // Clearing detaches the previous sub-screen without disposing it; it stays alive in
            // formDic for reuse.
            this.pnForm.Controls.Clear();

            form.FormBorderStyle = FormBorderStyle.None;
            // A Form must stop being top-level before it can be added to another control's
            // collection; with no border it looks like part of the panel.
            form.TopLevel = false;
            this.pnForm.Controls.Add(form);
            form.Show();
            // Docking to fill makes the sub-screen resize with the main window.
            form.Dock = DockStyle.Fill;
            this.pnForm.Show();
        }

        #region pic_Click
        /// <summary>
        /// Icons route through the same indices as SetTab, so an icon and its caption tab open the
        /// same screen. An unknown name gives -1, which SetTab ignores.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            int tabIndex;
            switch (((PictureBox)sender).Name)
            {
                case "pbLog":
                    tabIndex = 0;
                    break;
                case "pbApplicationSetting":
                    tabIndex = 1;
                    break;                
                case "pbBizNotice":
                    tabIndex = 2;
                    break;
                case "pbUserNotice":
                    tabIndex = 3;
                    break;                                            
                case "pbFileUpload":
                    tabIndex = 4;
                    break;
				default:
                    tabIndex = -1;
                    break;
            }
            this.SetTab(tabIndex);
        }
        #endregion        


        #region 디자인소스
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Parent of all tabs and icons. It is a plain Panel, which TitlePanel.TitleGroupCheck
        /// requires before it will uncheck sibling tabs.
        /// </summary>
        private Panel pnlMenu;
		private TitlePanel tpnLog;
		private TitlePanel tpnApplicationSetting;
		private TitlePanel tpnUserNotice;
		private TitlePanel tpnBizNotice;
        private TitlePanel tpnFileUpload;
        private Panel pnForm;
        private PictureBox pbUserNotice;
        private PictureBox pbBizNotice;
        private PictureBox pbFileUpload;
        private PictureBox pbApplicationSetting;
        private PictureBox pbLog;
        private TopPanel pnlTop;
        /// <summary>
        /// Tabs, each 155 pixels wide, sit at x 0, 155, 310, 465 and 620, with each icon 2 pixels
        /// to the right of its tab. Tab clicks go to tpn_Click and icon clicks to pic_Click. The
        /// form is borderless, and pnlTop supplies the title bar with minimize and maximize.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.pbLog = new System.Windows.Forms.PictureBox();
            this.pbApplicationSetting = new System.Windows.Forms.PictureBox();
            this.pbFileUpload = new System.Windows.Forms.PictureBox();
            this.pbBizNotice = new System.Windows.Forms.PictureBox();
            this.pbUserNotice = new System.Windows.Forms.PictureBox();
            this.tpnFileUpload = new Elmetro.Di.Agent.Forms.TitlePanel();
            this.tpnBizNotice = new Elmetro.Di.Agent.Forms.TitlePanel();
            this.tpnUserNotice = new Elmetro.Di.Agent.Forms.TitlePanel();
            this.tpnLog = new Elmetro.Di.Agent.Forms.TitlePanel();
            this.tpnApplicationSetting = new Elmetro.Di.Agent.Forms.TitlePanel();
            this.pnForm = new System.Windows.Forms.Panel();
            this.pnlTop = new Elmetro.Di.Agent.Forms.UserControls.TopPanel();
            this.pnlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFileUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBizNotice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(54)))), ((int)(((byte)(67)))));
            this.pnlMenu.Controls.Add(this.pbLog);
            this.pnlMenu.Controls.Add(this.pbApplicationSetting);
            this.pnlMenu.Controls.Add(this.pbFileUpload);
            this.pnlMenu.Controls.Add(this.pbBizNotice);
            this.pnlMenu.Controls.Add(this.pbUserNotice);
            this.pnlMenu.Controls.Add(this.tpnFileUpload);
            this.pnlMenu.Controls.Add(this.tpnBizNotice);
            this.pnlMenu.Controls.Add(this.tpnUserNotice);
            this.pnlMenu.Controls.Add(this.tpnLog);
            this.pnlMenu.Controls.Add(this.tpnApplicationSetting);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(1, 26);
            this.pnlMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(773, 42);
            this.pnlMenu.TabIndex = 1;
            // 
            // pbLog
            // 
            this.pbLog.Image = global::Elmetro.Di.Agent.Properties.Resources.iconDocument;
            this.pbLog.Location = new System.Drawing.Point(622, 13);
            this.pbLog.Name = "pbLog";
            this.pbLog.Size = new System.Drawing.Size(25, 25);
            this.pbLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLog.TabIndex = 11;
            this.pbLog.TabStop = false;
            this.pbLog.Click += new System.EventHandler(this.pic_Click);
            // 
            // pbApplicationSetting
            // 
            this.pbApplicationSetting.Image = global::Elmetro.Di.Agent.Properties.Resources.iconSetting;
            this.pbApplicationSetting.Location = new System.Drawing.Point(467, 13);
            this.pbApplicationSetting.Name = "pbApplicationSetting";
            this.pbApplicationSetting.Size = new System.Drawing.Size(25, 25);
            this.pbApplicationSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbApplicationSetting.TabIndex = 10;
            this.pbApplicationSetting.TabStop = false;
            this.pbApplicationSetting.Click += new System.EventHandler(this.pic_Click);
            // 
            // pbFileUpload
            // 
            this.pbFileUpload.Image = global::Elmetro.Di.Agent.Properties.Resources.iconFileUpload;
            this.pbFileUpload.Location = new System.Drawing.Point(312, 13);
            this.pbFileUpload.Name = "pbFileUpload";
            this.pbFileUpload.Size = new System.Drawing.Size(25, 25);
            this.pbFileUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFileUpload.TabIndex = 9;
            this.pbFileUpload.TabStop = false;
            this.pbFileUpload.Click += new System.EventHandler(this.pic_Click);
            // 
            // pbBizNotice
            // 
            this.pbBizNotice.Image = global::Elmetro.Di.Agent.Properties.Resources.iconMessageAlert;
            this.pbBizNotice.Location = new System.Drawing.Point(157, 13);
            this.pbBizNotice.Name = "pbBizNotice";
            this.pbBizNotice.Size = new System.Drawing.Size(25, 25);
            this.pbBizNotice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBizNotice.TabIndex = 8;
            this.pbBizNotice.TabStop = false;
            this.pbBizNotice.Click += new System.EventHandler(this.pic_Click);
            // 
            // pbUserNotice
            // 
            this.pbUserNotice.Image = global::Elmetro.Di.Agent.Properties.Resources.iconBoard;
            this.pbUserNotice.Location = new System.Drawing.Point(2, 13);
            this.pbUserNotice.Name = "pbUserNotice";
            this.pbUserNotice.Size = new System.Drawing.Size(25, 25);
            this.pbUserNotice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUserNotice.TabIndex = 7;
            this.pbUserNotice.TabStop = false;
            this.pbUserNotice.Click += new System.EventHandler(this.pic_Click);
            // 
            // tpnFileUpload
            // 
            this.tpnFileUpload.Caption = "    업로더조회";
            this.tpnFileUpload.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpnFileUpload.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tpnFileUpload.ForeColor = System.Drawing.Color.White;
            this.tpnFileUpload.IsChecked = false;
            this.tpnFileUpload.IsShape = false;
            this.tpnFileUpload.Location = new System.Drawing.Point(310, 11);
            this.tpnFileUpload.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.tpnFileUpload.Name = "tpnFileUpload";
            this.tpnFileUpload.ShapeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.tpnFileUpload.Size = new System.Drawing.Size(155, 31);
            this.tpnFileUpload.TabIndex = 6;
            this.tpnFileUpload.Click += new System.EventHandler(this.tpn_Click);
            // 
            // tpnBizNotice
            // 
            this.tpnBizNotice.Caption = "    알림메시지";
            this.tpnBizNotice.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpnBizNotice.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tpnBizNotice.ForeColor = System.Drawing.Color.White;
            this.tpnBizNotice.IsChecked = false;
            this.tpnBizNotice.IsShape = false;
            this.tpnBizNotice.Location = new System.Drawing.Point(155, 11);
            this.tpnBizNotice.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.tpnBizNotice.Name = "tpnBizNotice";
            this.tpnBizNotice.ShapeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.tpnBizNotice.Size = new System.Drawing.Size(155, 31);
            this.tpnBizNotice.TabIndex = 3;
            this.tpnBizNotice.Click += new System.EventHandler(this.tpn_Click);
            // 
            // tpnUserNotice
            // 
            this.tpnUserNotice.BackColor = System.Drawing.Color.Transparent;
            this.tpnUserNotice.Caption = "   공지사항";
            this.tpnUserNotice.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpnUserNotice.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tpnUserNotice.ForeColor = System.Drawing.Color.White;
            this.tpnUserNotice.IsChecked = false;
            this.tpnUserNotice.IsShape = false;
            this.tpnUserNotice.Location = new System.Drawing.Point(0, 11);
            this.tpnUserNotice.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.tpnUserNotice.Name = "tpnUserNotice";
            this.tpnUserNotice.ShapeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.tpnUserNotice.Size = new System.Drawing.Size(155, 31);
            this.tpnUserNotice.TabIndex = 5;
            this.tpnUserNotice.Click += new System.EventHandler(this.tpn_Click);
            // 
            // tpnLog
            // 
            this.tpnLog.Caption = "    개발자 로그";
            this.tpnLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpnLog.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tpnLog.ForeColor = System.Drawing.Color.White;
            this.tpnLog.IsChecked = false;
            this.tpnLog.IsShape = false;
            this.tpnLog.Location = new System.Drawing.Point(620, 11);
            this.tpnLog.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.tpnLog.Name = "tpnLog";
            this.tpnLog.ShapeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.tpnLog.Size = new System.Drawing.Size(155, 31);
            this.tpnLog.TabIndex = 4;
            this.tpnLog.Click += new System.EventHandler(this.tpn_Click);
            // 
            // tpnApplicationSetting
            // 
            this.tpnApplicationSetting.Caption = " 환경설정";
            this.tpnApplicationSetting.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpnApplicationSetting.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tpnApplicationSetting.ForeColor = System.Drawing.Color.White;
            this.tpnApplicationSetting.IsChecked = false;
            this.tpnApplicationSetting.IsShape = false;
            this.tpnApplicationSetting.Location = new System.Drawing.Point(465, 11);
            this.tpnApplicationSetting.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.tpnApplicationSetting.Name = "tpnApplicationSetting";
            this.tpnApplicationSetting.ShapeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.tpnApplicationSetting.Size = new System.Drawing.Size(155, 31);
            this.tpnApplicationSetting.TabIndex = 3;
            this.tpnApplicationSetting.Click += new System.EventHandler(this.tpn_Click);
            // 
            // pnForm
            // 
            this.pnForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnForm.Location = new System.Drawing.Point(1, 68);
            this.pnForm.Margin = new System.Windows.Forms.Padding(0);
            this.pnForm.Name = "pnForm";
            this.pnForm.Size = new System.Drawing.Size(773, 531);
            this.pnForm.TabIndex = 256;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 1);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.MaximumSize = new System.Drawing.Size(0, 25);
            this.pnlTop.MinimumSize = new System.Drawing.Size(200, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(773, 25);
            this.pnlTop.TabIndex = 262;
            this.pnlTop.TitleText = "ELMETRO e-Form Agent";
            this.pnlTop.UseMaximize = true;
            this.pnlTop.UseMinimize = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(775, 600);
            this.Controls.Add(this.pnForm);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.IsOpened = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELMETRO e-Form Agent";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApplicationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFileUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBizNotice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUserNotice)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion        
      
    }
}
