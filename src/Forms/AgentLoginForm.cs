/*
 * Drives the agent's certificate login window, which toggles between logging in and logging out
 * depending on the login button's current text. Init hooks the form to the static
 * PublicTokenService login/logout events, and OnFormClosed unhooks it, so the button text follows
 * token state changes raised anywhere. A Ykiho saved encrypted in appSettings fills the text box
 * at startup, and is written back through SetValueBySectionNameAndKey after a successful
 * DocService.userToken call. The text box shows a grey placeholder that focus changes add and
 * remove, and Enter in it acts like a click on the login button.
 */
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Api.Contract;
using Elmetro.Di.Api.Contract.Impl;
using Elmetro.Di.Api.Util;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Xml;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentLoginForm : CommonForm
    {

        #region 생성자 / Dll API

        /// <summary>
        /// Native Cdecl entry point; the logout branch calls it before fnLogOut.
        /// </summary>
        [DllImport("AxELMETRO_C_Module.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();

        [DllImport("KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnLogOut();

        private static LogUtil _logUtil = System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;


        /// <summary>
        /// This constructor skips Init, so no token events are subscribed and no placeholder or
        /// saved Ykiho is shown.
        /// </summary>
        public AgentLoginForm() : base()
        {
            InitializeComponent();
        }

        public AgentLoginForm(Common common) : base(common)
        {
            InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Form 초기화
        /// </summary>
        private void Init()
        {
            PublicTokenService.TokenLoginSuccess += Login_Success;
            PublicTokenService.TokenLogoutSuccess += Logout_Success;

            this.txtYkiho.ForeColor = System.Drawing.Color.DarkGray;
            this.txtYkiho.Text = ykihoPlaceholder;

            this.txtYkiho.GotFocus += new System.EventHandler(RemovePlaceholder);
            this.txtYkiho.LostFocus += new System.EventHandler(SetPlaceholder);

            // When a token is already logged in, the button gets the logout text so the first
            // click takes the logout branch.
            if (PublicTokenService._TokenLoginStatus == true)
            {
                this.btnLogin.Text = "인증서로그아웃";
            }

            // An empty string means no saved value; otherwise the decrypted value replaces the
            // placeholder, in black.
            String lastYkiho = this.GetValueBySectionNameAndKey("appSettings", "Ykiho");
            if (!lastYkiho.Equals(""))
            {
                this.txtYkiho.ForeColor = System.Drawing.Color.Black;
                this.txtYkiho.Text = EncryptionUtil.DecryptStringFromBytes(lastYkiho);
            }

        }
        #endregion

        #region private functions

        /* Login Event Handler */
        private void Login_Success(object sender, EventArgs e)
        {
            this.btnLogin.Text = "인증서로그아웃";
        }


        /* Logout Event Handler */
        private void Logout_Success(object sender, EventArgs e)
        {
            this.btnLogin.Text = "인증서로그인";
        }

        /* 닫힌 창은 로그인/로그아웃 이벤트에서 뺀다 */
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The events are static, so without unsubscribing they would keep calling handlers on
            // this closed form.
            PublicTokenService.TokenLoginSuccess -= Login_Success;
            PublicTokenService.TokenLogoutSuccess -= Logout_Success;
            base.OnFormClosed(e);
        }

        /* App.Config XML 파일의 키 값 설정하기 */
        internal string SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the loader from fetching external resources referenced by the
            // config XML.
            doc.XmlResolver = null;

            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // The first matching add element is updated in place; if there is none, a new one is
            // appended under the section, and nothing is added when the section element itself is
            // missing.
            XmlNode findnode = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (findnode != null)
            {
                findnode.Attributes["value"].Value = value;
            }
            else
            {
                XmlElement xe = doc.CreateElement("add");
                xe.SetAttribute("key", key);
                xe.SetAttribute("value", value);

                XmlNode xn = doc.SelectSingleNode("//" + sectionName);
                if (xn != null)
                    xn.AppendChild(xe);
            }

            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Without the refresh, ConfigurationManager would keep serving its cached section and
            // the read-back below would return the old value.
            ConfigurationManager.RefreshSection(sectionName);

            return GetValueBySectionNameAndKey(sectionName, key);
        }
        /* App.Config XML 파일의 키 값 불러오기 */
        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            // Returns an empty string, never null, when the section is missing, is not a
            // NameValueCollection, or lacks the key.
            string returnValue = string.Empty;

            NameValueCollection configValues;
            configValues = ConfigurationManager.GetSection(sectionName) as NameValueCollection;

            if (configValues != null)
            {
                object obj = configValues[key];

                if (obj != null)
                    returnValue = obj.ToString();
            }

            return returnValue;
        }
        #endregion

        #region elmetroEvent

        /* 닫기 */
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /* 공동인증서 로그인 처리 */
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string ykiho = txtYkiho.Text;


            // The mode depends only on the button text, which Init and the token event handlers
            // keep in step with the login state.
            if (this.btnLogin.Text == "인증서로그아웃")
            {
                PublicTokenService._TokenLoginStatus = false;

                C_InitPwd();
                fnLogOut();

                _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");

                MessageBox.Show(new Form { TopMost = true }, "로그아웃 되었습니다.", "ELMETRO e-Form Agent");
            }
            else
            {
                int target;
                
                // NumberStyles.None accepts digits only: "12345678" passes, while "1234567", "
                // 1234567" or "+1234567" fail; the placeholder text is not 8 characters, so it
                // fails too. Eight digits always fit in Int32.
                if (ykiho.Length == 8 && Int32.TryParse(txtYkiho.Text, System.Globalization.NumberStyles.None, null, out target))
                {
                    DocService serv = new DocService();

                    if (serv.userToken(ykiho))
                    {
                        // Only a Ykiho that got a token is stored, and it is stored encrypted;
                        // Init decrypts it on the next open.
                        ykiho = EncryptionUtil.EncryptStringToBytes(ykiho);

                        this.SetValueBySectionNameAndKey("appSettings", "Ykiho", ykiho);
                        this.Close();
                    }
                    else if (!serv.TokenErrorResponse.ErrorCode.Equals("Cancel_Error"))
                    {
                        MessageBox.Show(new Form { TopMost = true }, serv.TokenErrorResponse.ErrorMessage, "ELMETRO e-Form Agent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(new Form { TopMost = true }, "입력한 요양기관기호 자릿수 또는 형식을 확인해 주세요.", "ELMETRO e-Form Agent");
                }
            }
        }

        #endregion



        /* 텍스트 박스 내 입력에 따른 제어 */
        private void txtYkiho_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter ('\r') runs the same validation and login path as clicking the button.
            if (e.KeyChar == '\r')
                btnLogin_Click(this.btnLogin, EventArgs.Empty);

        }

        private const string ykihoPlaceholder = "요양기관기호(8자리)";

        private void RemovePlaceholder(object sender, EventArgs e)
        {
            // Clears only the exact placeholder text, so a real value is kept when the box gets
            // focus.
            if (this.txtYkiho.Text == ykihoPlaceholder)
            {
                this.txtYkiho.ForeColor = System.Drawing.Color.Black;
                this.txtYkiho.Text = string.Empty;
            }
        }

        private void SetPlaceholder(object sender, EventArgs e)
        {
            // Whitespace-only input also counts as empty and is replaced by the grey placeholder
            // when focus leaves.
            if (string.IsNullOrWhiteSpace(this.txtYkiho.Text))
            {
                this.txtYkiho.ForeColor = System.Drawing.Color.DarkGray;
                this.txtYkiho.Text = ykihoPlaceholder;
            }
        }
    }
}
