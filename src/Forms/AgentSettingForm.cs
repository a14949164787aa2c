/*
 * 환경설정 tab of MainForm: the institution code (요양기관기호, stored encrypted in Ykiho), one check
 * box per receive-business type (Doc.Type* keys from ConfigurationMethod) and the log switch
 * chkDevLogUse (DevLogUse.Yn; MainForm reads this box by name). 저장 writes them to the program's
 * config file; 관리자 설정 opens AgentMgmtForm.
 */
using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Api.Util;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentSettingForm : CommonForm
    {
        /// <summary>
        /// Builds the designer controls first, then Init fills them from the current app settings,
        /// adding one check box per business type to flpBizType. On save, btnSave_Click checks the
        /// code and writes every value back through SetValueBySectionNameAndKey. Each of those
        /// calls reloads, edits and saves the whole config file, then refreshes the section so
        /// later AppSettings reads see the new value.
        /// </summary>
        public AgentSettingForm(Common common) : base(common)
        {
            InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// 현재 설정값 표시
        /// </summary>
        private void Init()
        {
            string ykiho = ConfigurationManager.AppSettings["Ykiho"];
            // A missing or empty stored code shows an empty box instead of being decrypted.
            this.txtYkiho.Text = string.IsNullOrEmpty(ykiho) ? string.Empty : EncryptionUtil.DecryptStringFromBytes(ykiho);

            ConfigurationMethod configurationMethod = new ConfigurationMethod();
            foreach (DataRow row in configurationMethod.ConfigurationDataTable().Rows)
            {
                CheckBox chk = new CheckBox();
                chk.Text = row["ConfigurationName"].ToString();
                // Tag carries the config key that btnSave_Click writes this box's Y/N value back
                // to.
                chk.Tag = row["ConfigurationKey"].ToString();
                // Only an exact "Y" checks the box; any other value leaves it unchecked.
                chk.Checked = row["ConfigurationValue"].ToString() == "Y";
                chk.Size = new System.Drawing.Size(190, 24);
                this.flpBizType.Controls.Add(chk);
            }

            // "N" 일 때만 로그 사용 안함 (MainForm 과 동일)
            this.chkDevLogUse.Checked = ConfigurationManager.AppSettings["DevLogUse.Yn"] != "N";
        }

        /* 저장 */
        private void btnSave_Click(object sender, EventArgs e)
        {
            string ykiho = this.txtYkiho.Text.Trim();

            // An empty code is allowed and clears the setting; otherwise the code must be exactly
            // eight digits after trimming, so " 12345678 " passes and "1234567" is rejected.
            if (ykiho.Length > 0 && !Regex.IsMatch(ykiho, "^[0-9]{8}$"))
            {
                MessageBox.Show(new Form { TopMost = true }, "요양기관기호 8자리를 확인해 주세요.", "ELMETRO e-Form Agent");
                return;
            }

            // An empty code is stored as an empty string, which Init then shows as empty.
            this.SetValueBySectionNameAndKey("appSettings", "Ykiho", ykiho.Length > 0 ? EncryptionUtil.EncryptStringToBytes(ykiho) : string.Empty);

            bool all = true;
            foreach (CheckBox chk in this.flpBizType.Controls)
            {
                this.SetValueBySectionNameAndKey("appSettings", chk.Tag.ToString(), chk.Checked ? "Y" : "N");
                // Doc.TypeAll becomes "Y" only when every box is checked; with no boxes it stays
                // "Y".
                all = all && chk.Checked;
            }
            this.SetValueBySectionNameAndKey("appSettings", "Doc.TypeAll", all ? "Y" : "N");

            this.SetValueBySectionNameAndKey("appSettings", "DevLogUse.Yn", this.chkDevLogUse.Checked ? "Y" : "N");

            MessageBox.Show(new Form { TopMost = true }, "저장되었습니다.", "ELMETRO e-Form Agent");
        }

        /* 관리자 설정 */
        private void btnMgmt_Click(object sender, EventArgs e)
        {
            new AgentMgmtForm().ShowDialog();
        }

        /* App.Config XML 파일의 키 값 설정하기 */
        internal void SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // Finds the add element in the given section whose key attribute matches.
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

                // If the section element is absent, no element is added, but the file is still
                // saved.
                XmlNode xn = doc.SelectSingleNode("//" + sectionName);
                if (xn != null)
                    xn.AppendChild(xe);
            }

            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Without this refresh, ConfigurationManager would keep returning the cached values.
            ConfigurationManager.RefreshSection(sectionName);
        }
    }
}
