/*
 * Builds the agent's startup settings from two XML files. One is the running program's own app
 * config, which is read through ConfigurationManager and edited in place. The other is a separate
 * local config file kept under a fixed temp directory. The constructor first loads component
 * version strings and adds missing app-config keys. It then makes sure the local file exists and
 * holds four service URLs, picks a free TCP port, writes that port into all four URLs and hands
 * them to a new ServiceManager. Every file access goes through the XPath get and set helpers at
 * the end, and each call loads, edits and saves the whole file; static helpers use a named mutex
 * to keep a second copy from running.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Configuration;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Api.Util;
using System.Net.NetworkInformation;
using System.Net;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.Serialization;

namespace Elmetro.Di.Agent.Control
{
    /// <summary>
    /// Fixes the type's GUID, so it stays the same across builds instead of being generated.
    /// </summary>
    [Guid("4F48C3DE-5665-40E1-9168-FCDC35EC3D3C")]
    public class Common
    {
        /// <summary>
        /// Directory that holds the local config file. CheckLocalAgentConfig and every local get
        /// and set helper build the same path from this one field, so changing it moves all of them
        /// together. CheckLocalAgentConfig creates the directory when it is absent.
        /// </summary>
        private string _tempdir = @"C:\Temp\ELMETRO";
        /// <summary>
        /// Created without running any LogUtil constructor. It is shared by all instances and the
        /// static mutex helpers, and every log line in this class goes through it.
        /// </summary>
        static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Source name passed with every log entry written by this class.
        /// </summary>
        static readonly string logger = "Agent SystemTray";
        /// <summary>
        /// Process id, read once per process. It is put in front of the mutex log lines so that
        /// entries from competing copies can be told apart.
        /// </summary>
        private static string _pid = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
        
        public static string DynamicMenu;

        #region Fields

        /// <summary>
        /// Backing field for ServiceManager. The constructor fills it, but only while it is still
        /// null.
        /// </summary>
        private ServiceManager serviceManager;
        private SystemProperties properties;
        private string agentVersion;
        private string comVersion;
        private string apiVersion;
        private string efComVersion;
        private string tokenVersion;
        private string agentUpdateVersion;
        private string chunaComVersion;
        private string stdVldElmetroVersion;
        private string viewVersion;
        private string wsVersion;
        private string etcVersion;
        private string fuVersion;
        private string msVersion;
        private string dyVersion;

        /// <summary>
        /// One mutex per process, shared by all instances. GetGlobalMutex replaces it on each call,
        /// and ReleaseGlobalMutex releases it only while globalMutexCreated says this process holds
        /// it.
        /// </summary>
        private static System.Threading.Mutex globalMutex = null;
        private static bool globalMutexCreated = false;

        /// <summary>
        /// Upper bound of the free-port search, not included. The search starts at 3333, so ports
        /// 3333 to 9999 are tried in order.
        /// </summary>
        int MAX_PORT_NUM = 10000;

        /// <summary>
        /// Raw service URLs. CheckLocalAgentConfig reads them from the local config, and the
        /// constructor rewrites their port digits and writes them back.
        /// </summary>
        string confServiceUrl;
        string confDocServiceUrl;
        string confChunaServiceUrl;
        string confDynamicServiceUrl;
        /// <summary>
        /// Starts false; only the BrokerUse setter changes it.
        /// </summary>
        bool brokerUse = false;
        #endregion

        #region Construct

        /// <summary>
        /// Runs in a fixed order. App-config seeding comes first, then loading the local config,
        /// which fills the conf*Url fields, then port selection, which depends on those fields.
        /// </summary>
        public Common()
        {
            LoadSystemProperties();

            CheckLocalAgentConfig();
            
            // On a new instance the field starts null and nothing before this check sets it, so
            // this block runs on every construction.
            if (ServiceManager == null)
            {
                ServiceManager = new ServiceManager();

                // Takes the first run of 4 or 5 digits as the port. For a URL whose port is 3333
                // the match is "3333"; a URL with no such run gives an empty match.
                Regex rg = new Regex(@"[0-9]{4,5}");
                // The ?? string.Empty turns a null URL, left null when CheckLocalAgentConfig
                // failed before reading it, into an empty match. int.TryParse then fails and a
                // free port is searched for.
                string portNum = rg.Match(confServiceUrl ?? string.Empty).Value;
                // Searches only when the URL has no port that parses or when that port is already
                // in use. A configured port that is free is kept as it is.
                if(!int.TryParse(portNum, out int port) || !IsTcpPortAvailable(port))
                {
                    // Example: if 3333 and 3334 are busy and 3335 is free, portNum becomes "3335".
                    // If no port in the range is free, portNum keeps the value matched from the
                    // URL.
                    for (int i = 3333; i < MAX_PORT_NUM; i++)
                    {
                        if (IsTcpPortAvailable(i))
                        {
                            portNum = i.ToString();
                            // Logged only when a new port had to be picked.
                            _logUtil.SaveErrorLog("API 서비스 기동 포트 : " + portNum, logger, "DEBUG");
                            break;
                        }
                    }
                }

                try
                {
                    // Replace puts the chosen port in place of every run of 4 or 5 digits in the
                    // URL. A null URL makes Replace throw, which lands in the catch.
                    confServiceUrl = rg.Replace(confServiceUrl, portNum);
                    ServiceManager.ServiceUrl = confServiceUrl;
                    // Writes the final URL back to the local config, so the next start reads the
                    // same port first and keeps it if it is still free.
                    SetValueByLocalAgentConfig("appSettings", "Service.Url", confServiceUrl);
                }
                catch
                {
                    // Fallback to a fixed local address on port 3333. The local config is not
                    // updated on this path.
                    ServiceManager.ServiceUrl = "http://localhost:3333/rm";
                }

                try
                {
                    // The Doc, Chuna and Dynamic URLs take the same port as the service URL, even
                    // if their own stored port was different, so all four end up on one port.
                    confDocServiceUrl = rg.Replace(confDocServiceUrl, portNum);
                    ServiceManager.DocServiceUrl = confDocServiceUrl;
                    SetValueByLocalAgentConfig("appSettings", "DocServer.Url", confDocServiceUrl);
                }
                catch
                {
                    ServiceManager.DocServiceUrl = "http://localhost:3333/emrmgr";
                }

                try
                {
                    confChunaServiceUrl = rg.Replace(confChunaServiceUrl, portNum);
                    ServiceManager.ChunaServiceUrl = confChunaServiceUrl;
                    SetValueByLocalAgentConfig("appSettings", "ChunaServer.Url", confChunaServiceUrl);
                }
                catch
                {
                    ServiceManager.ChunaServiceUrl = "http://localhost:3333/rtsmgr";
                }

                try
                {
                    confDynamicServiceUrl = rg.Replace(confDynamicServiceUrl, portNum);
                    ServiceManager.DynamicServiceUrl = confDynamicServiceUrl;
                    SetValueByLocalAgentConfig("appSettings", "DynamicServer.Url", confDynamicServiceUrl);
                }
                catch
                {
                    ServiceManager.DynamicServiceUrl = "http://localhost:3333/dymgr";
                }

                try
                {
                    // Copies DevMsgBox.Yn from the app config into the local config. When the app
                    // config value is missing or empty, "Y" is written instead, and any failure
                    // here is ignored.
                    string ynDevMsgBox = ConfigurationManager.AppSettings["DevMsgBox.Yn"];
                    if (String.IsNullOrEmpty(ynDevMsgBox))
                    {
                        SetValueByLocalAgentConfig("appSettings", "DevMsgBox.Yn", "Y");
                    }
                    else
                    {
                        SetValueByLocalAgentConfig("appSettings", "DevMsgBox.Yn", ynDevMsgBox);
                    }
                }
                catch
                {
                }
            }
            
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set once by the constructor; other code can replace it through the setter.
        /// </summary>
        public ServiceManager ServiceManager
        {
            get
            {
                return serviceManager;
            }
            set
            {
                serviceManager = value;
            }
        }

        public SystemProperties Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
            }
        }

        /// <summary>
        /// This and the other version properties through DyVersion are plain wrappers. Once
        /// construction succeeds, LoadSystemProperties has left every one of them non-null, and a
        /// value is empty when the app config lacks its key.
        /// </summary>
        public string AgentVersion
        {
            get
            {
                return agentVersion;
            }
            set
            {
                agentVersion = value;
            }
        }

        public string AgentUpdateVersion
        {
            get
            {
                return agentUpdateVersion;
            }
            set
            {
                agentUpdateVersion = value;
            }
        }

        public string ComVersion
        {
            get
            {
                return comVersion;
            }
            set
            {
                comVersion = value;
            }
        }

        public string ApiVersion
        {
            get
            {
                return apiVersion;
            }
            set
            {
                apiVersion = value;
            }
        }

        public string EfComVersion
        {
            get
            {
                return efComVersion;
            }
            set
            {
                efComVersion = value;
            }
        }

        public string TokenVersion
        {
            get
            {
                return tokenVersion;
            }
            set
            {
                tokenVersion = value;
            }
        }

        public string ChunaComVersion
        {
            get
            {
                return chunaComVersion;
            }
            set
            {
                chunaComVersion = value;
            }
        }

        public string StdVldElmetroVersion
        {
            get
            {
                return stdVldElmetroVersion;
            }
            set
            {
                stdVldElmetroVersion = value;
            }
        }

        public string ViewVersion
        {
            get
            {
                return viewVersion;
            }
            set {
                viewVersion = value;
            }
        }

        public string WebSocketVersion
        {
            get
            {
                return wsVersion;
            }
            set
            {
                wsVersion = value;
            }
        }

        public string EtcVersion
        {
            get
            {
                return etcVersion;
            }
            set
            {
                etcVersion = value;
            }
        }

        public string FuVersion
        {
            get
            {
                return fuVersion;
            }
            set
            {
                fuVersion = value;
            }
        }

        public string MsVersion
        {
            get
            {
                return msVersion;
            }
            set
            {
                msVersion = value;
            }
        }

        public string DyVersion
        {
            get
            {
                return dyVersion;
            }
            set
            {
                dyVersion = value;
            }
        }

        public bool BrokerUse
        {
            get
            {
                return brokerUse;
            }
            set
            {
                brokerUse = value;
            }
        }

        #endregion

        #region Method
        
        /// <summary>
        /// 프로그램 설정 정보를 조회한다.
        /// </summary>
        private void LoadSystemProperties()
        {
            // 현재 버전
            GetCurrentPath();
            // Each version block has the same shape. It reads the key from the app config. When
            // the key is absent, it stores an empty string in the property and adds an empty entry
            // so the key exists next time. When the read or write throws, it logs and tries the
            // empty write again. An exception from that second write is not caught here and
            // escapes the constructor.
            try
            {
                // AppSettings returns null for a missing key, and Convert.ToString with a string
                // argument passes null through unchanged, so the null test below detects a missing
                // key. A key that is present with an empty value is kept as empty and not
                // rewritten.
                AgentVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Di.Agent"]);
                if (AgentVersion == null)
                {
                    AgentVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Agent", "");
                }
            }
            catch
            {
                AgentVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(AgentVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Agent", "");
            }

            try
            {
                ApiVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Di.Api"]);
                if (ApiVersion == null)
                {
                    ApiVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Api", "");
                }
            }
            catch
            {
                ApiVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ApiVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Api", "");
            }

            try
            {
                EfComVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.Eform"]);
                if (EfComVersion == null)
                {
                    EfComVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Eform", "");
                }
            }
            catch
            {
                EfComVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(EfComVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Eform", "");
            }

            try
            {
                TokenVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Token"]);
                if (TokenVersion == null)
                {
                    TokenVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Token", "");
                }
            }
            catch
            {
                TokenVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(TokenVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Token", "");
            }

            try
            {
                ComVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Di.Com"]);
                if (ComVersion == null)
                {
                    ComVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Com", "");
                }
            }
            catch
            {
                ComVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ComVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.Com", "");
            }

            try
            {
                AgentUpdateVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.Agent.Update"]);
                if (AgentUpdateVersion == null)
                {
                    AgentUpdateVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", "");
                }
            }
            catch
            {
                AgentUpdateVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(AgentUpdateVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Agent.Update", "");
            }

            try
            {
                ChunaComVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.Chuna"]);
                if (ChunaComVersion == null)
                {
                    ChunaComVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Chuna", "");
                }
            }
            catch
            {
                ChunaComVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ChunaComVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Chuna", "");
            }

            try
            {
                StdVldElmetroVersion = Convert.ToString(ConfigurationManager.AppSettings["Std_Vld_Elmetro"]);
                if (StdVldElmetroVersion == null)
                {
                    StdVldElmetroVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Std_Vld_Elmetro", "");
                }
            }
            catch
            {
                StdVldElmetroVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(StdVldElmetroVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Std_Vld_Elmetro", "");
            }

            try
            {
                ViewVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.View"]);
                if (ViewVersion == null)
                {
                    ViewVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.View", "");
                }
            }
            catch
            {
                ViewVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ViewVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.View", "");
            }

            try
            {
                WebSocketVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.WebSocket"]);
                if (WebSocketVersion == null)
                {
                    WebSocketVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.WebSocket", "");
                }
            }
            catch
            {
                WebSocketVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(WebSocketVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.WebSocket", "");
            }

            try
            {
                EtcVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.Etc"]);
                if (EtcVersion == null)
                {
                    EtcVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Etc", "");
                }
            }
            catch
            {
                EtcVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(EtcVersion)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Etc", "");
            }

            try
            {
                FuVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Di.FileUpload"]);
                if (FuVersion == null)
                {
                    FuVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.FileUpload", "");
                }
            }
            catch
            {
                FuVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ElmetroDiFileUpload)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Di.FileUpload", "");
            }

            try
            {
                MsVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Ef.Msc"]);
                if (MsVersion == null)
                {
                    MsVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Msc", "");
                }
            }
            catch
            {
                MsVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ElmetroEfMsc)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Ef.Msc", "");
            }

            try
            {
                DyVersion = Convert.ToString(ConfigurationManager.AppSettings["Elmetro.Dynamic"]);
                if (DyVersion == null)
                {
                    DyVersion = "";
                    SetValueBySectionNameAndKey("appSettings", "Elmetro.Dynamic", "");
                }
            }
            catch
            {
                DyVersion = "";
                _logUtil.SaveErrorLog("현재 업데이트 대상 파일의 버전정보(ElmetroDynamic)를 읽어오는데 실패했습니다.", logger, "ERROR");
                SetValueBySectionNameAndKey("appSettings", "Elmetro.Dynamic", "");
            }

            try
            {
                // From here on the keys are settings rather than versions. Each one is written
                // with its default only when it is missing; an existing value, even an empty one,
                // is left alone.
                if (Convert.ToString(ConfigurationManager.AppSettings["SsoNoUse.Yn"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "SsoNoUse.Yn", "N");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "SsoNoUse.Yn", "N");
            }

            try
            {
                // Besides filling in a missing value, this rewrites the key when it still holds
                // one particular older address. The replacement address keeps the same port, and
                // any other value is left unchanged.
                if (Convert.ToString(ConfigurationManager.AppSettings["OpenView.Ope.Url"]) == null || Convert.ToString(ConfigurationManager.AppSettings["OpenView.Ope.Url"]).Equals("https://legacy.service.example:9100"))
                {
                    SetValueBySectionNameAndKey("appSettings", "OpenView.Ope.Url", "https://forms.service.example:9100");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "OpenView.Ope.Url", "https://forms.service.example:9100");
            }

            try
            {
                // Same rule for the Dev key, with its own pair of old and new addresses.
                if (Convert.ToString(ConfigurationManager.AppSettings["OpenView.Dev.Url"]) == null || Convert.ToString(ConfigurationManager.AppSettings["OpenView.Dev.Url"]).Equals("https://legacy.service.example:9101"))
                {
                    SetValueBySectionNameAndKey("appSettings", "OpenView.Dev.Url", "https://forms.service.example:9101");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "OpenView.Dev.Url", "https://forms.service.example:9101");
            }

            try
            {
                // The Brk and Tst view URLs are seeded empty, unlike Ope and Dev, which get
                // concrete addresses above.
                if (Convert.ToString(ConfigurationManager.AppSettings["OpenView.Brk.Url"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "OpenView.Brk.Url", "");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "OpenView.Brk.Url", "");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["OpenView.Tst.Url"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "OpenView.Tst.Url", "");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "OpenView.Tst.Url", "");
            }

            try
            {
                // The Ope and Dev dynamic-server hosts and ports get concrete defaults when
                // missing. The Brk and Tst pairs below default to empty strings.
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Ope.IPAddress"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Ope.IPAddress", "forms.service.example");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Ope.IPAddress", "forms.service.example");
            }            

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Ope.Port"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Ope.Port", "443");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Ope.Port", "443");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Dev.IPAddress"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Dev.IPAddress", "forms.service.example");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Dev.IPAddress", "forms.service.example");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Dev.Port"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Dev.Port", "8443");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Dev.Port", "8443");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Brk.IPAddress"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.IPAddress", "");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.IPAddress", "");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Brk.Port"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.Port", "");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.Port", "");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Tst.IPAddress"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Tst.IPAddress", "");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Tst.IPAddress", "");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Tst.Port"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Tst.Port", "");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Tst.Port", "");
            }

            try
            {
                // Seeds the app config's DynamicServer.Url. The constructor uses the local
                // config's key of the same name, which CheckLocalAgentConfig seeds separately.
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Url"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Url", "http://localhost:3333/dymgr");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Url", "http://localhost:3333/dymgr");
            }

            try
            {
                // Rest and File get relative path defaults. The Brk pair below uses the same paths
                // with an extra proxy segment in front.
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Rest"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Rest", "rtsmgr/rest");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Rest", "rtsmgr/rest");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.File"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.File", "rtsmgr/file");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.File", "rtsmgr/file");
            }
            
            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Brk.Rest"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.Rest", "proxy/rtsmgr/rest");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.Rest", "proxy/rtsmgr/rest");
            }

            try
            {
                if (Convert.ToString(ConfigurationManager.AppSettings["DynamicServer.Brk.File"]) == null)
                {
                    SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.File", "proxy/rtsmgr/file");
                }
            }
            catch
            {
                SetValueBySectionNameAndKey("appSettings", "DynamicServer.Brk.File", "proxy/rtsmgr/file");
            }

            try
            {
                // Copies Server.Type from the app config into the local config on every start, so
                // the local file follows the app config. The local file must already exist for
                // this write; when it fails, only a log entry is written.
                SetValueByLocalAgentConfig("appSettings", "Server.Type", Convert.ToString(ConfigurationManager.AppSettings["Server.Type"]));
            }
            catch
            {
                _logUtil.SaveErrorLog("전송서버 설정 저장(BelriNex.config)에 실패했습니다.", logger, "ERROR");
            }
        }

        // 1.0.0.1 ==> 1.0.0.001
        private string GetAssemblyVersion(string assemblyVersion)
        {
            char delimiter = '.';
            string[] splitVersion = assemblyVersion.Split(delimiter);

            return splitVersion[0] + "." + splitVersion[1] + "." + splitVersion[2] + "." + splitVersion[3].PadLeft(3, '0');         
        }

        /// <summary>
        /// 현재폴더 가져오기
        /// </summary>
        /// <returns>현재폴더</returns>
        public static string GetCurrentPath()
        {
            // Directory of the executable that started the application, which may differ from the
            // process's working directory.
            return Application.StartupPath;
        }

        /// <summary>
        /// 프로그램을 전역 중복실행 방지한다.
        /// </summary>
        public static bool GetGlobalMutex(String mutexName)
        {
            // With initiallyOwned set to true, a newly created mutex is owned by the calling
            // thread at once. The Global prefix puts the name in the namespace shared by all
            // sessions, so copies started in other sessions collide too.
            globalMutex = new Mutex(true, "Global\\" + mutexName, out globalMutexCreated);
            _logUtil.SaveErrorLog("PID:" + _pid + " MUTEX 획득여부: " + globalMutexCreated, logger, "DEBUG");
            // When another process already holds the mutex, this waits up to 3 seconds for it to
            // be released, so a copy that is just closing does not block a new start. The flag
            // ends up true only if ownership was obtained.
            if (!globalMutexCreated)
            {
                globalMutexCreated = globalMutex.WaitOne(3000);
                _logUtil.SaveErrorLog("PID:" + _pid + " MUTEX 획득여부(WaitOne): " + globalMutexCreated, logger, "DEBUG");
            }
            return globalMutexCreated;
        }

        public static void ReleaseGlobalMutex()
        {
            // Releases only while the flag says this process owns the mutex. ReleaseMutex must run
            // on the thread that acquired it; called from another thread it throws, the empty
            // catch swallows the error and the flag stays true.
            if (globalMutexCreated)
            {
                try
                {
                    globalMutex.ReleaseMutex();
                    globalMutexCreated = false;
                    _logUtil.SaveErrorLog("PID:" + _pid + " MUTEX Released", logger, "DEBUG");
                }
                catch
                {
                    
                }
            }
        }

        /// <summary>
        /// App.Config에 값을 저장한다.
        /// </summary>
        /// <param name="sectionName">설정명</param>
        /// <param name="key">키</param>
        /// <param name="value">값</param>
        internal void SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            // Edits the running program's own config file, the one ConfigurationManager reads, by
            // loading it as raw XML.
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs that the file
            // might refer to.
            doc.XmlResolver = null;
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // The XPath picks the first add element whose key attribute matches, inside any
            // element named after the section. For example, section appSettings and key
            // SsoNoUse.Yn finds that key's add entry.
            XmlNode node = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (node != null)
            {
                node.Attributes["value"].Value = value;
            }
            else
            {
                XmlElement newElem = doc.CreateElement("add");

                newElem.SetAttribute("key", key);
                newElem.SetAttribute("value", value);

                // When the section element is absent, the new entry is dropped without notice, yet
                // the file is still saved below.
                XmlNode sectionNode = doc.SelectSingleNode("//" + sectionName);
                if (sectionNode != null)
                {
                    sectionNode.AppendChild(newElem);
                }
            }
            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Without this refresh, ConfigurationManager keeps serving its cached section, and
            // later AppSettings reads in this process would not see the new value.
            ConfigurationManager.RefreshSection(sectionName);
        }

        private void CheckLocalAgentConfig()
        {
            string confDir = _tempdir;
            // Same path that the local get and set helpers build from _tempdir.
            string confPath = string.Format(@"{0}\{1}", confDir, "BelriNex.config");

            if (!Directory.Exists(confDir))
            {
                Directory.CreateDirectory(confDir);
            }

            FileInfo fi = new FileInfo(confPath);

            try
            {
                // A missing or zero-length file is replaced by a skeleton with an empty
                // appSettings section. The set helper needs that section, because it only appends
                // entries under an existing section.
                if (!fi.Exists || fi.Length == 0)
                {
                    XmlDocument xd = new XmlDocument();
                    XmlNode cfgNode = xd.CreateElement("configuration");
                    xd.AppendChild(cfgNode);

                    XmlNode appsettings = xd.CreateElement("appSettings");
                    cfgNode.AppendChild(appsettings);

                    xd.Save(confPath);
                }

                // Each URL falls back to a built-in local address on port 3333 when its key is
                // missing or empty. That default is written back, so the file is complete next
                // time.
                confServiceUrl = GetValueByLocalAgentConfig("appSettings", "Service.Url");
                if (String.IsNullOrEmpty(confServiceUrl))
                {
                    confServiceUrl = "http://localhost:3333/rm";
                    SetValueByLocalAgentConfig("appSettings", "Service.Url", "http://localhost:3333/rm");
                }

                confDocServiceUrl = GetValueByLocalAgentConfig("appSettings", "DocServer.Url");
                if (String.IsNullOrEmpty(confDocServiceUrl))
                {
                    confDocServiceUrl = "http://localhost:3333/emrmgr";
                    SetValueByLocalAgentConfig("appSettings", "DocServer.Url", "http://localhost:3333/emrmgr");
                }

                confChunaServiceUrl = GetValueByLocalAgentConfig("appSettings", "ChunaServer.Url");
                if (String.IsNullOrEmpty(confChunaServiceUrl))
                {
                    confChunaServiceUrl = "http://localhost:3333/rtsmgr";
                    SetValueByLocalAgentConfig("appSettings", "ChunaServer.Url", "http://localhost:3333/rtsmgr");
                }

                confDynamicServiceUrl = GetValueByLocalAgentConfig("appSettings", "DynamicServer.Url");
                if (String.IsNullOrEmpty(confDynamicServiceUrl))
                {
                    confDynamicServiceUrl = "http://localhost:3333/dymgr";
                    SetValueByLocalAgentConfig("appSettings", "DynamicServer.Url", "http://localhost:3333/dymgr");
                }
            }
            catch (Exception ex)
            {
                _logUtil.SaveErrorLog("서버 기동정보(BelriNex.config)를 불러오는데 실패하였습니다.\n" + "자세한내용: " + ex.Message, logger, "ERROR");
                // Deleting the file makes the next start rebuild it from the skeleton. URL fields
                // not yet read stay null, and the constructor handles that by falling back to its
                // fixed URLs.
                fi.Delete();
            }
        }

        /// <summary>
        /// Same lookup, then update or append, as SetValueBySectionNameAndKey, but against the
        /// local file. No RefreshSection is needed because ConfigurationManager does not read this
        /// file. A missing file or invalid XML makes Load throw.
        /// </summary>
        internal void SetValueByLocalAgentConfig(string sectionName, string key, string value)
        {
            string confPath = string.Format(@"{0}\{1}", _tempdir, "BelriNex.config");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(confPath);
            XmlNode node = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (node != null)
            {
                node.Attributes["value"].Value = value;
            }
            else
            {
                XmlElement newElem = doc.CreateElement("add");

                newElem.SetAttribute("key", key);
                newElem.SetAttribute("value", value);

                XmlNode sectionNode = doc.SelectSingleNode("//" + sectionName);
                if (sectionNode != null)
                {
                    sectionNode.AppendChild(newElem);
                }
            }
            doc.Save(confPath);
        }

        /// <summary>
        /// Returns the key's value from the local file, or null when no matching entry exists. It
        /// reads the same file as GetValueByLocalAgentConfig and gives the same result.
        /// </summary>
        internal string GetValueByAgentConfig(string sectionName, string key)
        {
            string confPath = string.Format(@"{0}\{1}", _tempdir, "BelriNex.config");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(confPath);
            XmlNode node = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (node != null)
            {
                return node.Attributes["value"].Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A null result means the key is missing, and CheckLocalAgentConfig treats that the same
        /// as an empty value. A missing or unreadable file makes Load throw.
        /// </summary>
        internal string GetValueByLocalAgentConfig(string sectionName, string key)
        {
            string confPath = string.Format(@"{0}\{1}", _tempdir, "BelriNex.config");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(confPath);
            XmlNode node = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (node != null)
            {
                return node.Attributes["value"].Value;
            }
            else
            {
                return null;
            }
        }

        internal bool IsTcpPortAvailable(int tcpPort)
        {
            // A port counts as busy if any active TCP connection uses it as its local port or any
            // listener is bound to it, on any local address. The result is a snapshot, so the port
            // can be taken right after this returns, and UDP use is not checked.
            IPGlobalProperties ipgp = IPGlobalProperties.GetIPGlobalProperties();

            // Both lists are needed: connections cover established and closing sockets, and
            // listeners cover servers waiting for clients, and a port can appear in only one of
            // them.
            foreach (TcpConnectionInformation tc in ipgp.GetActiveTcpConnections())
            {
                if (tc.LocalEndPoint.Port == tcpPort)
                {
                    return false;
                }
            }
            foreach (IPEndPoint ep in ipgp.GetActiveTcpListeners())
            {
                if (ep.Port == tcpPort)
                {
                    return false;
                }
            }
            return true;
        }    
        #endregion

    }
}
