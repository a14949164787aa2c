/*
 * Runs the agent's tray presence and its background notification work. Initialize builds the tray
 * icon and menu, subscribes to token and exit events, and checks the server's component list. When
 * that check fails it starts the updater and tells the caller to stop; otherwise it starts the
 * service, prepares the local notification table and starts the notice and request timers. Notices
 * and data-request notifications are fetched over REST and inserted into TBIEF101 in
 * data\fhira.db, and NoticePopupSelect later reads the newest unread row back out to show a popup.
 * Settings are read through ConfigurationManager and written back by editing the config XML and
 * refreshing the section, so the next read sees the new value. Several worker and timer threads
 * share maxLogid, noticeFailed, client and savedFilePath.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Timers;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Forms;
using Elmetro.Di.Agent.Model.Response;
using Elmetro.Di.Agent.Properties;
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Api.Contract.Impl;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;
using MessageBox = System.Windows.Forms.MessageBox;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
using Form = System.Windows.Forms.Form;
using System.Xml;

namespace Elmetro.Di.Agent
{
    /// <summary>
    /// The attribute gives the class a fixed COM GUID. One instance is built from a Common and must
    /// have Initialize called before the icon is visible or any handler is wired. Dispose only
    /// releases the NotifyIcon; timers and watchers started here are not stopped by it.
    /// </summary>
    [Guid("31FD8E9D-612A-4881-AFD2-E04A37A5A86F")]
    class TrayIcon : IDisposable
    {
        /// <summary>
        ///     log4net logger
        /// </summary>
        private static readonly string logger = "Agent SystemTray";

        /// <summary>
        ///     SystemTray Icon Handle
        /// </summary>
        public NotifyIcon ni;

        /// <summary>
        ///     프로그램 파일의 현재 경로 (실행파일경로)
        /// </summary>
        private string currentPath = Common.GetCurrentPath();

        /// <summary>
        ///     Common 클래스를 담는 변수
        /// </summary>
        private Common sys;

        /// <summary>
        ///     공지사항 조회 실패 여부
        /// </summary>
        private bool noticeFailed;

        /// <summary>
        ///     파일 다운로드 클라이언트
        /// </summary>
        private WebClient client;

        /// <summary>
        ///     다운로드 파일 저장 경로
        /// </summary>
        private string savedFilePath;

        /// <summary>
        /// LoadWebSocket_Click calls this with a null class name, so the top-level window is
        /// matched by its title alone. The result is IntPtr.Zero when no such window exists.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Sends the registered message synchronously to the broker window. The int result is
        /// ignored by the only caller.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, uint wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Every process that registers the same string receives the same message id. That lets
        /// this agent and the broker agree on the message without sharing a constant.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
        public static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// Cdecl export that writes the current token text into the caller's StringBuilder.
        /// DynamicMenu_Click passes a 2000-character buffer, ignores the int return, and parses the
        /// text it gets back.
        /// </summary>
        [DllImport("KAccessCSAPI.dll", EntryPoint = "fnGetToken", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnGetToken(StringBuilder getToken);

        /// <summary>
        /// Called on application exit and on OS shutdown while logged in, on an explicit logout,
        /// and before a token is fetched again for a different institution code.
        /// </summary>
        [DllImport("KAccessCSAPI.dll", EntryPoint = "fnLogOut", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnLogOut();

        /// <summary>
        /// Called only from the logout branch of Login_Click, just before fnLogOut. The returned
        /// pointer is discarded.
        /// </summary>
        [DllImport("AxELMETRO_C_Module.dll", EntryPoint = "C_InitPwd", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();

        /// <summary>
        ///     설정파일 명
        /// </summary>
        private string _configFileName = "belrinex.exe.config";

        /// <summary>
        ///     설정파일 다운로드 경로
        /// </summary>
        private string _tempdir = "C:\\Temp";

        /// <summary>
        ///     로그 유틸 클래스
        /// </summary>
        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;

        /// <summary>
        ///     메시지 유틸 클래스
        /// </summary>
        MessageUtil messageUtil = new MessageUtil();


        /// <summary>
        /// Agent 로그 테이블 마지막 로그 번호
        /// </summary>
        string maxLogid = string.Empty;

        /// <summary>
        /// 에러 로그 알림 조회 잠금
        /// </summary>
        private readonly object logAlramLock = new object();

        /// <summary>
        /// 공지사항 조회 인터벌
        /// </summary>
        int _interval = 3600000;

        /// <summary>
        /// api 타임아웃 (default 1분)
        /// </summary>
        int _timeout = 60000;


        /// <summary>
        /// Drives req_timer_Elapsed every _interval milliseconds. Initialize starts it only in
        /// non-token mode, Login_Success restarts it and Logout_Success stops it. Elapsed runs on a
        /// thread-pool thread, which is why the handler starts its own STA thread for any UI.
        /// </summary>
        private System.Timers.Timer reqTimer = new System.Timers.Timer();

        /// <summary>
        /// 재시작 메세지 Dialog
        /// </summary>
        Form restartMsgFrm = new System.Windows.Forms.Form
        {
            TopMost = true
        };

        /// <summary>
        /// The data folder under the startup path. strConn is built from it during type
        /// initialization, so every query in this class that uses strConn opens the same fhira.db.
        /// </summary>
        private static string res_directory = System.IO.Path.Combine(Application.StartupPath, "data");
        /// <summary>
        /// Shared by NoticePopupSelect, the two insert loops, getreqdatano and getlogmaxID.
        /// ErrorLogPopupSelect and DeleteLog instead build their own connection strings from
        /// Common.GetCurrentPath.
        /// </summary>
        private static string strConn = "Data Source=" + res_directory + "\\fhira.db";
        /// <summary>
        /// The process id as text, prefixed to the start and end log lines so entries from
        /// successive runs, such as before and after Restart_Click, can be told apart.
        /// </summary>
        private static string _pid = Process.GetCurrentProcess().Id.ToString();

        /// <summary>
        ///     TrayIcon 생성자
        /// </summary>
        /// <param name="common">공용 Common 클래스</param>
        public TrayIcon(Common common)
        {
            // The icon is created hidden; Initialize sets its image, menu and Visible flag later.
            ni = new NotifyIcon();
            sys = common;
            // Runs once per instance, before any messageUtil.SetMessage call made by this class.
            messageUtil.GetStdVldData();
        }

        /// <summary>
        ///     IDisposable 인터페이스 구현
        /// </summary>
        public void Dispose()
        {
            // Any exception from disposing the icon is swallowed. Dispose is reached through
            // Application_ApplicationExit, which Exit_Click and Restart_Click also call directly,
            // so it may run on an icon that is already disposed.
            try
            {
                ni.Dispose();
            }
            catch
            {
            } // 문제시 무시
        }


        /// <summary>
        ///     TrayIcon 초기화
        /// </summary>
        /// <param name="bRun">서비스 기동 여부</param>
        public void Initialize(ref bool bRun)
        {
            // Seeds maxLogid with the current highest Log id before the watcher can start, so the
            // error popup only counts entries written after startup. This call sits outside the
            // try below, so a failure to read the Log table leaves Initialize by exception.
            maxLogid = getlogmaxID();

            // OS 검증 or OCS 변경 대비 레지스트리 확인
            checkRegistry();

            // The suspended icon stays until the version check passes and is replaced at 309;
            // Login_Success later switches to the online icon.
            ni.Icon = Resources.ElmetroEform_susp;
            ni.Visible = true;
            // CreateMenu makes a blocking HTTP request for the dynamic menu before the icon has
            // any menu. If that request fails it only logs the error and still returns the fixed
            // items.
            ni.ContextMenuStrip = CreateMenu();

            // The token events are static, so subscribing here keeps this instance referenced by
            // PublicTokenService for the life of the process. reqTimer.Elapsed is subscribed only
            // here, so restarting the timer never adds a second handler.
            ni.DoubleClick += new EventHandler(ni_DoubleClick);
            PublicTokenService.TokenLoginSuccess += new EventHandler(Login_Success);
            PublicTokenService.TokenLogoutSuccess += new EventHandler(Logout_Success);
            reqTimer.Elapsed += new ElapsedEventHandler(req_timer_Elapsed);

            // The label set here is parsed again at 370 to get the server name for the start log.
            // A Server.Type other than the four listed leaves ni.Text unchanged.
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            if (serverType == "Ope")
            {
                ni.Text = "ELMETRO e-Form Agent - 운영서버";
            }
            else if (serverType == "Dev")
            {
                ni.Text = "ELMETRO e-Form Agent - 검증서버";
            }
            else if (serverType == "Brk")
            {
                ni.Text = "ELMETRO e-Form Agent - 브로커서버";
            }
            else if (serverType == "Tst")
            {
                ni.Text = "ELMETRO e-Form Agent - 테스트서버";
            }

            // ApplicationExit and OS session end are both hooked before the long startup checks,
            // so a token logout still happens if the user quits while the checks are running.
            Application.ApplicationExit += Application_ApplicationExit;
            SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);


            try
            {
                // Has to run before anything decrypts Ykiho. An unreadable value is cleared here
                // together with the document-type flags, so later decryptions see an empty setting
                // instead.
                CheckEncryptedYkiho();

                // GetValueBySectionNameAndKey returns an empty string for a missing key. In that
                // case the default of 60000 ms is written into the config so the key exists from
                // now on.
                string timeoutValue = GetValueBySectionNameAndKey("appSettings", "SelectSwVersion.Timeout");
                if (string.IsNullOrEmpty(timeoutValue))
                {
                    SetValueBySectionNameAndKey("appSettings", "SelectSwVersion.Timeout", _timeout.ToString());
                }
                else
                {
                    // TryParse sets _timeout to 0 when the text is not a number, so a bad value
                    // yields a timeout of 0 rather than keeping the default.
                    int.TryParse(timeoutValue, out _timeout);
                }
                // Logs the timeout that the menu and version requests will actually use.
                _logUtil.SaveErrorLog("SelectSWVersion Timeout : " + _timeout.ToString(), logger, "DEBUG");

                try
                {
                    // Purges old log rows. A failure is logged and startup goes on, because losing
                    // the purge does not block the service.
                    DeleteLog();
                }
                catch (Exception e)
                {
                    string resultMsg = messageUtil.SetMessage("error.agent.fhiraDeleteError", new string[] { });
                    _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
                }


                // Only the exact string "Y" turns on the watcher; any other value or a missing key
                // leaves it off.
                string useErrLogFile = ConfigurationManager.AppSettings["Doc.ErrPopup"];
                if ("Y".Equals(useErrLogFile))
                {
                    InitWatcher();
                }


                // Each pass either confirms the components, hands off to the updater, or handles a
                // failed check. With Yes chosen every time, errorCnt goes 0→1→2→3 over three
                // prompts, and the fourth failure shows the final notice and breaks. That allows
                // at most four attempts.
                bool isAgentVersionAvailable = false;
                int errorCnt = 0;
                do
                {
                    try
                    {
                        // True means every listed component matches. False means something is
                        // stale, and the updater may already have been refreshed by
                        // DownloadNewAgent inside the check.
                        isAgentVersionAvailable = CheckAvailableAgentUpdateVersion();
                        if (!isAgentVersionAvailable)
                        {
                            // bRun is the caller's ref flag. Setting it false before returning
                            // tells the caller this process should not keep running, while the
                            // updater takes over.
                            Thread.Sleep(100);
                            bRun = false;
                            string resultMsg = messageUtil.SetMessage("msg.agent.end", new string[] { });
                            _logUtil.SaveErrorLog("PID:" + _pid + " " + resultMsg, logger, "INFO");
                            // Starts the updater elevated. If the launch fails, ExecProgram only
                            // shows a message, and Initialize still returns with bRun false.
                            ExecProgram("ElmetroAgentUpdate.exe");
                            isAgentVersionAvailable = true;
                            return; // 기존 agent.exe에서 updater로 넘어가는 경우를 위해 return 유지
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        string resultMsg = messageUtil.SetMessage("error.agent.agentUpdateError", new string[] { });
                        _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
                        // Counts exceptions rather than stale results. Answering No breaks out
                        // with isAgentVersionAvailable still false, which skips the service start
                        // at 306 and leaves only the tray icon running.
                        if (errorCnt < 3)
                        {
                            // A fresh TopMost owner form is created for each dialog so it appears
                            // above other windows even though the tray agent has no visible window
                            // of its own.
                            if (MessageBox.Show(new Form() { TopMost = true }, "업데이트 확인에 실패하였습니다. 다시 시도하시겠습니까?\r\n('아니오'를 눌러 무시하고 실행하는 경우 관련 서비스가 정상적으로\r\n실행되지 않을 수 있습니다.)",
                                "ELMETRO e-Form Agent 업데이트 확인",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                break;
                            }
                            else
                            {
                                errorCnt = errorCnt + 1;
                                continue;
                            }
                        }
                        else
                        {
                            // Shown once errorCnt has reached 3. The loop then ends without
                            // starting the service.
                            MessageBox.Show(new Form() { TopMost = true }, "업데이트 확인에 3회 이상 실패하였습니다.\r\n계속 실패하는 경우, 요양기관 업무포털(https://portal.example)의 공지를 확인하여 주시기 바랍니다.",
                                "ELMETRO e-Form Agent 업데이트 확인",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                    }
                } while (!isAgentVersionAvailable);

                // True only when the version check returned true; both error breaks leave it
                // false.
                if (isAgentVersionAvailable)
                {
                    // The service starts before the notification table is checked, and the notice
                    // thread below depends on that table existing.
                    sys.ServiceManager.StartUpService();
                    ni.Icon = Resources.EformElmetro;

                    //알림메시지 테이블이 없을경우 테이블 생성...
                    createtable_TBIEF101();

                    try
                    {
                        // The thread has no apartment state set and runs beside the rest of
                        // startup. It fetches notices into TBIEF101, which createtable_TBIEF101
                        // has just created or migrated, and then shows the newest unread notice.
                        Thread thr = new Thread(new ThreadStart(() => { NoticeCheck(); NoticePopupSelect("Y"); }));
                        thr.Start();

                        // Compared with Equals at 332, so a missing Server.UseToken key throws
                        // there; the catch at 364 logs that as a notice error.
                        string useToken = ConfigurationManager.AppSettings["Server.UseToken"];


                        Util.ConfigurationMethod configurationMethod = new Util.ConfigurationMethod();

                        DataTable dt = configurationMethod.ConfigurationDataTable();

                        // Polling or the login prompt is set up only if at least one configuration
                        // row has the value 'Y'.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // A DataTable filter expression, not SQL; it selects the rows whose
                            // ConfigurationValue column equals 'Y'.
                            DataRow[] dr = dt.Select("ConfigurationValue = 'Y'");

                            if (dr.Length != 0)
                            {
                                if (useToken.Equals("N"))
                                {
                                    // Non-token mode runs one request check at once, with null
                                    // arguments that the handler never reads, and then repeats
                                    // every _interval ms (3600000, one hour).
                                    req_timer_Elapsed(null, null);
                                    reqTimer.Interval = _interval;
                                    reqTimer.Start();
                                }
                                else
                                {
                                    // Token mode does not poll yet. Login_Success starts reqTimer
                                    // after a successful login, and this STA thread only offers
                                    // the login prompt.
                                    Thread LoginPopup = new Thread(new ThreadStart(() =>
                                    {
                                        AgentPopUp noticePopup = new AgentPopUp("Login");
                                        noticePopup.Value = "quasatia 요청자료 알림을 수신하려면\n클릭하여 로그인 하세요.";
                                        if (noticePopup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            // Returns from the thread without opening a second
                                            // login form if one is already open somewhere in the
                                            // application.
                                            foreach (Form showForm in Application.OpenForms)
                                            {
                                                if (showForm.Name == "AgentLoginForm")
                                                {
                                                    return;
                                                }
                                            }

                                            // Starts a message loop on this worker thread and
                                            // blocks it until the login form closes.
                                            Application.Run(new AgentLoginForm(sys));
                                        }

                                    }));
                                    // STA is required because the thread creates WinForms dialogs
                                    // and runs its own message loop.
                                    LoginPopup.SetApartmentState(ApartmentState.STA);
                                    LoginPopup.Start();
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Covers the notice thread start, the config lookups and the table read;
                        // the notice thread's own exceptions are not caught here.
                        string resultMsg = messageUtil.SetMessage("error.agent.selectNotice", new string[] { });
                        _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
                    }

                    // Takes the text after the last dash as the server name. For a label of the
                    // form "Agent - X", Substring(0, intPos + 1) is "Agent -", and Replace removes
                    // it, leaving " X" with its leading space.
                    int intPos = ni.Text.LastIndexOf("-");
                    string serverName = ni.Text.Replace(ni.Text.Substring(0, intPos + 1), "");
                    string startMsg = messageUtil.SetMessage("msg.agent.start", new string[] { serverName });
                    _logUtil.SaveErrorLog("PID:" + _pid + " " + startMsg, logger, "INFO");

                    // A separate hourly timer refreshes notices. It is held only in this local, so
                    // no other method here can stop or change it.
                    System.Timers.Timer noticeTimer = new System.Timers.Timer();
                    noticeTimer.Interval = _interval;
                    noticeTimer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                    noticeTimer.Start();
                }

            }
            catch (Exception e)
            {
                // Reached for failures during startup, including the update and table steps. The
                // error is always logged first.
                _logUtil.SaveErrorLog(e.Message, logger, "ERROR");
                // noticeFailed is set by GetNoticeList and GetConnNtfcList and never cleared in
                // this class. Once it is set, a startup exception is only logged and the agent
                // keeps running instead of shutting the service down and exiting.
                if (!noticeFailed)
                {
                    var resultMsg = new StringBuilder();
                    resultMsg.AppendLine("API 서비스 기동 중 오류가 발생하였습니다.");
                    resultMsg.AppendLine("세부내용:\r\n" + e.Message);
                    MessageBox.Show(new Form() { TopMost = true }, resultMsg.ToString());
                    bRun = false;
                    sys.ServiceManager.ShutdownService();
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread every hour. Notices are fetched first so that
        /// NoticePopupSelect("Y") can see rows stored in this same pass, and any exception is only
        /// logged.
        /// </summary>
        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // 사이트 유형에 따라 요양기관, 일반의료, 병원별 구분 필요.
                NoticeCheck();

                // 최신 공지사항 팝업
                NoticePopupSelect("Y");
            }
            catch (Exception ex)
            {
                _logUtil.SaveErrorLog("공지사항 조회에 실패하였습니다.\n자세한 내용: " + ex.Message, logger, "ERROR");
            }
        }

        /// <summary>
        /// The try covers only creating and starting the thread. Exceptions raised inside the
        /// thread body are not caught by this handler.
        /// </summary>
        void req_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Every tick starts a new thread, so a slow pass can overlap the next tick while
                // an earlier popup is still open.
                Thread thr = new Thread(new ThreadStart(() =>
                {
                    // Stores new request notifications in TBIEF101 first, so the "N" popup query
                    // that follows can see them. It returns early unless the broker is in use or a
                    // token login is active.
                    GetEfomNtfcReqList("01", sys);
                    // The unread-request popup and the server's unlinked-items query run only
                    // while a token login is active.
                    if (PublicTokenService._TokenLoginStatus)
                    {
                        // 로그인 상태인경우에만 미연계건을 조회.
                        NoticePopupSelect("N");
                        string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);
                        string serverType = ConfigurationManager.AppSettings["Server.Type"];
                        GetConnNtfcList(ykiho,serverType);
                    }
                }));
                // STA because NoticePopupSelect and GetConnNtfcList show modal forms on this
                // thread.
                thr.SetApartmentState(ApartmentState.STA);
                thr.Start();
            }
            catch (Exception ex)
            {
                _logUtil.SaveErrorLog("자료요청 및 미연계건 조회에 실패하였습니다.\n자세한 내용: " + ex.Message, logger, "ERROR");
            }
        }

        /// <summary>
        /// Watches the data folder so that any write to fhira.db, including new log rows, triggers
        /// Log_Alram.
        /// </summary>
        private void InitWatcher()
        {
            string curPath = Common.GetCurrentPath();
            // Only LastWrite changes are reported. IncludeSubdirectories also lets a fhira.db in a
            // subfolder raise events.
            FileSystemWatcher fileSystemWatcher = new FileSystemWatcher()
            {
                Path = curPath + @"/data/",
                NotifyFilter = NotifyFilters.LastWrite,
                Filter = "fhira.db",
                IncludeSubdirectories = true
            };

            // One database write can raise several Changed events, and each event starts its own
            // Log_Alram thread.
            fileSystemWatcher.Changed += new FileSystemEventHandler(Log_Alram);
            fileSystemWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Each event gets its own STA thread so that the popup and a possible main form run their
        /// own message loops.
        /// </summary>
        private void Log_Alram(object sender, FileSystemEventArgs e)
        {
            // sRtn is assigned inside the lock and read after it, so each thread works only with
            // the count it computed itself.
            Thread thr = new Thread(new ThreadStart(() =>
            {
                string sRtn;
                try
                {
                    // The lock makes overlapping threads run the query and the maxLogid update one
                    // at a time. A later thread then starts after the id the earlier one stored,
                    // and for the same rows it returns an empty string.
                    lock (logAlramLock) // 변경 알림이 겹쳐도 같은 로그는 한 번만 알림
                    {
                        sRtn = ErrorLogPopupSelect();
                    }
                }
                catch (SQLiteException)
                {
                    // A SQLiteException, for example while the file is still being written, drops
                    // this event; a later write raises a new one.
                    return; // DB가 쓰는 중이면 다음 변경 때 다시 조회
                }

                // An empty string means no new log rows, so no popup is shown.
                if (sRtn != string.Empty)
                {
                    AgentPopUp popup = new AgentPopUp("Error");
                    popup.Value = sRtn;
                    // OK opens tab 0, the same index that SetMainFormTab uses for the log menu
                    // item.
                    if (popup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        foreach (Form showForm in Application.OpenForms)
                        {
                            if (showForm.Name == "MainForm")
                            {
                                (showForm as MainForm).ActivateMainForm(0);
                                return;
                            }
                        }

                        // Blocks this worker thread in a message loop until the new main form is
                        // closed.
                        Application.Run(new MainForm(sys, 0));
                    }
                }

            }));
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
        }

        /// <summary>
        /// Expects a menu built with Server.UseToken "Y", because only then do items named mnuLogin
        /// and mnuExit both exist to be renamed.
        /// </summary>
        private void Login_Success(object sender, EventArgs e)
        {
            ni.Icon = Resources.EformElmetro_Online;
            // Login_Click later decides between logging in and logging out by checking this
            // caption for the logout word.
            ni.ContextMenuStrip.Items["mnuLogin"].Text = "ELMETRO e-Form Agent 로그아웃";
            ni.ContextMenuStrip.Items["mnuExit"].Text = "종료 (LogOut)";
            // Stopping, running once and restarting makes the next automatic tick fall a full
            // interval after this immediate run.
            reqTimer.Stop();
            req_timer_Elapsed(sender, null);
            reqTimer.Interval = _interval;
            reqTimer.Start();
        }

        /// <summary>
        /// Stops only future ticks; a request thread that has already started runs to the end.
        /// </summary>
        private void Logout_Success(object sender, EventArgs e)
        {
            ni.Icon = Resources.EformElmetro;
            ni.ContextMenuStrip.Items["mnuLogin"].Text = "ELMETRO e-Form Agent 로그인";
            ni.ContextMenuStrip.Items["mnuExit"].Text = "종료";
            // Login_Click also looks at this caption; restoring it switches the item back to its
            // login behaviour.
            reqTimer.Stop();
        }

        /// <summary>
        /// Returns a message with the new log count, or an empty string when nothing new was found,
        /// and advances maxLogid so each batch is reported once.
        /// </summary>
        private string ErrorLogPopupSelect()
        {
            string popMsg = string.Empty;
            string curPath = Common.GetCurrentPath();

            // Opens its own connection string from Common.GetCurrentPath instead of using the
            // shared strConn.
            using (LogUtil logUtil = new LogUtil(String.Format("Data Source={0}\\data\\fhira.db; Version = 3;", curPath)))
            {
                // Passes a cutoff of 60 seconds before now together with the last seen id to the
                // LogUtil query, whose filtering happens outside this class.
                DateTime date = DateTime.Now.AddSeconds(-60);
                DataTable dt = logUtil.SelectDocLogUseDataTableOrderBYDateTime(date, maxLogid);
                if (dt != null)
                {
                    // Assumes a non-null table has at least one row. A cnt of 3, for example,
                    // produces a message that begins with "3".
                    popMsg = Convert.ToInt32(dt.Rows[0]["cnt"]).ToString() + "건의 로그가 발생하였습니다!";
                    // Stores the highest id from this batch so that the next call starts after it.
                    maxLogid = dt.Rows[0]["maxid"].ToString();
                }

            }
            return popMsg;
        }

        /// <summary>
        /// state "Y" selects notice mode and "N" selects request mode. The method builds IN-lists
        /// from config flags, reads the newest unread matching row, shows it modally, and returns
        /// the number of rows read, which LIMIT 1 keeps at 0 or 1.
        /// </summary>
        public int NoticePopupSelect(object state)
        {
            // The object is cast to string, so a value of another type throws
            // InvalidCastException. A null state gets as far as the Equals call at 616 and throws
            // there.
            string noticeYn = (string)state;
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            string noticeRcv = ConfigurationManager.AppSettings["Notice.Rcv"];
            ArrayList arrFom = new ArrayList();
            ArrayList arrBfor = new ArrayList();
            string fom = string.Empty;
            string bfor = string.Empty;
            string dtlYn = string.Empty;

            // These flags decide which form codes and insurance codes the request-mode query
            // accepts.
            string rsltNm = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
            string sbjtNm = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
            string rbtlNm = ConfigurationManager.AppSettings["Doc.TypeDissent"];
            string rbtrgstNm = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
            string asmtNm = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
            string wkmnNm = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
            string crsNm = ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"];
            // Decrypted once and bound as a parameter in both halves of the query.
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            //fom
            if (rsltNm == "Y" || sbjtNm == "Y")
            {
                // The codes keep their single quotes because they are placed straight into SQL IN
                // lists. With TypeSupplement and TypeAssessment set to "Y" and the rest "N",
                // arrFom becomes '02','11','04'.
                arrFom.Add("'02'");
            }

            // Code '11' is always included, whatever the flags say.
            arrFom.Add("'11'"); //quasatia(일반의료)

            if (rbtlNm == "Y" || rbtrgstNm == "Y")
            {
                arrFom.Add("'03'");
            }
            if (asmtNm == "Y")
            {
                arrFom.Add("'04'");
            }
            if (wkmnNm == "Y")
            {
                arrFom.Add("'05'");
            }
            if (crsNm == "Y")
            {
                arrFom.Add("'06'");
            }

            //bfor
            if (rsltNm == "Y" || rbtlNm == "Y")
            {
                // In the same example, rsltNm "Y" adds '4', so bfor becomes '4','5','7'.
                arrBfor.Add("'4'"); //심사원(심사보완), 보훈청(심사보완)
            }

            // Codes '5' and '7' are always included.
            arrBfor.Add("'5'"); //quasatia(보상보완)
            arrBfor.Add("'7'"); //quasatia(CT/MR영상확인)

            if (sbjtNm == "Y" || rbtrgstNm == "Y")
            {
                arrBfor.Add("'8'"); //quasatia(자보 심사보완)
            }

            // A hand-written comma join. Every element except the last gets a trailing comma, so
            // ['02','11','04'] becomes "'02','11','04'". arrFom always holds '11', so fom is never
            // empty.
            for (int i = 0; i < arrFom.Count; i++) //자료요청:배열 문자열 합치기
            {
                if (i < arrFom.Count - 1)
                {
                    fom = fom + arrFom[i]?.ToString() + ",";
                }
                else
                {
                    fom = fom + arrFom[i]?.ToString();
                }
            }

            for (int i = 0; i < arrBfor.Count; i++) //문서종류:배열 문자열 합치기
            {
                if (i < arrBfor.Count - 1)
                {
                    bfor = bfor + arrBfor[i]?.ToString() + ",";
                }
                else
                {
                    bfor = bfor + arrBfor[i]?.ToString();
                }
            }

            // The notification type set matches the codes other methods write: GetEfomNtfcReqList
            // stores 01 and 02, and GetNoticeList stores 03 and 04.
            if (noticeYn.Equals("N"))
            {
                dtlYn = "'01', '02'";
            }
            else
            {
                // Organization notices (03) are included only when Notice.Rcv is "Y"; a missing
                // key makes this Equals call throw.
                if (noticeRcv.Equals("Y"))
                {
                    dtlYn = "'03', '04'";
                }
                else
                {
                    dtlYn = "'04'";
                }
            }

            DataTable selTable = new DataTable();

            // The connection is never opened here; the adapter's Fill opens and closes it.
            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                SQLiteCommand selCmd = new SQLiteCommand();
                selCmd.CommandType = CommandType.Text;
                string sSql = string.Empty;
                // The outer SELECT wraps a UNION of two inner SELECTs, so the ORDER BY and LIMIT
                // further down apply to the combined rows.
                sSql += @"SELECT   REQ_DATA_NO
                                ,   ESS_PARA_DTL_TXT
                                ,   SHW_PARA_DTL_TXT
                                ,   CRD_DT
                                ,   READ_CHECK
                            FROM  (";
                // The column named READ_CHECK actually holds the unread count for this server and
                // institution minus one, which is the number of other unread items. Four unread
                // rows give 3. IFNULL lets rows with no YKIHO, such as those inserted by
                // GetNoticeList, count for every institution.
                sSql += @" SELECT  REQ_DATA_NO
                                ,   ESS_PARA_DTL_TXT
                                ,   SHW_PARA_DTL_TXT
                                ,   CRD_DT
                                , (SELECT COUNT(*) - 1
                                     FROM TBIEF101
                                    WHERE READ_CHECK = 'N'
                                      AND SERVER_TYPE = @serverType
                                      AND IFNULL(YKIHO, @ykiho) = @ykiho) AS READ_CHECK
                             FROM TBIEF101";
                // Request mode limits rows by form code, insurance code and the exact institution.
                // Notice mode filters only on type and unread state.
                if (noticeYn == "N")
                {
                    sSql += @"   WHERE NTFC_TY_SYM IN (" + dtlYn + @")";
                    sSql += @"   AND FOM_REF_BIZ_TP_CD IN (" + fom + @")";
                    sSql += @"   AND INSUP_TP_CD    IN (" + bfor + @")";
                    sSql += @"   AND READ_CHECK = 'N'";
                    sSql += @"   AND YKIHO       = @ykiho";
                }
                else
                {
                    sSql += @"   WHERE NTFC_TY_SYM IN (" + dtlYn + @")";
                    sSql += @"   AND READ_CHECK = 'N'";
                }
                sSql += @" AND SERVER_TYPE = @serverType";

                // UNION removes duplicate rows. A row that satisfies both halves, and every row in
                // notice mode where the halves are identical, appears once.
                sSql += @" UNION  ";

                sSql += @" SELECT REQ_DATA_NO
                                ,  ESS_PARA_DTL_TXT
                                ,  SHW_PARA_DTL_TXT
                                ,  CRD_DT
                                , (SELECT COUNT(*) - 1
                                     FROM TBIEF101
                                    WHERE READ_CHECK = 'N'
                                      AND SERVER_TYPE = @serverType
                                      AND IFNULL(YKIHO, @ykiho) = @ykiho) AS READ_CHECK
                            FROM TBIEF101";
                // The second half repeats the request filter without the INSUP_TP_CD condition, so
                // rows whose insurance code is outside bfor still qualify.
                if (noticeYn == "N")
                {
                    sSql += @"    WHERE NTFC_TY_SYM IN (" + dtlYn + @")";
                    sSql += @"   AND FOM_REF_BIZ_TP_CD IN (" + fom + @")";
                    sSql += @"    AND READ_CHECK = 'N'";
                    sSql += @"    AND YKIHO       = @ykiho";
                }
                else
                {
                    sSql += @"    WHERE NTFC_TY_SYM IN (" + dtlYn + @")";
                    sSql += @"    AND READ_CHECK = 'N'";
                }
                sSql += @" AND SERVER_TYPE = @serverType";
                // REQ_DATA_NO is a TEXT column, so DESC compares text: "9" sorts above "10".
                sSql += @") ORDER BY REQ_DATA_NO DESC LIMIT  1 ";
    
                selCmd.CommandText = sSql;
                selCmd.Connection = conn;
                // A missing Server.Type binds an empty string, which matches rows stored with an
                // empty SERVER_TYPE by the insert methods.
                selCmd.Parameters.AddWithValue("@serverType", serverType ?? string.Empty);
                selCmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                using (SQLiteDataAdapter provider = new SQLiteDataAdapter(selCmd))
                {
                    // Fills selTable with at most one row.
                    provider.Fill(selTable);
                }

                // Nothing unread, so no popup is shown.
                if (selTable.Rows.Count == 0)
                {
                    return 0;
                }

                for (int i = 0; i < selTable.Rows.Count; i++)
                {
                    // A static flag on AgentNoticeForm. While it is set, no new notice form is
                    // created for this row.
                    if (!AgentNoticeForm.popup)
                    {
                        AgentNoticeForm noticePopup = new AgentNoticeForm(sys);
                        noticePopup.noticeYn = noticeYn;
                        noticePopup.title = selTable.Rows[i]["ESS_PARA_DTL_TXT"].ToString();
                        noticePopup.regdt = selTable.Rows[i]["CRD_DT"].ToString();
                        noticePopup.content = selTable.Rows[i]["SHW_PARA_DTL_TXT"].ToString();
                        noticePopup.noticecnt = selTable.Rows[i]["READ_CHECK"].ToString();
                        noticePopup.reqdatano = selTable.Rows[i]["REQ_DATA_NO"].ToString();
                        // ShowDialog blocks the calling thread until the form is closed. The row
                        // number is passed through reqdatano.
                        DialogResult dr = noticePopup.ShowDialog();

                        if (dr.Equals(DialogResult.OK) || dr.Equals(DialogResult.Yes))
                        {
                            // The number is the MainForm tab to open: 3 for notices, and 2 for
                            // request mode, the same index SetMainFormTab uses for the notice menu
                            // item.
                            int intCnt = 3;

                            if (noticeYn.Equals("N")) //자료요청 미연계건알림에서 팝업이 떳을경우
                            {
                                intCnt = 2;

                                // In request mode Yes opens the embedded browser on the request
                                // list page of the configured server. Because dr is Yes, the OK
                                // branch below is then skipped.
                                if (dr.Equals(DialogResult.Yes))
                                {
                                    AgentWebBrowser agentWebBrowser = new AgentWebBrowser(
                                        string.Format("{0}://{1}:{2}/efweb/index.do?SSOServiceType=C&MENU_ID=EF07013003&SHOW_YN=Y",
                                        GetValueBySectionNameAndKey("appSettings", "Server.Secure").Equals("Y") ? "https" : "http",
                                        GetValueBySectionNameAndKey("appSettings", "DocServer." + serverType + ".IPAddress"),
                                        GetValueBySectionNameAndKey("appSettings", "DocServer." + serverType + ".Port")), "요청자료 조회", "EF00000016");
                                    agentWebBrowser.StartPosition = FormStartPosition.CenterScreen;
                                    agentWebBrowser.ShowDialog();
                                }
                            }

                            // OK reuses an open main form if there is one; otherwise a new one
                            // runs its own message loop, blocking this thread until it closes.
                            if (dr.Equals(DialogResult.OK))
                            {
                                foreach (Form showForm in Application.OpenForms)
                                {
                                    if (showForm.Name == "MainForm")
                                    {
                                        (showForm as MainForm).ActivateMainForm(intCnt);
                                        return selTable.Rows.Count;
                                    }
                                }

                                // The return after this loop runs only once the main form started
                                // here has closed.
                                Application.Run(new MainForm(sys, intCnt));
                            }

                        }
                    }
                }
            }//using
            // Returns 1 when a row was found, whether or not a form was shown.
            return selTable.Rows.Count;
        }

        /// <summary>
        /// Writes the file versions of eight installed components into appSettings. Each
        /// SetValueBySectionNameAndKey call loads and saves the whole config file once.
        /// </summary>
        private void DllConfigSave()
        {
            try
            {
                // GetVersionInfo throws when one of these files is missing; the catch then
                // rewrites all eight keys with the values already in the config.
                string _selfExeVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\belrinex.exe").FileVersion;
                string _apiVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Di.Api.dll").FileVersion;
                string _efComVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Ef.Eform.dll").FileVersion;
                string _tokenVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Token.dll").FileVersion;
                string _comVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\ElmetroDiCom.dll").FileVersion;
                string _viewVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Ef.View.dll").FileVersion;
                string _chunaComVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\Elmetro.Ef.Chuna.dll").FileVersion;
                string _updateVersion = FileVersionInfo.GetVersionInfo(currentPath + "\\ElmetroAgentUpdate.exe").FileVersion;

                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Agent", _selfExeVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Api", _apiVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Eform", _efComVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Token", _tokenVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Com", _comVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", _updateVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.View", _viewVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Chuna", _chunaComVersion);
            }
            catch
            {
                // The fallback reads the current values and writes them straight back, so none of
                // the eight keys is left half-updated by a partial first attempt.
                String _selfExeVersion = ConfigurationManager.AppSettings["Elmetro.Di.Agent"];
                String _apiVersion = ConfigurationManager.AppSettings["Elmetro.Di.Api"];
                String _efComVersion = ConfigurationManager.AppSettings["Elmetro.Ef.Eform"];
                String _tokenVersion = ConfigurationManager.AppSettings["Elmetro.Token"];
                String _comVersion = ConfigurationManager.AppSettings["Elmetro.Di.Com"];
                String _updateVersion = ConfigurationManager.AppSettings["Elmetro.Ef.Agent.Update"];
                String _viewVersion = ConfigurationManager.AppSettings["Elmetro.Ef.View"];
                String _chunaComVersion = ConfigurationManager.AppSettings["Elmetro.Ef.Chuna"];

                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Agent", _selfExeVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Api", _apiVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Eform", _efComVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Token", _tokenVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Com", _comVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", _updateVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.View", _viewVersion);
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Chuna", _chunaComVersion);
            }

            // A missing or empty WriteLogLevel is set to INFO.
            if (string.IsNullOrEmpty(GetValueBySectionNameAndKey("appSettings", "WriteLogLevel")))
            {
                SetValueBySectionNameAndKey("appSettings", "WriteLogLevel", "INFO");
            }
        }

        private string GetAssemblyVersion(string assemblyVersion)
        {
            char dot = '.';
            String[] splitVersion = assemblyVersion.Split(dot);
            // Parts after the fourth are dropped.
            string strTemp = (splitVersion[0] + "." + splitVersion[1] + "." + splitVersion[2] + "." + splitVersion[3].PadLeft(3, '0'));
            return strTemp;
        }

        /// <summary>
        /// 키를 이용해 XML app.config 값 수정
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal string SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            // Edits the running config file directly as XML, then refreshes the section so the
            // next ConfigurationManager read returns the new value.
            string Result = string.Empty;

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, the load never fetches external DTDs or entities.
            xDoc.XmlResolver = null;
            xDoc.Load(System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            XmlNode xNode;
            // The first add element with this key under any element named sectionName is updated.
            xNode = xDoc.SelectSingleNode(String.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (xNode != null)
            {
                xNode.Attributes["value"].Value = value;
            }
            else
            {
                // A missing key is added as a new add element under the section.
                System.Xml.XmlElement xmlAdd = xDoc.CreateElement("add");
                xmlAdd.SetAttribute("key", key);
                xmlAdd.SetAttribute("value", value);

                // base config 파일의 탐색대상 섹션명 
                XmlNode appNode = xDoc.SelectSingleNode("//" + sectionName);

                // If the section element itself is missing, nothing is added, but the file is
                // still saved unchanged.
                if (appNode != null)
                {
                    appNode.AppendChild(xmlAdd);
                }
            }
            // Without RefreshSection the cached section would keep returning the old value until
            // the process restarts.
            xDoc.Save(System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            ConfigurationManager.RefreshSection(sectionName);

            // Returns the value read back through ConfigurationManager, so a caller can compare it
            // with what was written; a missing section gives an empty string.
            Result = GetValueBySectionNameAndKey(sectionName, key); // 변경된 값 리턴, 반영 확인하기.
            return Result;
        }

        /// <summary>
        /// 키를 이용해 XML (app/user/...).config 값 조회
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            // Gives an empty string for a missing section or key, unlike the AppSettings indexer,
            // which gives null. Callers test the result with IsNullOrEmpty.
            string Result = string.Empty;

            // The cast succeeds only for sections exposed as a NameValueCollection, such as
            // appSettings; any other section type gives null.
            var section = ConfigurationManager.GetSection(sectionName) as System.Collections.Specialized.NameValueCollection;
            if (section != null)
            {
                var valueObject = section[key];
                // Indexing a NameValueCollection returns null for an absent key instead of
                // throwing.
                if (valueObject != null)
                    Result = valueObject.ToString();
            }

            return Result;
        }

        /// <summary>
        ///     저장된 환경설정 파일 로드
        /// </summary>
        public void ReloadConfigFile()
        {
            // Applies a config file downloaded into the temp folder to the running config and then
            // deletes it. Any exception is logged, and in that case the temp file stays in place.
            try
            {
                FileInfo myFile = new FileInfo(String.Format("{0}\\{1}", _tempdir, _configFileName));
                // No temp file means there is nothing to apply.
                if (!myFile.Exists)
                {
                    return;
                }

                XmlDocument configXml = new XmlDocument();
                configXml.XmlResolver = null;
                configXml.Load(myFile.FullName);
                // These nine keys are read without a null check, so if one is missing from the
                // temp file the method jumps to the catch and the file is not deleted.
                string confSecure = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.Secure']").Attributes["value"].Value;
                string confUseToken = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.UseToken']").Attributes["value"].Value;
                string confType = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.Type']").Attributes["value"].Value;
                string confBrkIP = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.Brk.IPAddress']").Attributes["value"].Value;
                string confBrkPort = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.Brk.Port']").Attributes["value"].Value;
                string confTstIP = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.Tst.IPAddress']").Attributes["value"].Value;
                string confTstPort = configXml.SelectSingleNode("configuration/appSettings/add[@key='Server.Tst.Port'] ").Attributes["value"].Value;
                string confNoticeRcv = configXml.SelectSingleNode("configuration/appSettings/add[@key='Notice.Rcv']").Attributes["value"].Value;
                string confSSOYn = configXml.SelectSingleNode("configuration/appSettings/add[@key='SsoNoUse.Yn']").Attributes["value"].Value;
                // The remaining seventeen keys go through configExists, which reloads the temp
                // file on every call and falls back to the default shown.
                string confLogPop = configExists("configuration/appSettings/add[@key='Doc.ErrPopup']", "N");


                // The twelve document-type flags default to "N" when absent from the temp file.
                string confTypeAll = configExists("configuration/appSettings/add[@key='Doc.TypeAll']", "N");
                string confTypeSq1Rvd = configExists("configuration/appSettings/add[@key='Doc.TypeSq1Rvd']", "N");
                string confTypeSq1RvdTA = configExists("configuration/appSettings/add[@key='Doc.TypeSq1RvdTA']", "N");
                string confTypeSupplement = configExists("configuration/appSettings/add[@key='Doc.TypeSupplement']", "N");
                string confTypeDissent = configExists("configuration/appSettings/add[@key='Doc.TypeDissent']", "N");
                string confTypeSupplementTA = configExists("configuration/appSettings/add[@key='Doc.TypeSupplementTA']", "N");
                string confTypeDissentTA = configExists("configuration/appSettings/add[@key='Doc.TypeDissentTA']", "N");
                string confTypeAssessment = configExists("configuration/appSettings/add[@key='Doc.TypeAssessment']", "N");
                string confTypeMedicalfee = configExists("configuration/appSettings/add[@key='Doc.TypeMedicalfee']", "N");
                string confTypeDiReqSdbk = configExists("configuration/appSettings/add[@key='Doc.TypeDiReqSdbk']", "N");
                string confTypeNdrgKnd3 = configExists("configuration/appSettings/add[@key='Doc.TypeNdrgKnd3']", "N");
                string confTypeNdrgAsm = configExists("configuration/appSettings/add[@key='Doc.TypeNdrgAsm']", "N");

                string confYkiho = configExists("configuration/appSettings/add[@key='Ykiho']", ""); //'요양기관기호'
                string confReStErr = configExists("configuration/appSettings/add[@key='Doc.ReStartValue']", ""); //'재시작오류'

                string confReStrtToken = configExists("configuration/appSettings/add[@key='Doc.ReStartToken']", ""); // 재시작할 때 토큰 여부(Y, N)
                string confWriteLogLevel = configExists("configuration/appSettings/add[@key='WriteLogLevel']", "INFO"); // 일반 로그 작성 유무



                string sConfSecure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];  //'web브라우저 보안
                string sConfUseToken = System.Configuration.ConfigurationManager.AppSettings["Server.UseToken"]; //'토큰필수(SSO보안막기)
                string sConfType = System.Configuration.ConfigurationManager.AppSettings["Server.Type"]; //'서비스서버 유형
                string sConfBrkIP = System.Configuration.ConfigurationManager.AppSettings["Server.Brk.IPAddress"]; //'전송서버(브로커) IP 주소
                string sConfBrkPort = System.Configuration.ConfigurationManager.AppSettings["Server.Brk.Port"]; //'전송서버(브로커) Port
                string sConfTstIP = System.Configuration.ConfigurationManager.AppSettings["Server.Tst.IPAddress"]; //'테스트서버 주소
                string sConfTstPort = System.Configuration.ConfigurationManager.AppSettings["Server.Tst.Port"]; //'테스트서버 포트
                string sConfNoticeRcv = System.Configuration.ConfigurationManager.AppSettings["Notice.Rcv"]; //'quasatia(개설신고)공지사항 수신 여부(Y: 수신, N: 미수신)
                string sConfSSOYn = System.Configuration.ConfigurationManager.AppSettings["SsoNoUse.Yn"];  //'SSO 사용안함

                string sConfLogPop = System.Configuration.ConfigurationManager.AppSettings["Doc.ErrPopup"]; //로그팝업설정

                string sConfTypeAll = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeAll"]; //'전체자료
                string sConfTypeSq1Rvd = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
                string sConfTypeSq1RvdTA = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
                string sConfTypeSupplement = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSupplement"];  //'심사보완
                string sConfTypeDissent = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeDissent"];  //'심사이의신청보완
                string sConfTypeSupplementTA = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];  //'자보심사보완
                string sConfTypeDissentTA = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeDissentTA"];  //'자보심사이의신청보완
                string sConfTypeAssessment = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeAssessment"];  //'평가항목
                string sConfTypeMedicalfee = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];  //'진료비확인조사
                string sConfTypeDiReqSdbk = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
                string sConfTypeNdrgKnd3 = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"];
                string sConfTypeNdrgAsm = System.Configuration.ConfigurationManager.AppSettings["Doc.TypeNdrgAsm"];
                string sConfYkiho = System.Configuration.ConfigurationManager.AppSettings["Ykiho"];
                string sConfReStErr = System.Configuration.ConfigurationManager.AppSettings["Doc.ReStartValue"];
                string sConfReStToken = System.Configuration.ConfigurationManager.AppSettings["Doc.ReStartToken"]; // 재시작할 때 토큰 여부(Y, N)
                string sConfWriteLogLevel = System.Configuration.ConfigurationManager.AppSettings["WriteLogLevel"];

                // Any difference triggers a rewrite of all 26 keys. A key missing from the running
                // config reads as null, never equals the temp value, and so also triggers the
                // rewrite.
                if (!confSecure.Equals(sConfSecure) ||
                    !confUseToken.Equals(sConfUseToken) ||
                    !confType.Equals(sConfType) ||
                    !confBrkIP.Equals(sConfBrkIP) ||
                    !confBrkPort.Equals(sConfBrkPort) ||
                    !confTstIP.Equals(sConfTstIP) ||
                    !confTstPort.Equals(sConfTstPort) ||
                    !confNoticeRcv.Equals(sConfNoticeRcv) ||
                    !confSSOYn.Equals(sConfSSOYn) ||
                    !confLogPop.Equals(sConfLogPop) ||
                    !confTypeAll.Equals(sConfTypeAll) ||
                    !confTypeSq1Rvd.Equals(sConfTypeSq1Rvd) ||
                    !confTypeSq1RvdTA.Equals(sConfTypeSq1RvdTA) ||
                    !confTypeSupplement.Equals(sConfTypeSupplement) ||
                    !confTypeDissent.Equals(sConfTypeDissent) ||
                    !confTypeSupplementTA.Equals(sConfTypeSupplementTA) ||
                    !confTypeDissentTA.Equals(sConfTypeDissentTA) ||
                    !confTypeAssessment.Equals(sConfTypeAssessment) ||
                    !confTypeMedicalfee.Equals(sConfTypeMedicalfee) ||
                    !confTypeDiReqSdbk.Equals(sConfTypeDiReqSdbk) ||
                    !confTypeNdrgKnd3.Equals(sConfTypeNdrgKnd3) ||
                    !confTypeNdrgAsm.Equals(sConfTypeNdrgAsm) ||
                    !confYkiho.Equals(sConfYkiho) ||
                    !confReStErr.Equals(sConfReStErr) ||
                    !confReStrtToken.Equals(sConfReStToken) ||
                    !confWriteLogLevel.Equals(sConfWriteLogLevel)
                    )
                {
                    // Every one of the 26 keys must already exist in the running config; otherwise
                    // the Settings indexer returns null and the assignment throws into the catch.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    config.AppSettings.Settings["Server.Secure"].Value = confSecure;
                    config.AppSettings.Settings["Server.UseToken"].Value = confUseToken;
                    config.AppSettings.Settings["Server.Type"].Value = confType;
                    config.AppSettings.Settings["Server.Brk.IPAddress"].Value = confBrkIP;
                    config.AppSettings.Settings["Server.Brk.Port"].Value = confBrkPort;
                    config.AppSettings.Settings["Server.Tst.IPAddress"].Value = confTstIP;
                    config.AppSettings.Settings["Server.Tst.Port"].Value = confTstPort;
                    config.AppSettings.Settings["Notice.Rcv"].Value = confNoticeRcv;
                    config.AppSettings.Settings["SsoNoUse.Yn"].Value = confSSOYn;
                    config.AppSettings.Settings["Doc.ErrPopup"].Value = confLogPop;
                    config.AppSettings.Settings["Doc.TypeAll"].Value = confTypeAll;
                    config.AppSettings.Settings["Doc.TypeSq1Rvd"].Value = confTypeSq1Rvd;
                    config.AppSettings.Settings["Doc.TypeSq1RvdTA"].Value = confTypeSq1RvdTA;
                    config.AppSettings.Settings["Doc.TypeSupplement"].Value = confTypeSupplement;
                    config.AppSettings.Settings["Doc.TypeDissent"].Value = confTypeDissent;
                    config.AppSettings.Settings["Doc.TypeSupplementTA"].Value = confTypeSupplementTA;
                    config.AppSettings.Settings["Doc.TypeDissentTA"].Value = confTypeDissentTA;
                    config.AppSettings.Settings["Doc.TypeAssessment"].Value = confTypeAssessment;
                    config.AppSettings.Settings["Doc.TypeMedicalfee"].Value = confTypeMedicalfee;
                    config.AppSettings.Settings["Doc.TypeDiReqSdbk"].Value = confTypeDiReqSdbk;
                    config.AppSettings.Settings["Doc.TypeNdrgKnd3"].Value = confTypeNdrgKnd3;
                    config.AppSettings.Settings["Doc.TypeNdrgAsm"].Value = confTypeNdrgAsm;
                    config.AppSettings.Settings["Ykiho"].Value = confYkiho;
                    config.AppSettings.Settings["Doc.ReStartValue"].Value = confReStErr;
                    config.AppSettings.Settings["Doc.ReStartToken"].Value = confReStrtToken;
                    config.AppSettings.Settings["WriteLogLevel"].Value = confWriteLogLevel;

                    // ForceSave makes the section be written even when the configuration system
                    // sees no change; the refresh below then drops the cached copy.
                    config.AppSettings.SectionInformation.ForceSave = true;
                    config.Save(ConfigurationSaveMode.Modified);

                    // appSettings섹션 강제 리프레시 합니다.
                    ConfigurationManager.RefreshSection("appSettings");
                }
                // Reached only on success, whether or not anything changed, so the same file is
                // never applied twice.
                myFile.Delete();
            }
            catch (Exception e)
            {
                // Errors are only logged; the running config keeps whatever was saved before the
                // failure.
                string resultMsg = messageUtil.SetMessage("error.agent.appConfigLoadFail", new string[] { });
                _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
            }
        }

        /// <summary>
        /// Returns the value attribute at xmlPara in the temp config, or strPara when the node is
        /// missing or anything fails, such as a missing file or bad XML.
        /// </summary>
        public string configExists(string xmlPara, string strPara)
        {
            // The file is parsed again on every call; nothing is cached between calls.
            try
            {
                FileInfo myFile = new FileInfo(String.Format("{0}\\{1}", _tempdir, _configFileName));
                XmlDocument configXml = new XmlDocument();
                configXml.XmlResolver = null;
                configXml.Load(myFile.FullName);

                // A node that has no value attribute throws here and falls through to the default.
                if (configXml.SelectSingleNode(xmlPara) != null)
                    return configXml.SelectSingleNode(xmlPara).Attributes["value"].Value;
                else
                    return strPara;
            }
            catch
            {
                return strPara;
            }
        }

        /// <summary>
        /// Works like configExists but reads the config file beside the executable in currentPath
        /// instead of the temp copy.
        /// </summary>
        public string realconfigExists(string xmlPara, string strPara)
        {
            try
            {
                // Only the location differs from configExists; the defaulting rules are the same.
                FileInfo myFile = new FileInfo(String.Format("{0}\\{1}", currentPath, _configFileName));
                XmlDocument configXml = new XmlDocument();
                configXml.XmlResolver = null;
                configXml.Load(myFile.FullName);

                if (configXml.SelectSingleNode(xmlPara) != null)
                    return configXml.SelectSingleNode(xmlPara).Attributes["value"].Value;
                else
                    return strPara;
            }
            catch
            {
                return strPara;
            }
        }

        /// <summary>
        /// Uses its own LogUtil connection string rather than strConn.
        /// </summary>
        private void DeleteLog()
        {
            using (LogUtil logUtil = new LogUtil(String.Format("Data Source={0}\\data\\fhira.db; Version = 3;", currentPath)))
            {
                // The cutoff is midnight at the start of the day 90 days before today, whatever
                // the time of day the method runs.
                logUtil.DeleteLogByDate(DateTime.Now.Date.AddDays(-90));
            }
        }

        /// <summary>
        /// Order matters here: the mutex is released first, then the service stops, then the token
        /// is logged out if one is held, and the icon is disposed last.
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            // This handler can also run directly from Exit_Click and Restart_Click as well as from
            // the event.
            Common.ReleaseGlobalMutex();
            sys.ServiceManager.ShutdownService();

            // fnLogOut is called only when a token login is recorded.
            if (PublicTokenService._TokenLoginStatus)
            {
                fnLogOut();
            }
            // Hides and releases the tray icon; the timers are not touched.
            Dispose();
        }

        /// <summary>
        /// 공지사항 조회 및 로컬DB 저장
        /// 
        /// ntfc_ty_sym
        /// 03 : 기관 공지
        /// 04 : 서비스 전체 공지
        /// </summary>
        /// <param name="ykiho">요양기관기호</param>
        /// <param name="ntfcTySym">알림 구분코드</param>
        /// <param name="serverType">서버 유형</param>
        private void GetNoticeList(string ykiho, string ntfcTySym, string serverType)
        {
            // Any exception other than a SQLiteException sets noticeFailed, which makes Initialize
            // keep running after a later startup error.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                // Returns the highest REQ_DATA_NO already stored for this type, server and
                // institution, or "0" when there is none.
                string reqdatano = getreqdatano(ntfcTySym, serverType, ykiho);

                StringBuilder paraBuilder = new StringBuilder();
                // Values are inserted into the query string as they are, without URL encoding.
                paraBuilder.AppendFormat("reqDataNo={0}", reqdatano);
                paraBuilder.AppendFormat("&ykiho={0}", ykiho);
                paraBuilder.AppendFormat("&ntfcTySym={0}", ntfcTySym);


                // GetRestUrl builds the base from Server.Secure, the DocServer entries for the
                // current server type and the REST path.
                httpUtil.Url = String.Format("{0}?{1}", GetRestUrl("efomNtfcList"), paraBuilder.ToString());
                httpUtil.SecurityType = HSecurityTypeEnum.STANDARD;

                // A response with a null NoticeInfos array throws at the loop below and ends up in
                // the outer catch.
                HRespNoticeInfo hRespNotice = httpUtil.Request<HRespNoticeInfo>(HContentTypeEnum.JSON);

                // Each notice gets its own connection and transaction, so rows already committed
                // survive a failure later in the loop.
                for (int i = 0; i < hRespNotice.NoticeInfos.Length; i++)
                {
                    StringBuilder insSql = new StringBuilder();

                    insSql.AppendLine("INSERT INTO TBIEF101(REQ_DATA_NO, FOM_REF_BIZ_TP_CD, INSUP_TP_CD, COUNT, NTFC_TY_SYM, ESS_PARA_DTL_TXT"
                                                    + ", SHW_PARA_DTL_TXT, CRD_DT, SERVER_TYPE) VALUES(@REQ_DATA_NO, @FOM_REF_BIZ_TP_CD, @INSUP_TP_CD, @COUNT, @NTFC_TY_SYM, @ESS_PARA_DTL_TXT"
                                                    + ", @SHW_PARA_DTL_TXT, @CRD_DT, @SERVER_TYPE)");

                    // A new SQLite connection is opened for every notice.
                    using (SQLiteConnection conn = new SQLiteConnection(strConn))
                    {
                        string sql = insSql.ToString();

                        conn.Open();
                        // The transaction covers a single INSERT.
                        SQLiteTransaction trans = conn.BeginTransaction();
                        SQLiteCommand insCmd = new SQLiteCommand(sql, conn);
                        insCmd.Connection = conn;
                        insCmd.Transaction = trans;
                        insCmd.Parameters.AddWithValue("@REQ_DATA_NO", hRespNotice.NoticeInfos[i].req_data_no);
                        insCmd.Parameters.AddWithValue("@FOM_REF_BIZ_TP_CD", hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd);
                        insCmd.Parameters.AddWithValue("@INSUP_TP_CD", hRespNotice.NoticeInfos[i].insup_tp_cd);
                        insCmd.Parameters.AddWithValue("@COUNT", hRespNotice.NoticeInfos[i].count);
                        insCmd.Parameters.AddWithValue("@NTFC_TY_SYM", hRespNotice.NoticeInfos[i].ntfc_ty_sym);
                        // Single quotes in the title and body are replaced with backticks before
                        // they are stored.
                        insCmd.Parameters.AddWithValue("@ESS_PARA_DTL_TXT", hRespNotice.NoticeInfos[i].ess_para_dtl_txt.Replace("'", "`"));
                        insCmd.Parameters.AddWithValue("@SHW_PARA_DTL_TXT", hRespNotice.NoticeInfos[i].shw_para_dtl_txt.Replace("'", "`"));
                        // Keeps only the first ten characters; a shorter value throws
                        // ArgumentOutOfRangeException into the outer catch.
                        insCmd.Parameters.AddWithValue("@CRD_DT", hRespNotice.NoticeInfos[i].crd_dt.Substring(0, 10));
                        insCmd.Parameters.AddWithValue("@SERVER_TYPE", serverType ?? string.Empty);

                        try
                        {
                            insCmd.CommandText = sql;
                            insCmd.ExecuteNonQuery();
                            // READ_CHECK is not set by this insert, so the column default 'N'
                            // marks the new row as unread.
                            trans.Commit();
                            insSql.Clear();
                        }
                        catch (System.Data.SQLite.SQLiteException se)
                        {
                            // On a database error the row is rolled back, the message is shown,
                            // and the rest of the batch is skipped.
                            trans.Rollback();
                            MessageBox.Show(new Form() { TopMost = true }, se.Message);
                            return;
                        }
                    } //using
                }
            }
            catch (Exception e)
            {
                // The flag is never cleared in this class.
                noticeFailed = true;
            }
        }

        /// <summary>
        /// Service-wide notices (04) are always fetched; organization notices (03) only when
        /// Notice.Rcv is "Y". A missing Notice.Rcv throws after the 04 fetch.
        /// </summary>
        public void NoticeCheck()
        {
            string sNoticeYn = ConfigurationManager.AppSettings["Notice.Rcv"];
            string serverType = ConfigurationManager.AppSettings["Server.Type"]; //'서비스서버 Dev, Ope
            string ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            // The decrypted ykiho becomes the institution filter for both requests.
            GetNoticeList(ykiho,"04", serverType); //' 구분코드 04 : 중요공지(전체공지)

            // Runs after the 04 fetch, so a throw here still leaves the 04 rows stored.
            if (sNoticeYn.Equals("Y"))
            {
                GetNoticeList(ykiho, "03", serverType);  //' 구분코드 03 : 일반의료기관 중요공지(기관공지)
            }
        }

        /// <summary>
        /// 미연계건 조회 및 알림 팝업
        /// </summary>
        public bool GetConnNtfcList(string ykiho, string serverType)
        {
            // Returns false when no document type is enabled or the server returns no data, and
            // true after the first item has been shown or pushed into an open form.
            try
            {
                ArrayList arrFom = new ArrayList();
                ArrayList arrBfor = new ArrayList();
                string fom = string.Empty;
                string bfor = string.Empty;

                string rsltNm = ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
                string rsltTANm = ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
                string sbjtNm = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
                string sbjtTANm = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
                string rbtlNm = ConfigurationManager.AppSettings["Doc.TypeDissent"];
                string rbtrgstTANm = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
                string asmtNm = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
                string wkmnNm = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
                string diReqSdbkNm = ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
                string crsNm = ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"]; //'신포괄모니터링
                // A missing new flag is written as "N" so that later reads find the key.
                if (string.IsNullOrEmpty(crsNm))
                {
                    crsNm = "N";
                    SetValueBySectionNameAndKey("appSettings", "Doc.TypeNdrgKnd3", "N");
                }

                // With all ten flags off there is nothing to ask for.
                if (!"Y".Equals(rsltNm) &&
                    !"Y".Equals(rsltTANm) &&
                    !"Y".Equals(sbjtNm) &&
                    !"Y".Equals(sbjtTANm) &&
                    !"Y".Equals(rbtlNm) &&
                    !"Y".Equals(rbtrgstTANm) &&
                    !"Y".Equals(asmtNm) &&
                    !"Y".Equals(wkmnNm) &&
                    !"Y".Equals(diReqSdbkNm) &&
                    !"Y".Equals(crsNm)
                    )
                {
                    return false;
                }


                //fom
                if (rsltNm == "Y" || rsltTANm == "Y")
                {
                    // Unlike NoticePopupSelect, these codes carry no quotes because they go into a
                    // query string. With TypeSq1Rvd and TypeDissentTA set to "Y", fom becomes
                    // "01,03" and bfor becomes "4,5,7,8".
                    arrFom.Add("01");
                }
                if (sbjtNm == "Y" || sbjtTANm == "Y")
                {
                    arrFom.Add("02");
                }
                if (rbtlNm == "Y" || rbtrgstTANm == "Y")
                {
                    arrFom.Add("03");
                }
                if (asmtNm == "Y")
                {
                    arrFom.Add("04");
                }
                if (wkmnNm == "Y")
                {
                    arrFom.Add("05");
                }
                if (crsNm == "Y")
                {
                    arrFom.Add("06");
                }
                if (diReqSdbkNm == "Y")
                {
                    arrFom.Add("09");
                }


                //bfor
                if (rsltNm == "Y" || sbjtNm == "Y" || rbtlNm == "Y")
                {
                    // '4' is added when any of the three non-TA review flags is on.
                    arrBfor.Add("4"); //심사원(심사보완), 보훈청(심사보완)
                }

                arrBfor.Add("5"); //quasatia(보상보완)
                arrBfor.Add("7"); //quasatia(CT/MR영상확인)

                if (rsltTANm == "Y" || sbjtTANm == "Y" || rbtrgstTANm == "Y")
                {
                    arrBfor.Add("8"); //quasatia(자보 심사보완)
                }

                // Same comma join as in NoticePopupSelect.
                for (int i = 0; i < arrFom.Count; i++) //자료요청:배열 문자열 합치기
                {
                    if (i < arrFom.Count - 1)
                    {
                        fom = fom + arrFom[i]?.ToString() + ",";
                    }
                    else
                    {
                        fom = fom + arrFom[i]?.ToString();
                    }
                }

                for (int i = 0; i < arrBfor.Count; i++) //문서종류:배열 문자열 합치기
                {
                    if (i < arrBfor.Count - 1)
                    {
                        bfor = bfor + arrBfor[i]?.ToString() + ",";
                    }
                    else
                    {
                        bfor = bfor + arrBfor[i]?.ToString();
                    }
                }


                StringBuilder sqlB = new StringBuilder();
                // In the example above the query becomes
                // ykiho=…&fomRefBizTpCd=01,03&insupTpCd=4,5,7,8.
                sqlB.AppendFormat("ykiho={0}", ykiho);
                sqlB.AppendFormat("&fomRefBizTpCd={0}", fom);
                sqlB.AppendFormat("&insupTpCd={0}", bfor);

                // The request itself is built inside DocService.selectConnNtfc.
                DocService docService = new DocService();

                // A null response string throws into the catch, which sets noticeFailed and
                // returns false.
                JsonResponse jsonResponse = JsonConvert.DeserializeObject<JsonResponse>(docService.selectConnNtfc(ykiho, sqlB.ToString()));

                // Data being non-null is the only test; an empty array throws at Data[0] into the
                // catch.
                if (jsonResponse.Data != null)
                {
                    // The form is created before the open-form check and disposed again if a form
                    // is already showing.
                    AgentNtfcForm ntfcPopup = new AgentNtfcForm(sys);

                    // A static flag on AgentNtfcForm. When it is set, the open form is updated and
                    // brought forward instead of a second form being opened.
                    if (AgentNtfcForm.popup)
                    {
                        ntfcPopup.Dispose();
                        foreach (Form showForm in Application.OpenForms)
                        {
                            if (showForm.Name == "AgentNtfcForm")
                            {
                                if (showForm.WindowState == FormWindowState.Minimized)
                                {
                                    showForm.WindowState = FormWindowState.Normal;
                                }

                                // Only the first returned item is shown.
                                MasterDataJson result = jsonResponse.Data[0];
                                (showForm as AgentNtfcForm).title = result.ess_para_dtl_txt;
                                (showForm as AgentNtfcForm).regdt = result.reg_dt;
                                (showForm as AgentNtfcForm).content = result.shw_para_dtl_txt;
                                showForm.Activate();
                            }
                        }
                    }
                    else
                    {
                        MasterDataJson result = jsonResponse.Data[0];

                        ntfcPopup.title = result.ess_para_dtl_txt;
                        ntfcPopup.regdt = result.reg_dt;
                        ntfcPopup.content = result.shw_para_dtl_txt;

                        // Blocks the calling request thread until the form closes.
                        ntfcPopup.ShowDialog();
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                // Marks the failure for Initialize and reports false.
                noticeFailed = true;
                return false;
            }
        }

        /// <summary>
        ///     컨텍스트 메뉴스트립 생성
        /// </summary>
        /// <returns>컨텍스트 메뉴스트립</returns>
        private ContextMenuStrip CreateMenu()
        {
            // Builds the menu in three layers: server-supplied items, the user's saved menu, then
            // fixed items. The fixed items are added even when both earlier layers fail.
            String tmpMenuId = null;
            string strLevel0_Nm = string.Empty;
            string sConfType = ConfigurationManager.AppSettings["Server.Type"]; //'서비스서버 유형
            // True only for the exact string "Y"; this decides whether a login item exists.
            bool sConfUseToken = ConfigurationManager.AppSettings["Server.UseToken"] == "Y"; //'토큰필수(SSO보안막기)

            ContextMenuStrip res = new ContextMenuStrip();
            ToolStripMenuItem miRoot = new ToolStripMenuItem();
            ToolStripMenuItem miRoot1 = new ToolStripMenuItem();
            ToolStripMenuItem miRoot2 = new ToolStripMenuItem();
            ToolStripMenuItem miRoot3 = new ToolStripMenuItem();

            try
            {
                // Uses the configured timeout for this blocking request.
                HttpUtil hu = new HttpUtil();
                hu.Url = GetRestUrlUpdate("selectLinkUrl");
                hu.Timeout = _timeout;
                hu.SecurityType = HSecurityTypeEnum.STANDARD;
                string json = hu.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.JSON);

                // The raw JSON is cached so that DynamicMenu_Click can look up each item's link
                // flag later.
                Common.DynamicMenu = json;

                JsonResponse jsonobj = JsonConvert.DeserializeObject<JsonResponse>(json);

                // Broker mode gets no server menu. A missing Server.Type throws here and is logged
                // by the catch.
                if (jsonobj.Data != null && !sConfType.Equals("Brk")) //브로커에서는 안나오게 한다.
                {
                    for (int i = 0; i < jsonobj.LenOfData(); i++)
                    {
                        MasterDataJson r = jsonobj.Data[i];

                        // Relies on the server list order: each level-0 heading comes before its
                        // children. A level-1 item that arrives before any heading is attached to
                        // a placeholder that is never added to the menu.
                        if (r.menuLvl == "0") //레벨 0은 타이틀
                        {
                            miRoot = new ToolStripMenuItem(r.menuNm);
                            miRoot.ToolTipText = r.menuNm;
                            strLevel0_Nm = r.menuNm;
                            res.Items.Add(miRoot);
                        }
                        else if (r.menuLvl == "1")
                        {
                            // Name holds menuId so that DynamicMenu_Click can find the link flag;
                            // ToolTipText carries the level-0 heading for the window title.
                            miRoot1 = new ToolStripMenuItem(r.menuNm);
                            miRoot1.Name = r.menuId;
                            miRoot1.Text = r.menuNm;
                            miRoot1.ToolTipText = strLevel0_Nm;
                            // An empty Tag makes DynamicMenu_Click return without doing anything.
                            miRoot1.Tag = (r.menuUrlAddr != null ? r.menuUrlAddr : "");
                            miRoot1.Click += DynamicMenu_Click;
                            miRoot.DropDownItems.Add(miRoot1);

                            tmpMenuId = r.menuId;
                        }
                        else
                        {
                            // A deeper item whose parent is the last level-1 item goes under it;
                            // any other deeper item goes under the last item added at this level.
                            // With the order A(0), B(1), C(parent B), D(parent C), the result is
                            // A>B>C>D.
                            if (tmpMenuId == r.hiMenuId)
                            {
                                miRoot2 = new ToolStripMenuItem(r.menuNm);
                                miRoot2.Name = r.menuId;
                                miRoot2.Text = r.menuNm;
                                miRoot2.ToolTipText = strLevel0_Nm;
                                miRoot2.Tag = (r.menuUrlAddr != null ? r.menuUrlAddr : "");
                                miRoot2.Click += DynamicMenu_Click;
                                miRoot1.DropDownItems.Add(miRoot2);
                            }
                            else {
                                // This level's items are never added as parents, so no more than
                                // four levels are built.
                                miRoot3 = new ToolStripMenuItem(r.menuNm);
                                miRoot3.Name = r.menuId;
                                miRoot3.Text = r.menuNm;
                                miRoot3.ToolTipText = strLevel0_Nm;
                                miRoot3.Tag = (r.menuUrlAddr != null ? r.menuUrlAddr : "");
                                miRoot3.Click += DynamicMenu_Click;
                                miRoot2.DropDownItems.Add(miRoot3);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Server or parse failures are only logged, so the fixed items are still built.
                string resultMsg = messageUtil.SetMessage("error.agent.selectError", new string[] { });
                _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
            }

            /////////////////////////////////////////////////////////////////////////////
            ////[마이메뉴 시작] - 마이메뉴를 dynamic메뉴 처럼 사용할 필요가 있을 수 있으므로 object로 만들지 않는다.
            try
            {
                // The saved menu file is read from the startup folder.
                string strTitle = string.Empty;
                string myMenuFile = Application.StartupPath + "\\" + "Mymenu.json";
                FileInfo myFile = new FileInfo(myMenuFile);

                // With no file, a plain separator is added so the fixed items are still set apart.
                if (myFile.Exists)
                {
                    // The file holds encrypted text. It is decrypted, checked as a JSON object by
                    // JObject.Parse, and then deserialized.
                    JsonResponse myMenuJson = JsonConvert.DeserializeObject<JsonResponse>(JObject.Parse(EncryptionUtil.DecryptStringFromBytes(File.ReadAllText(myMenuFile))).ToString());

                    // In broker mode, or when the data is null, only a separator is added.
                    if (myMenuJson.Data != null && !sConfType.Equals("Brk")) //브로커에서는 안나오게 한다.
                    {
                        strTitle = "마이메뉴";
                        miRoot1 = new ToolStripMenuItem(strTitle);
                        miRoot1.ToolTipText = strTitle;
                        res.Items.Add(miRoot1);

                        // Each saved entry becomes a child of the heading, and its tooltip comes
                        // from bizTxt rather than a heading name.
                        for (int i = 0; i < myMenuJson.LenOfData(); i++)
                        {
                            MasterDataJson r = myMenuJson.Data[i];

                            miRoot2 = new ToolStripMenuItem(r.menuNm);
                            miRoot2.Name = r.menuId;
                            miRoot2.Text = r.menuNm;
                            miRoot2.ToolTipText = r.bizTxt;
                            miRoot2.Tag = (r.menuUrlAddr != null ? r.menuUrlAddr : "");
                            miRoot2.Click += DynamicMenu_Click;
                            miRoot1.DropDownItems.Add(miRoot2);

                            tmpMenuId = r.menuId;
                        }

                        //마이메뉴 끝에 구분자
                        ToolStripSeparator sep = new ToolStripSeparator();
                        res.Items.Add(sep);
                    }
                    else
                    {
                        ToolStripSeparator sep = new ToolStripSeparator();
                        res.Items.Add(sep);
                    }
                }
                else
                {
                    // Keeps the same layout whether or not the saved menu exists.
                    ToolStripSeparator sep = new ToolStripSeparator();
                    res.Items.Add(sep);
                }
            }
            catch
            {
                // A failure here skips adding the separator.
                string resultMsg = messageUtil.SetMessage("error.agent.selectError", new string[] { });
                _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
            }
            ////[마이메뉴 끝]
            /////////////////////////////////////////////////////////////////////////////

            miRoot = new ToolStripMenuItem();
            // The fixed item names are looked up elsewhere: mnuLogin and mnuExit by the login
            // handlers, and the four main-form items by SetMainFormTab.
            miRoot.Name = "mnuAbout";
            miRoot.Text = "ELMETRO e-Form Agent 정보";
            miRoot.Click += About_Click;
            res.Items.Add(miRoot);

            ToolStripSeparator sep1 = new ToolStripSeparator();
            res.Items.Add(sep1);

            // The login item exists only in token mode, which Login_Success and Logout_Success
            // depend on.
            if (sConfUseToken)
            {
                miRoot = new ToolStripMenuItem();
                miRoot.Name = "mnuLogin";
                miRoot.Text = "ELMETRO e-Form Agent 로그인";
                miRoot.Click += Login_Click;
                res.Items.Add(miRoot);

                ToolStripSeparator sep2 = new ToolStripSeparator();
                res.Items.Add(sep2);
            }

            // 브로커 실행
            miRoot = new ToolStripMenuItem();
            // Shows or starts the broker process.
            miRoot.Name = "mnuWebSocket";
            miRoot.Text = "ELMETRO e-Form Broker 실행";
            miRoot.Click += LoadWebSocket_Click;
            res.Items.Add(miRoot);

            ToolStripSeparator sep3 = new ToolStripSeparator();
            res.Items.Add(sep3);

            miRoot = new ToolStripMenuItem();
            miRoot.Name = "mnuFileUpload";
            miRoot.Text = "업로더조회";
            // Four items share MainForm_Click; the item Name picks the tab.
            miRoot.Click += MainForm_Click;
            res.Items.Add(miRoot);

            miRoot = new ToolStripMenuItem();
            miRoot.Name = "mnuPortal";
            miRoot.Text = "포털바로가기";
            miRoot.Click += mnuPortal_Click;
            res.Items.Add(miRoot);

            miRoot = new ToolStripMenuItem();
            miRoot.Name = "mnuLog";
            miRoot.Text = "로그조회";
            miRoot.Click += MainForm_Click;
            res.Items.Add(miRoot);

            miRoot = new ToolStripMenuItem();
            miRoot.Name = "mnuNotice";
            miRoot.Text = "알림메시지조회";
            miRoot.Click += MainForm_Click;
            res.Items.Add(miRoot);

            miRoot = new ToolStripMenuItem();
            miRoot.Name = "mnuSetting";
            miRoot.Text = "환경설정";
            miRoot.Click += MainForm_Click;
            res.Items.Add(miRoot);

            ToolStripSeparator sep4 = new ToolStripSeparator();
            res.Items.Add(sep4);

            miRoot = new ToolStripMenuItem();
            // Restart asks for confirmation before doing anything.
            miRoot.Name = "mnuRestart";
            miRoot.Text = "재시작";
            miRoot.Click += Restart_Click;
            res.Items.Add(miRoot);


            miRoot = new ToolStripMenuItem();
            // Login_Success and Logout_Success rename this item.
            miRoot.Name = "mnuExit";
            miRoot.Text = "종료";
            miRoot.Click += Exit_Click;
            res.Items.Add(miRoot);

            return res;
        }

        /// <summary>
        ///     서비스 강제 종료
        /// </summary>
        /// <param name="sender">이벤트 핸들러 Sender</param>
        /// <param name="e">이벤트</param>
        private void Exit_Click(object sender, EventArgs e)
        {
            // Logs the end of this process with its PID before shutdown starts.
            string resultMsg = messageUtil.SetMessage("msg.agent.end", new string[] { });
            _logUtil.SaveErrorLog("PID:" + _pid + " " + resultMsg, logger, "INFO");

            // Asks the message loops to close.
            Application.Exit();
            // Cleanup is called directly so that it has run before Environment.Exit ends the
            // process.
            Application_ApplicationExit(this, System.EventArgs.Empty);
            // Ends the process immediately, whatever foreground threads are still running.
            Environment.Exit(0);
        }

        /// <summary>
        ///     서비스 재시작
        /// </summary>
        /// <param name="sender">이벤트 핸들러 Sender</param>
        /// <param name="e">이벤트</param>
        private void Restart_Click(object sender, EventArgs e)
        {
            // restartMsgFrm is the TopMost owner so the question appears above other windows.
            if (MessageBox.Show(restartMsgFrm, "ELMETRO e-Form Agent를 재시작 합니다. 계속 하시겠습니까?", "ELMETRO e-Form Agent 재시작", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // 첨부파일 업로드 프로세스가 남아있지 않도록 종료한다.
                Process[] ps = Process.GetProcessesByName("Elmetro.Di.FileUpload");
                // When processes with the file-upload name exist, only the first match is killed.
                if (ps.Length != 0)
                    ps[0].Kill();

                // The owner form is disposed once the user has answered Yes.
                restartMsgFrm.Dispose();

                // A short pause before the end-of-process log line.
                Thread.Sleep(100);
                string resultMsg = messageUtil.SetMessage("msg.agent.end", new string[] { });
                _logUtil.SaveErrorLog("PID:" + _pid + " " + resultMsg, logger, "INFO");

                // Application.Restart starts a new instance of the application and asks this one
                // to shut down.
                Application.Restart();

                // Cleanup runs directly, and Environment.Exit then ends this instance right away.
                Application_ApplicationExit(this, System.EventArgs.Empty);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Starts a program from the install folder through the shell with the runas verb, so
        /// Windows prompts for elevation.
        /// </summary>
        private void ExecProgram(string programName, string arg = "")
        {
            try
            {
                // A short delay before the launch.
                Thread.Sleep(200);
                // The working directory is the process's current directory, not currentPath.
                Process.Start(new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    FileName = String.Format("{0}\\{1}", currentPath, programName),
                    WorkingDirectory = Environment.CurrentDirectory,
                    Arguments = arg,
                    Verb = "runas"
                });
            }
            catch (Win32Exception we)
            {
                // A Win32Exception comes from a missing file or a declined elevation prompt; both
                // show the same message.
                MessageBox.Show(new Form() { TopMost = true }, messageUtil.SetMessage("error.agentupdate.fileNotExists", new string[] { }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form() { TopMost = true }, messageUtil.SetMessage("error.agentupdate.unknown", new string[] { ex.Message }));
            }
        }

        /// <summary>
        /// Kills every process whose name starts with programName. This is a prefix match, so
        /// longer names that share the prefix are killed too.
        /// </summary>
        private void KillApplication(string programName)
        {
            Thread.Sleep(200);
            foreach (Process proc in Process.GetProcesses())
            {
                // A failure to kill one process is reported and the loop goes on to the next.
                if (proc.ProcessName.StartsWith(programName))
                {
                    try
                    {
                        proc.Kill();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(new Form() { TopMost = true }, "process Kill failed: " + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// If a broker process is already running, its window is asked to show itself; otherwise
        /// the broker is launched.
        /// </summary>
        private void LoadWebSocket_Click(object sender, EventArgs e)
        {
            foreach (Process proc in Process.GetProcesses())
            {
                if (proc.ProcessName.StartsWith("ElmetroBroker"))
                {
                    // Finds the broker window by its exact title.
                    IntPtr handle = FindWindow(null, "ELMETRO e-Form Broker");
                    // The message string has to match the one the broker registers.
                    uint um = RegisterWindowMessage("SetBrokerVisibleTrue");
                    SendMessage(handle, um, IntPtr.Zero, IntPtr.Zero);
                    return;
                }
            }
            // Reached only when no process name has the broker prefix.
            ExecProgram("ElmetroBroker.exe");
        }

        /// <summary>
        /// 메인폼 실행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Click(object sender, EventArgs e)
        {
            // An open main form is reused and switched to the tab chosen from the clicked item's
            // Name.
            foreach (Form showForm in Application.OpenForms)
            {
                if (showForm.Name == "MainForm")
                {
                    MainForm mainForm = showForm as MainForm;
                    mainForm.ActivateMainForm(SetMainFormTab(mainForm, (ToolStripMenuItem)sender));
                    return;
                }
            }

            // Show is non-modal, so the form runs on the tray's UI thread.
            MainForm newMainForm = new MainForm(sys);
            newMainForm.Show();
            newMainForm.ActivateMainForm(SetMainFormTab(newMainForm, (ToolStripMenuItem)sender));
        }

        private void mnuPortal_Click(object sender, EventArgs e)
        {
            // A form with this Name is restored and activated; otherwise a new portal form opens
            // modally.
            foreach (Form showForm in Application.OpenForms)
            {
                if (showForm.Name == "AgentMyMenu")
                {
                    if (showForm.WindowState == FormWindowState.Minimized)
                    {
                        showForm.WindowState = FormWindowState.Normal;
                    }
                    showForm.Activate();
                    return;
                }
            }

            AgentMyMenuForm agentMyMenuForm = new AgentMyMenuForm(sys);

            agentMyMenuForm.ShowDialog();
        }

        /// <summary>
        ///     Info 창 실행
        /// </summary>
        /// <param name="sender">이벤트 핸들러 Sender</param>
        /// <param name="e">이벤트</param>
        private void About_Click(object sender, EventArgs e)
        {
            // Only one info window is allowed: an open one is restored and activated instead of
            // opening another.
            foreach (Form showForm in Application.OpenForms)
            {
                if (showForm.Name == "AgentInfoForm")
                {
                    if (showForm.WindowState == FormWindowState.Minimized)
                    {
                        showForm.WindowState = FormWindowState.Normal;
                    }
                    showForm.Activate();
                    return;
                }
            }
            AgentInfoForm agentInfoForm = new AgentInfoForm(sys);

            agentInfoForm.ShowDialog();
        }

        /// <summary>
        ///     로그인 창 실행
        /// </summary>
        /// <param name="sender">이벤트 핸들러 Sender</param>
        /// <param name="e">이벤트</param>
        private void Login_Click(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item's Text, so this checks the caption that
            // Login_Success set.
            if (sender.ToString().Contains("로그아웃"))
            {
                // The status flag is cleared before the native logout calls.
                PublicTokenService._TokenLoginStatus = false;
                C_InitPwd();
                fnLogOut();
                _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
                MessageBox.Show(new Form() { TopMost = true }, "로그아웃 되었습니다.", "ELMETRO e-Form Agent");
                return;
            }
            // Reuses an open login form; otherwise a new one opens modally.
            foreach (Form showForm in Application.OpenForms)
            {
                if (showForm.Name == "AgentLoginForm")
                {
                    if (showForm.WindowState == FormWindowState.Minimized)
                    {
                        showForm.WindowState = FormWindowState.Normal;
                    }
                    showForm.Activate();
                    return;
                }
            }
            AgentLoginForm agentLoginForm = new AgentLoginForm(sys);

            agentLoginForm.ShowDialog();
        }

        /// <summary>
        /// 메인폼에 열릴 TAB 선택
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="menuItem"></param>
        /// <returns>int</returns>
        private int SetMainFormTab(Form frm, ToolStripMenuItem menuItem)
        {
            // mnuLog opens tab 0, mnuSetting 1, mnuNotice 2, mnuFileUpload 4, and every other name
            // 3.
            int selectTabIndex = 0;
            if (menuItem.Name.Equals("mnuLog"))
            {
                selectTabIndex = 0;
            }
            else if (menuItem.Name.Equals("mnuSetting"))
            {
                selectTabIndex = 1;
            }
            else if (menuItem.Name.Equals("mnuNotice"))
            {
                selectTabIndex = 2;
            }
            else if (menuItem.Name.Equals("mnuFileUpload"))
            {
                selectTabIndex = 4;
            }
            else
            {
                selectTabIndex = 3;
            }

            return selectTabIndex;
        }

        public bool CheckAvailableAgentUpdateVersion()
        {
            // Starts as true and becomes false as soon as any component looks stale. The returned
            // value tells Initialize whether the updater has to run.
            bool isUpdated = true;

            String json = string.Empty;
            json = new HttpUtil()
            {
                Url = GetRestUrlUpdate("selectSwVersion"),
                Timeout = _timeout,
                SecurityType = HSecurityTypeEnum.STANDARD
            }.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.JSON);

            // Exceptions from the request or parsing leave this method and are counted by
            // Initialize's retry loop.
            JsonResponse jsonobj = JsonConvert.DeserializeObject<JsonResponse>(json);

            if (jsonobj.Data != null)
            {
                for (int i = 0; i < jsonobj.LenOfData(); i++)
                {
                    MasterDataJson r = jsonobj.Data[i];

                    // SD components are expected under the data folder; all others sit next to the
                    // executable.
                    string filename = currentPath + "\\" + r.apnd_file_nm;
                    if (r.sw_Biz_tp_cd == "SD")
                    {
                        filename = currentPath + "\\" + "data\\" + r.apnd_file_nm;
                    }
                    FileInfo myFile = new FileInfo(filename);

                    // EX rows are ignored entirely, even when their file is missing.
                    if (r.sw_Biz_tp_cd == "EX")
                    {
                        //nothing to do...
                    }
                    else if (r.sw_Biz_tp_cd == "AU")
                    {
                        // The updater itself is downloaded again when it is missing, empty, at
                        // another version, or a different size. Each of these also returns false.
                        if (!myFile.Exists || myFile.Length == 0)
                        {
                            DownloadNewAgent(r.sw_Biz_tp_cd, r.Compo_Ver, r.apnd_file_nm);
                            isUpdated = false;
                        }
                        else if (sys.AgentUpdateVersion != r.Compo_Ver)
                        {
                            // Compares the version reported by Common with the one the server
                            // lists.
                            DownloadNewAgent(r.sw_Biz_tp_cd, r.Compo_Ver, r.apnd_file_nm);
                            isUpdated = false;
                        }
                        else if (Convert.ToInt32(myFile.Length) != Convert.ToInt32(r.apnd_file_sz))
                        {
                            // Convert.ToInt32 throws FormatException for a non-numeric size and
                            // OverflowException for a file larger than Int32.MaxValue.
                            DownloadNewAgent(r.sw_Biz_tp_cd, r.Compo_Ver, r.apnd_file_nm);
                            isUpdated = false;
                        }
                    }
                    else
                    {
                        // Other components are never downloaded here; they only mark the check
                        // false for the updater to handle.
                        if (!myFile.Exists || myFile.Length == 0)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "AG" && sys.AgentVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "EF" && sys.EfComVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "TK" && sys.TokenVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "AP" && sys.ApiVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "DI" && sys.ComVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "CH" && sys.ChunaComVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "VI" && sys.ViewVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "WS" && sys.WebSocketVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "SD" && sys.StdVldElmetroVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "ET" && sys.EtcVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "FU" && sys.FuVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "MS" && sys.MsVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (r.sw_Biz_tp_cd == "DY" && sys.DyVersion != r.Compo_Ver)
                        {
                            isUpdated = false;
                        }
                        else if (Convert.ToInt32(myFile.Length) != Convert.ToInt32(r.apnd_file_sz))
                        {
                            isUpdated = false;
                        }
                    }
                }
            }

            // A type library that is missing, empty, or older than its DLL also counts as stale.
            if (!tlbCheck("ElmetroDiCom") ||
                !tlbCheck("Elmetro.Ef.Eform") ||
                !tlbCheck("Elmetro.Ef.Chuna") ||
                !tlbCheck("Elmetro.Dynamic"))
            {
                isUpdated = false;
            }

            return isUpdated;
        }


        /// <summary>
        /// [AgentUpdate]무료공개용 DB 최신 버전 확인
        /// </summary>
        public void CheckAvailableFreeDbUpdate()
        {
            // Downloads the institution's own database file into the data folder. It returns
            // without doing anything when no institution code is set.
            String ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);
            if (string.IsNullOrEmpty(ykiho))
            {
                return;
            }

            // URL (파일 URL)
            String url = GetFileUrl(HSecurityTypeEnum.STANDARD);
            // The target ends up as data\{ykiho}.db.
            String targetDirectory = System.Windows.Forms.Application.StartupPath + "\\data\\"; // 다운로드될 경로.

            targetDirectory = System.IO.Path.Combine(targetDirectory, ykiho + ".db");

            if (string.IsNullOrEmpty(targetDirectory))
            {
                throw new Exception("다운로드 받을 로컬파일경로 정보가 누락되었습니다.");
            }


            String reqUrl = String.Format(@"{0}/downloadDbFile?ykiho={1}",
                url,
                ykiho);

            // The client is kept in the field, replacing whatever the last download left there.
            client = new WebClient();

            //https 접속 커넥션 오류 해결
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls; //기본설정
            bool existTLS12 = false; //tls1.2 존재여부 체크

            // Checks whether the runtime's SecurityProtocolType enum has a Tls12 member.
            foreach (SecurityProtocolType s_value in Enum.GetValues(typeof(SecurityProtocolType)))
            {
                if (s_value == SecurityProtocolType.Tls12)
                {
                    existTLS12 = true;

                }
            }

            // TLS 버전을 검증하여 TLS1.2 설정 여부 확인하여 설정
            if (!(ServicePointManager.SecurityProtocol.HasFlag(SecurityProtocolType.Tls12)))
            {
                // The protocol settings are process-wide, so they also apply to every later HTTP
                // request in this agent.
                if (existTLS12) ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;
            }
            // 인증서 오류가 없는 경우에만 신뢰
            ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            // File.Delete does not throw when the file is missing, but it does throw when the
            // folder is missing.
            File.Delete(targetDirectory);

            // Starts an asynchronous download to the target path.
            client.DownloadFileAsync(new Uri(reqUrl), targetDirectory);

            // Polls IsBusy in a tight loop, so the method returns only after the download has
            // finished, failed or been cancelled; errors are not read here.
            do
            {
                // wait end of download
            } while (client.IsBusy);

        }

        private void DownloadNewAgent(string sw_biz_tp_cd, string compo_ver, string apnd_file_nm)
        {
            try
            {

                // URL (파일 URL)
                String url = GetFileUrl(HSecurityTypeEnum.STANDARD);
                // The updater is stored next to the executable.
                String targetDirectory = Application.StartupPath; // 다운로드될 경로.

                // apnd_file_nm comes from the server, so the combined path is checked before it is
                // used.
                savedFilePath = Path.Combine(targetDirectory, apnd_file_nm);

                if (string.IsNullOrEmpty(targetDirectory))
                {
                    throw new Exception("다운로드 받을 로컬파일경로 정보가 누락되었습니다.");
                }

                // The trailing separator stops a sibling folder from passing the prefix check.
                // With a base of C:\App, the prefix is C:\App\, so C:\AppX\f is rejected.
                string baseFullPath = Path.GetFullPath(targetDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                savedFilePath = Path.GetFullPath(savedFilePath);
                // A name such as ..\x.exe, or an absolute path that Path.Combine returns
                // unchanged, resolves outside the base and throws; the generic catch below
                // silently swallows that exception.
                if (string.IsNullOrEmpty(apnd_file_nm) || !savedFilePath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception("다운로드 받을 로컬파일경로가 올바르지 않습니다.");
                }


                // The server picks the file from the component code and version.
                String reqUrl = String.Format(@"{0}/agentDownload?sw_biz_tp_cd={1}&compo_ver={2}",
                    url,
                    sw_biz_tp_cd,
                    compo_ver);

                client = new WebClient();

                //https 접속 커넥션 오류 해결
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls; //기본설정

                bool existTLS12 = false; //tls1.2 존재여부 체크

                foreach (SecurityProtocolType s_value in Enum.GetValues(typeof(SecurityProtocolType)))
                {
                    if (s_value == SecurityProtocolType.Tls12)
                    {
                        existTLS12 = true;

                    }
                }

                // TLS 버전을 검증하여 TLS1.2 설정 여부 확인하여 설정
                if (!(ServicePointManager.SecurityProtocol.HasFlag(SecurityProtocolType.Tls12)))
                {
                    //tls1.2를 지원하면 tls 기본값에 tls1.2 설정하고 이외 기본설정만 수행한다.
                    if (existTLS12) ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;
                }

                // 인증서 오류가 없는 경우에만 신뢰
                ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                // This relative path resolves against the process's current directory, not the
                // startup folder.
                File.Delete("ElmetroAgentUpdate.exe");
                // Synchronous; an existing file at savedFilePath is overwritten.
                client.DownloadFile(new Uri(reqUrl), savedFilePath); // 실패하면 WebException

                //사이트별 설정파일 버전 적용
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", compo_ver);

                // Logged only after the download and the config update have both succeeded.
                string resultMsg = messageUtil.SetMessage("msg.agentupdate.completed", new string[] { apnd_file_nm, compo_ver });
                _logUtil.SaveErrorLog(resultMsg, logger, "INFO");
            }
            catch (WebException we)
            {
                // Network failures show a notice and are logged. CheckAvailableAgentUpdateVersion
                // has already marked the result false, so Initialize still starts the updater.
                MessageBox.Show(new Form() { TopMost = true }, "파일 다운로드에 실패하였습니다.\r\n네트워크 연결 상태를 확인하시거나 ELMETRO e-Form 포털(https://eform-portal.example)의 공지를 확인하여 주시기 바랍니다.",
                                        "ELMETRO e-Form Agent 업데이트 확인",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                string resultMsg = messageUtil.SetMessage("error.agent.agentUpdateError", new string[] { });
                _logUtil.SaveErrorLog(resultMsg, logger, "ERROR");
            }
            catch (Exception e)
            {
            }
        }

        //ElmetroRest URL 리턴
        private string GetRestUrl(string addUrl)
        {
            string protocol;

            string ipAddress = "";
            string port = "";
            string serverType = ConfigurationManager.AppSettings["Server.Type"]; // 사이트에 따라 Broker or Bizbox 반환

            try
            {
                // The AppSettings indexer returns null for a missing key, so a missing host or
                // port gives an empty URL segment; the catch only runs when reading the config
                // itself fails.
                ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
            }
            catch
            {
                // Turns a configuration read failure into an error that names both keys.
                throw new InvalidOperationException(
                    "config 파일에서 " + string.Format("DocServer.{0}.IPAddress", serverType) + " 또는 " + string.Format("DocServer.{0}.Port", serverType) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string restServicePath = string.Empty;

            // Broker mode uses its own REST path key, and a missing Server.Type throws here.
            if (serverType.Equals("Brk"))
            {
                restServicePath = ConfigurationManager.AppSettings["DocServer.Brk.Rest"];
            }
            else
            {
                restServicePath = ConfigurationManager.AppSettings["DocServer.Rest"];
            }

            string confSecure = ConfigurationManager.AppSettings["Server.Secure"];
            // Only "Y" or "y" selects https; a missing key throws.
            if (confSecure.Equals("Y") || confSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }


            return String.Format(@"{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, restServicePath, addUrl);
        }

        //ElmetroRest URL 리턴
        private string GetRestUrlUpdate(string addUrl)
        {
            // Same as GetRestUrl except that in broker mode the host is taken from the first of
            // three config sources that is not an empty string.
            string protocol;

            string ipAddress = "";
            string port = "";
            string serverType = ConfigurationManager.AppSettings["Server.Type"]; // 사이트에 따라 Broker or Bizbox 반환

            try
            {
                // Other server types go straight to their DocServer entries.
                if (serverType == "Brk")
                {
                    //브로커는 DocServer.Brk.IPAddress -> Server.Brk.IPAddress순으로
                    if (ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)] != "")
                    {
                        // The check is against "", so only a key that is present with an empty
                        // value moves on. A missing key reads null, which differs from "", so this
                        // branch is still taken.
                        ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                        port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
                    }
                    else if (ConfigurationManager.AppSettings[string.Format("Server.{0}.IPAddress", serverType)] != "")
                    {
                        // The second source, used when the DocServer broker IP is an empty string.
                        ipAddress = ConfigurationManager.AppSettings[string.Format("Server.{0}.IPAddress", serverType)];
                        port = ConfigurationManager.AppSettings[string.Format("Server.{0}.Port", serverType)];
                    }
                    else if (ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.IPAddress", serverType)] != "")
                    {
                        // The last source; if all three are empty, the host and port stay as empty
                        // strings.
                        ipAddress = ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.IPAddress", serverType)];
                        port = ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.Port", serverType)];
                    }
                }
                else
                {
                    // Non-broker types use only DocServer.{type}.
                    ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                    port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
                }
            }
            catch
            {
                throw new InvalidOperationException(
                    "config 파일에서 " + string.Format("DocServer.{0}.IPAddress", serverType) + " 또는 " + string.Format("DocServer.{0}.Port", serverType) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string restServicePath = string.Empty;

            // The REST path is chosen exactly as in GetRestUrl.
            if (serverType.Equals("Brk"))
            {
                restServicePath = ConfigurationManager.AppSettings["DocServer.Brk.Rest"];
            }
            else
            {
                restServicePath = ConfigurationManager.AppSettings["DocServer.Rest"];
            }


            string confSecure = ConfigurationManager.AppSettings["Server.Secure"];
            if (confSecure.Equals("Y") || confSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            // Same URL format as GetRestUrl.
            return String.Format(@"{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, restServicePath, addUrl);
        }

        // FileURL 리턴
        public string GetFileUrl(HSecurityTypeEnum securityType, string addUrl = null)
        {
            // Returns the file service base URL. Callers add /agentDownload or /downloadDbFile
            // themselves when addUrl is null.
            string protocol;


            // These defaults are overwritten on the next lines and come back only if reading the
            // config throws.
            string ipAddress = ConfigurationManager.AppSettings["DocServer.Ope.IPAddress"];
            string port = ConfigurationManager.AppSettings["DocServer.Ope.Port"];
            string serverType = ConfigurationManager.AppSettings["Server.Type"];
            // A missing typed key gives null here, not the Ope default, because the indexer does
            // not throw.
            try
            {
                ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
                port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
            }
            catch
            {
                //config 파일에서 해당 서버타입에 해당하는 값을 찾을 수 없으면 Ope 설정을 Default로 반환
                ipAddress = ConfigurationManager.AppSettings["DocServer.Ope.IPAddress"];
                // The Ope port is restored together with the Ope host.
                port = ConfigurationManager.AppSettings["DocServer.Ope.Port"];
            }


            string fileServicePath = string.Empty;

            // Broker mode has its own file path key.
            if (serverType.Equals("Brk"))
            {
                fileServicePath = ConfigurationManager.AppSettings["DocServer.Brk.File"];
            }
            else
            {
                fileServicePath = ConfigurationManager.AppSettings["DocServer.File"];
            }


            string confSecure = ConfigurationManager.AppSettings["Server.Secure"];


            if (confSecure.Equals("Y") || confSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            // Without addUrl there is no trailing segment or slash.
            if (addUrl == null)
            {
                return string.Format(@"{0}://{1}:{2}/{3}", protocol, ipAddress, port, fileServicePath);

            }
            else
            {
                return string.Format(@"{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, fileServicePath, addUrl);
            }
        }

        /// <summary>
        /// 고객 통합시스템(심평원내부) 미연계건 조회
        /// </summary>
        /// <param name="ntfcTySym">알림 구분코드</param>
        /// <param name="common">공용 Common 클래스</param>
        public void GetEfomNtfcReqList(string ntfcTySym, Common common)
        {
            // Fetches new data-request notifications (types 01 and 02) and stores the ones that
            // match enabled flags. It returns early when neither the broker nor a token login is
            // active, when ykiho is empty, or when every flag is off.
            bool chk = false;
            // Works in broker mode even without a token login.
            if (!common.BrokerUse && !PublicTokenService._tokenLoginStatus)
            {
                return; // 브로커 or 토큰 로그인상태가 아니면 미연게 Skip
            }

            // Decrypted here and sent as the institution parameter.
            String ykiho = EncryptionUtil.DecryptStringFromBytes(ConfigurationManager.AppSettings["Ykiho"]);

            if (string.IsNullOrEmpty(ykiho))
            {
                return;
            }

            //세팅파일 내요 기입한 부분
            string rsltNm = ConfigurationManager.AppSettings["Doc.TypeSq1Rvd"];
            string rsltTANm = ConfigurationManager.AppSettings["Doc.TypeSq1RvdTA"];
            string sbjtNm = ConfigurationManager.AppSettings["Doc.TypeSupplement"];
            string sbjtTANm = ConfigurationManager.AppSettings["Doc.TypeSupplementTA"];
            string rbtlNm = ConfigurationManager.AppSettings["Doc.TypeDissent"];
            string rbtrgstTANm = ConfigurationManager.AppSettings["Doc.TypeDissentTA"];
            string asmtNm = ConfigurationManager.AppSettings["Doc.TypeAssessment"];
            string wkmnNm = ConfigurationManager.AppSettings["Doc.TypeMedicalfee"];
            string diReqSdbkNm = ConfigurationManager.AppSettings["Doc.TypeDiReqSdbk"];
            string crsNm = ConfigurationManager.AppSettings["Doc.TypeNdrgKnd3"]; //'신포괄모니터링
            // Writes "N" for a missing flag, just like GetConnNtfcList.
            if (string.IsNullOrEmpty(crsNm))
            {
                crsNm = "N";
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeNdrgKnd3", "N");
            }

            // With all ten flags off, nothing would be stored.
            if (!"Y".Equals(rsltNm) &&
                !"Y".Equals(rsltTANm) &&
                !"Y".Equals(sbjtNm) &&
                !"Y".Equals(sbjtTANm) &&
                !"Y".Equals(rbtlNm) &&
                !"Y".Equals(rbtrgstTANm) &&
                !"Y".Equals(asmtNm) &&
                !"Y".Equals(wkmnNm) &&
                !"Y".Equals(diReqSdbkNm) &&
                !"Y".Equals(crsNm)
                )
            {
                return;
            }

            // Used both for the highest-number lookup and as the stored SERVER_TYPE.
            string type = ConfigurationManager.AppSettings["Server.Type"]; //'서비스서버 Dev, Ope

            // getreqdatano wraps this in quotes, so "01','02" becomes the list '01','02' and the
            // highest number covers both types.
            string reqdatano = getreqdatano("01','02", type, ykiho);// 고객통합채번코드 : 01, 02

            StringBuilder paraBuilder = new StringBuilder();
            paraBuilder.AppendFormat("reqDataNo={0}", reqdatano);
            paraBuilder.AppendFormat("&ykiho={0}", ykiho);
            paraBuilder.AppendFormat("&ntfcTySym={0}", ntfcTySym);

            DocService svc = new DocService();

            // A null reply ends the method without storing anything.
            HRespNoticeInfo hRespNotice = svc.efomNtfcReqList(ykiho, paraBuilder.ToString());

            // A reply whose NoticeInfos is null would throw at the loop below.
            if (hRespNotice == null)
            {
                return;
            }

            // Each row is checked on its own, and only rows that match a rule are inserted.
            for (int i = 0; i < hRespNotice.NoticeInfos.Length; i++)
            {
                StringBuilder insSql = new StringBuilder();
                String ess_para_dtl_txt = string.Empty;
                String shw_para_dtl_txt = string.Empty;
                // Reset for every row so that an earlier match does not carry over.
                chk = false;

                // Type 01 rows get fixed titles built from their codes; type 02 rows keep the
                // server's text.
                if (hRespNotice.NoticeInfos[i].ntfc_ty_sym == "01")
                {
                    // Convert.ToInt32 turns a null insurance code into 0 and throws
                    // FormatException for non-numeric text, which leaves this method. Codes below
                    // 8 are standard review; 8 has its own branches. For example, form 02 with
                    // code 4 and TypeSupplement "Y" stores the review-supplement title and count.
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "02" && Convert.ToInt32(hRespNotice.NoticeInfos[i].insup_tp_cd) < 8 && sbjtNm == "Y")               //심사원(심사보완), 보훈청(심사보완)
                    {
                        ess_para_dtl_txt = "심사(심사보완)";
                        shw_para_dtl_txt = "심사(심사보완) 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "03" && Convert.ToInt32(hRespNotice.NoticeInfos[i].insup_tp_cd) < 8 && rbtlNm == "Y")               //심사원(이의신청보완)
                    {
                        ess_para_dtl_txt = "심사(이의신청 보완)";
                        shw_para_dtl_txt = "심사(이의신청 보완) 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    // Later matching branches overwrite earlier ones, but the code ranges < 8 and
                    // == 8 keep these pairs from both matching the same row.
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "02" && Convert.ToInt32(hRespNotice.NoticeInfos[i].insup_tp_cd) == 8 && sbjtTANm == "Y")      //심사원(자보심사보완)
                    {
                        ess_para_dtl_txt = "자보심사(심사보완)";
                        shw_para_dtl_txt = "자보심사(심사보완) 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "03" && Convert.ToInt32(hRespNotice.NoticeInfos[i].insup_tp_cd) == 8 && rbtrgstTANm == "Y")      //심사원(자보심사이의신청보완)
                    {
                        ess_para_dtl_txt = "자보심사(이의신청 보완)";
                        shw_para_dtl_txt = "자보심사(이의신청 보완) 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "04" && asmtNm == "Y")                                                                        //quasatia(평가항목)
                    {
                        ess_para_dtl_txt = "평가";
                        shw_para_dtl_txt = "평가 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "05" && wkmnNm == "Y")                                                                        //quasatia(진료비확인조사)
                    {
                        ess_para_dtl_txt = "진료비확인";
                        shw_para_dtl_txt = "진료비확인 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    // Form 06 is split by the detail business code; any other code is not stored.
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "06" && hRespNotice.NoticeInfos[i].dtl_biz_cd == "NDM" && crsNm == "Y")                       //quasatia(신포괄모니터링)
                    {
                        ess_para_dtl_txt = "신포괄모니터링";
                        shw_para_dtl_txt = "신포괄모니터링 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                    if (hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd == "06" && hRespNotice.NoticeInfos[i].dtl_biz_cd == "NDA" && crsNm == "Y")                       //quasatia(신포괄정보관리평가)
                    {
                        ess_para_dtl_txt = "신포괄정보관리평가";
                        shw_para_dtl_txt = "신포괄정보관리평가 자료요청이 " + hRespNotice.NoticeInfos[i].count + "건 있습니다.\r\n";
                        chk = true;
                    }
                }
                else if(hRespNotice.NoticeInfos[i].ntfc_ty_sym == "02")
                {
                    // Backticks replace single quotes, as in GetNoticeList.
                    ess_para_dtl_txt = hRespNotice.NoticeInfos[i].ess_para_dtl_txt.Replace("'", "`");
                    shw_para_dtl_txt = hRespNotice.NoticeInfos[i].shw_para_dtl_txt.Replace("'", "`");
                    chk = true;
                }
                // Rows that match no enabled rule are skipped, so their numbers never raise the
                // stored maximum.
                if (chk)
                {
                    // Unlike GetNoticeList, this insert also stores DTL_BIZ_CD and the row's own
                    // YKIHO.
                    insSql.AppendLine("INSERT INTO TBIEF101(REQ_DATA_NO, FOM_REF_BIZ_TP_CD, DTL_BIZ_CD, INSUP_TP_CD, COUNT, NTFC_TY_SYM, ESS_PARA_DTL_TXT"
                                                    + ", SHW_PARA_DTL_TXT, CRD_DT, SERVER_TYPE, YKIHO) VALUES(@REQ_DATA_NO, @FOM_REF_BIZ_TP_CD, @DTL_BIZ_CD, @INSUP_TP_CD, @COUNT, @NTFC_TY_SYM, @ESS_PARA_DTL_TXT"
                                                    + ", @SHW_PARA_DTL_TXT, @CRD_DT, @SERVER_TYPE, @YKIHO)");

                    // One connection and transaction per row, as in GetNoticeList.
                    using (SQLiteConnection conn = new SQLiteConnection(strConn))
                    {
                        string sql = insSql.ToString();

                        conn.Open();
                        SQLiteTransaction trans = conn.BeginTransaction();
                        SQLiteCommand insCmd = new SQLiteCommand(sql, conn);
                        insCmd.Connection = conn;
                        insCmd.Transaction = trans;
                        insCmd.Parameters.AddWithValue("@REQ_DATA_NO", hRespNotice.NoticeInfos[i].req_data_no);
                        insCmd.Parameters.AddWithValue("@FOM_REF_BIZ_TP_CD", hRespNotice.NoticeInfos[i].fom_ref_biz_tp_cd);
                        insCmd.Parameters.AddWithValue("@DTL_BIZ_CD", hRespNotice.NoticeInfos[i].dtl_biz_cd);
                        insCmd.Parameters.AddWithValue("@INSUP_TP_CD", hRespNotice.NoticeInfos[i].insup_tp_cd);
                        insCmd.Parameters.AddWithValue("@COUNT", hRespNotice.NoticeInfos[i].count);
                        insCmd.Parameters.AddWithValue("@NTFC_TY_SYM", hRespNotice.NoticeInfos[i].ntfc_ty_sym);
                        insCmd.Parameters.AddWithValue("@ESS_PARA_DTL_TXT", ess_para_dtl_txt);
                        insCmd.Parameters.AddWithValue("@SHW_PARA_DTL_TXT", shw_para_dtl_txt);
                        insCmd.Parameters.AddWithValue("@CRD_DT", hRespNotice.NoticeInfos[i].crd_dt.Substring(0, 10));
                        // A missing Server.Type is stored as an empty string, matching the empty
                        // parameter the popup query binds.
                        insCmd.Parameters.AddWithValue("@SERVER_TYPE", type ?? string.Empty);
                        // The institution comes from the response row, not from the config.
                        insCmd.Parameters.AddWithValue("@YKIHO", hRespNotice.NoticeInfos[i].ykiho);

                        try
                        {
                            insCmd.CommandText = sql;
                            insCmd.ExecuteNonQuery();
                            trans.Commit();
                            insSql.Clear();

                        }
                        catch (System.Data.SQLite.SQLiteException se)
                        {
                            // On a database error the rest of the batch is skipped after the
                            // message is shown.
                            trans.Rollback();

                            MessageBox.Show(new Form() { TopMost = true }, se.Message);
                            return;
                        }
                    } //using
                }
            }

            return;
        }

        /// <summary>
        /// 고객통합 : 응답번호 조회
        /// </summary>  
        /// <returns></returns>
        private string getreqdatano(string ntfcTySym,string servertype, string ykiho)
        {
            // Returns the highest stored REQ_DATA_NO for the given types, server and institution,
            // or "0".
            string strReqDataNo = "0";
            // The caller's text is wrapped in quotes and placed straight into the IN list.
            string sqlNotice = "'" + ntfcTySym + "'";

            DataTable selTable = new DataTable();

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                SQLiteCommand selCmd = new SQLiteCommand();
                selCmd.CommandType = CommandType.Text;

                conn.Open();

                // MAX over a TEXT column compares text, so "9" beats "10". IFNULL lets rows
                // without YKIHO count for every institution.
                string selectSql = @"SELECT MAX(req_data_no) req_data_no "
                                      + " FROM TBIEF101 WHERE NTFC_TY_SYM IN (" + sqlNotice + ")"
                                      + "   AND server_type = @servertype"
                                      + " AND IFNULL(YKIHO, @ykiho) = @ykiho";

                selCmd.CommandText = selectSql;
                selCmd.Connection = conn;
                selCmd.Parameters.AddWithValue("@servertype", servertype ?? string.Empty);
                selCmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);

                using (SQLiteDataAdapter provider = new SQLiteDataAdapter(selCmd))
                {
                    provider.Fill(selTable);
                    // An aggregate with no GROUP BY always returns one row. On an empty table its
                    // value is NULL, which becomes "", so "0" is kept.
                    if (selTable.Rows[0]["req_data_no"].ToString() != "")
                    {
                        strReqDataNo = selTable.Rows[0]["req_data_no"].ToString();
                    }
                }

                return strReqDataNo;
            }
        }

        /// <summary>
        /// 고객통합 : 로그 마지막 번호 조회
        /// </summary>  
        /// <returns></returns>
        private string getlogmaxID()
        {
            // Returns the highest id in the Log table, or "0" when the table is empty.
            string maxid = "0";

            DataTable selTable = new DataTable();

            using (SQLiteConnection conn = new SQLiteConnection(strConn))
            {
                SQLiteCommand selCmd = new SQLiteCommand();
                selCmd.CommandType = CommandType.Text;

                conn.Open();

                // Reads the whole table with no filter.
                string selectSql = @"select MAX(id) maxid " 
                                                +"  from Log";

                selCmd.CommandText = selectSql;
                selCmd.Connection = conn;

                using (SQLiteDataAdapter provider = new SQLiteDataAdapter(selCmd))
                {
                    provider.Fill(selTable);
                    // As in getreqdatano, an empty table gives one NULL row, which keeps the
                    // default.
                    if (selTable.Rows[0]["maxid"].ToString() != "")
                    {
                        maxid = selTable.Rows[0]["maxid"].ToString();
                    }
                }

                return maxid;
            }
        }

        /// <summary>
        /// 알림메시지 테이블 생성
        /// </summary>
        /// <returns></returns>
        private void createtable_TBIEF101()
        {
            // A local copy of the data-folder path that shadows the static field of the same name.
            string res_directory = System.IO.Path.Combine(Application.StartupPath, "data");

            // Opens the same fhira.db as strConn.
            SQLiteConnection sqliteCon = new SQLiteConnection("Data Source=" + res_directory + "\\fhira.db");
            sqliteCon.Open();
            // Checks sqlite_master for a table with this name.
            SQLiteCommand scmd = new SQLiteCommand(@"select count(*) cnt from sqlite_master Where Name = 'TBIEF101'", sqliteCon);
            if (Convert.ToInt32(scmd.ExecuteScalar()) <= 0)
            {
                // A new table gets every current column, and READ_CHECK defaults to 'N' so inserts
                // that leave it out are stored as unread.
                scmd.CommandText = @"CREATE TABLE TBIEF101 (REQ_DATA_NO TEXT, FOM_REF_BIZ_TP_CD TEXT, DTL_BIZ_CD TEXT, INSUP_TP_CD TEXT"
                                                                            + ",COUNT TEXT, NTFC_TY_SYM TEXT, ESS_PARA_DTL_TXT TEXT"
                                                                            + ",SHW_PARA_DTL_TXT TEXT, CRD_DT TEXT, READ_CHECK TEXT DEFAULT 'N', SERVER_TYPE TEXT"
                                                                            + ",YKIHO TEXT"
                                                                            + ")";
                scmd.ExecuteNonQuery();
                // A newly created table already has every column, so the migration checks below
                // are skipped.
                return;
            }
            // Each check looks for the column name inside the stored CREATE statement and adds the
            // column when it is absent, so older tables pick up the newer columns one by one.
            scmd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%READ_CHECK%'", sqliteCon);
            if (Convert.ToInt32(scmd.ExecuteScalar()) == 0)
            {
                scmd.CommandText = @"ALTER TABLE TBIEF101 ADD COLUMN READ_CHECK TEXT DEFAULT 'N' ";
                scmd.ExecuteNonQuery();
            }
            scmd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%CRD_DT%'", sqliteCon);
            if (Convert.ToInt32(scmd.ExecuteScalar()) == 0)
            {
                scmd.CommandText = @"ALTER TABLE TBIEF101 ADD COLUMN CRD_DT TEXT";
                scmd.ExecuteNonQuery();
            }
            scmd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%SERVER_TYPE%'", sqliteCon);
            if (Convert.ToInt32(scmd.ExecuteScalar()) == 0)
            {
                scmd.CommandText = @"ALTER TABLE TBIEF101 ADD COLUMN SERVER_TYPE TEXT";
                scmd.ExecuteNonQuery();
            }
            scmd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%YKIHO%'", sqliteCon);
            if (Convert.ToInt32(scmd.ExecuteScalar()) == 0)
            {
                scmd.CommandText = @"ALTER TABLE TBIEF101 ADD COLUMN YKIHO TEXT";
                scmd.ExecuteNonQuery();
            }
            
            scmd = new SQLiteCommand(@"SELECT count(*) FROM SQLITE_MASTER WHERE NAME = 'TBIEF101' and sql like '%DTL_BIZ_CD%'", sqliteCon);
            if (Convert.ToInt32(scmd.ExecuteScalar()) == 0)
            {
                scmd.CommandText = @"ALTER TABLE TBIEF101 ADD COLUMN DTL_BIZ_CD TEXT";
                scmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// When Ykiho is set but does not decrypt, the code and all twelve document-type flags are
        /// reset and the user is told to configure them again.
        /// </summary>
        private void CheckEncryptedYkiho()
        {
            string ykiho = ConfigurationManager.AppSettings["Ykiho"];

            // An empty decryption result is treated as a sign that the stored value was never
            // encrypted.
            if (!string.IsNullOrEmpty(ykiho) && string.IsNullOrEmpty(EncryptionUtil.DecryptStringFromBytes(ykiho)))
            {
                SetValueBySectionNameAndKey("appSettings", "Ykiho", string.Empty);
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeAll", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSq1Rvd", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSq1RvdTA", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSupplement", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeDissent", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeSupplementTA", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeDissentTA", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeAssessment", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeMedicalfee", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeDiReqSdbk", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeNdrgKnd3", "N");
                SetValueBySectionNameAndKey("appSettings", "Doc.TypeNdrgAsm", "N");

                // Shown after the reset so that the user knows why the settings are gone.
                MessageBox.Show(new Form() { TopMost = true }, "요양기관기호 정보가 암호화되어 있지 않아 사용자 설정을 초기화합니다.\r\n필요한 경우, Agent 환경설정에서 다시 셋팅해 주시기 바랍니다.",
                                        "ELMETRO e-Form Agent",
                                        MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Returns false when the DLL is newer than its type library, or when the library is
        /// missing or empty.
        /// </summary>
        private bool tlbCheck(string Filenm)
        {
            string binPath = currentPath + "\\" + Filenm + ".dll";
            string tlbPath = currentPath + "\\" + Filenm + ".tlb";

            FileInfo binFile = new FileInfo(binPath);
            FileInfo tlbFile = new FileInfo(tlbPath);

            bool res = true;

            // A missing file reports a fixed early timestamp, so a missing .tlb usually makes the
            // first test true and the check short-circuits. Length is evaluated only when the .tlb
            // exists, where it cannot throw.
            if (binFile.LastWriteTime > tlbFile.LastWriteTime || !tlbFile.Exists || tlbFile.Length == 0)
            {
                res = false;
            }

            return res;
        }

        // SystemTray Dynamic Menu
        private void DynamicMenu_Click(object sender, EventArgs e)
        {
            // The Tag holds the URL that CreateMenu stored, "" when the server sent none.
            String url = ((ToolStripItem)sender).Tag.ToString();
            String namevalue = ((ToolStripItem)sender).Text.ToString();
            String menuid = ((ToolStripMenuItem)sender).Name.ToString();
            string tooltiptext = ((ToolStripMenuItem)sender).ToolTipText.ToString();
            // Still the encrypted config value; it is decrypted only for comparisons and the
            // window title.
            string ykiho = ConfigurationManager.AppSettings["Ykiho"];
            String LinkYn = "N";
            string serverType = string.Empty;

            string serverTypeView = ConfigurationManager.AppSettings["Server.Type"];

            // Server menu items are refused in broker mode.
            if (serverTypeView.Equals("Brk"))
            {
                MessageBox.Show(new Form() { TopMost = true }, "현재 설정된 전송서버(브로커)에서는 사용할 수 없는 기능입니다.","ELMETRO e-Form Agent");
                return;
            }

            // An item without a URL does nothing.
            if (url == "")
            {
                return;
            }

            // A placeholder URL shows a notice instead of opening a page.
            if (url == "about:blank")
            {
                MessageBox.Show(new Form() { TopMost = true }, "현재 설정된 서버에서는 조회할 수 없는 페이지입니다.","ELMETRO e-Form Agent");
                return;
            }

            // Broker mode has already returned, and any other unmatched type leaves the label
            // empty.
            switch (serverTypeView)
            {
                case "Ope":
                    serverType = "운영";
                    break;
                case "Dev":
                    serverType = "검증";
                    break;
                case "Tst":
                    serverType = "개발";
                    break;
            }

            //서버에서 업무 메뉴 받아오기
            JsonResponse jsonobj = JsonConvert.DeserializeObject<JsonResponse>(Common.DynamicMenu);

            // Finds this item's link flag in the cached menu JSON; if several entries share the
            // id, the last one wins.
            if (jsonobj.Data != null)
            {
                for (int i = 0; i < jsonobj.LenOfData(); i++)
                {
                    MasterDataJson r = jsonobj.Data[i];

                    // Matched on menuId, which CreateMenu stored in the item's Name.
                    if (menuid == r.menuId) //업무 id 받아오기
                    {
                        LinkYn = r.mnuLnkyn; //링크호출여부 받아오기
                    }
                }
            }

            // Linked items need single sign-on before the page opens; other items open straight
            // away.
            if (LinkYn == "Y")  //링크호출의 경우 SSO 실행해야함
            {

                // Sign-on can be switched off in the config, and then linked items are refused.
                if (ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "Y")
                {
                    MessageBox.Show(new Form() { TopMost = true }, "에이전트 설정(SSO 사용안함)에 따라 해당 서비스는 이용하실 수 없습니다.", "ELMETRO e-Form Agent",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // An institution code is needed to check or obtain a token.
                if (ykiho != "")
                {
                    // A capacity of 2000 is the buffer the native call writes into.
                    StringBuilder result = new StringBuilder(2000);

                    // The return code is ignored; only the text written into result is checked.
                    fnGetToken(result);

                    string searchToken = result.ToString();
                    // Locates the marker that comes before the institution code inside the token
                    // text.
                    int intPos = searchToken.IndexOf("ElmetroOrganNo");

                    if (intPos != -1)
                    {
                        // The marker is 14 characters long, so this takes the 8 characters right
                        // after it, for example "12345678" from a marker followed by 12345678. The
                        // token must hold at least 8 characters after the marker.
                        searchToken = searchToken.Substring(intPos, 22).Substring(14, 8);

                        // A different code means the token belongs to another institution.
                        if (EncryptionUtil.DecryptStringFromBytes(ykiho) != searchToken)
                        {
                            if (MessageBox.Show(new Form() { TopMost = true }, "다른 요양기관으로 SSO 로그인 되어 있습니다. 현재 서비스를 요청한 기관("+ EncryptionUtil.DecryptStringFromBytes(ykiho) + ")으로 갱신 하시겠습니까?", "ELMETRO e-Form Agent SSO 갱신", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                fnLogOut();
                                result.Clear();
                                fnGetToken(result);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        //다른 경로로 로그인후 토큰을 받은경우 체크
                        fnLogOut();
                        // Without the marker, the token is discarded and fetched again.
                        result.Clear();
                        fnGetToken(result);
                    }


                    // An empty result, or one that is exactly 6 characters long, is treated as
                    // having no usable token, and DocService.userToken is tried instead.
                    if (result.Length == 0 || result.Length == 6) //토큰이 없는 경우 or 이른 시간에 재시도 하여 토큰을 받지 못해 발생하는 SSO오류
                    {
                        DocService ds = new DocService();

                        // Stops with an error message on failure; a cancel by the user ends the
                        // method without one.
                        if (!ds.userToken(EncryptionUtil.DecryptStringFromBytes(ykiho)))
                        {
                            // A cancel gives no message.
                            if (!ds.TokenErrorResponse.ErrorCode.Equals("Cancel_Error"))
                            {
                                MessageBox.Show(new Form() { TopMost = true }, ds.TokenErrorResponse.ErrorMessage, "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(new Form() { TopMost = true }, "로그인이 필요한 서비스 입니다.\n[환경설정]에서 요양기관기호 설정 후 다시 시도하시기 바랍니다.", "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }

            // The window title shows the heading or tooltip text, the item name and id, the
            // decrypted institution code and the server label.
            String title = tooltiptext + " - " + namevalue + " (" + menuid + ") - 현재기관기호(" + EncryptionUtil.DecryptStringFromBytes(ykiho) + ") - " + serverType;
            // Opened non-modally, so several pages can be open at the same time.
            AgentWebBrowser agentWebBrowser = new AgentWebBrowser(url, namevalue, menuid);
            agentWebBrowser.Text = title;
            // Show returns at once on the tray's UI thread.
            agentWebBrowser.Show();
        }

        private void ni_DoubleClick(object Sender, EventArgs e)
        {
            // A double-click reuses an open main form on tab 1, the settings tab in
            // SetMainFormTab's mapping.
            foreach (Form showForm in Application.OpenForms)
            {
                if (showForm.Name == "MainForm")
                {
                    (showForm as MainForm).ActivateMainForm(1);
                    return;
                }
            }

            // A new main form is shown non-modally and then switched to tab 1.
            MainForm mainForm = new MainForm(sys);
            mainForm.Show();
            mainForm.ActivateMainForm(1);
        }

        private void checkRegistry()
        {
            try
            {
                // Each CreateSubKey opens the subkey or creates it under the current user hive, so
                // the chain works even when the path does not exist yet.
                using (RegistryKey baseKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE")
                                          .CreateSubKey(@"Microsoft")
                                          .CreateSubKey(@"Internet Explorer")
                                          .CreateSubKey(@"Main")
                                          .CreateSubKey(@"FeatureControl")
                                          .CreateSubKey(@"FEATURE_BROWSER_EMULATION"))
                {
                    // The WebBrowser emulation value for this agent's executable is written only
                    // when absent, so a value already set there is kept.
                    if (baseKey != null && baseKey.GetValue("belrinex.exe") == null)
                    {
                        baseKey.SetValue("belrinex.exe", 11001, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception e)
            {
                // A registry failure is logged and startup goes on.
                _logUtil.SaveErrorLog(e.Message + "\n" + e.StackTrace, logger, "ERROR");
            }
        }

        /// <summary>
        /// Runs when the OS session is ending.
        /// </summary>
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            // 'OS shutdown'하는 경우
            if (e.Reason == SessionEndReasons.SystemShutdown &&
                PublicTokenService._TokenLoginStatus)
            {
                // Only a system shutdown while logged in triggers the logout; an ordinary logoff
                // does not.
                fnLogOut();
            }
        }
    }
}
