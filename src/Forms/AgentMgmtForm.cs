/*
 * Loads three millisecond timeouts and a Y/N compression flag from the running program's
 * appSettings into the form. When a key is missing or unusable, a fixed default is used instead.
 * On save, each value goes back as text through SetValueBySectionNameAndKey. That method reopens
 * the configuration XML, updates or appends the add element for the key, saves the file and
 * refreshes the cached section. Each key costs a separate load and save of the whole file, and a
 * second writer does the same for the update program's configuration file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;
using System.Xml;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentMgmtForm : Form
    {
        public AgentMgmtForm()
        {
            InitializeComponent();
            // Init must come after InitializeComponent, because it writes into the controls that
            // InitializeComponent creates.
            Init();
        }

        /// <summary>
        /// 초기값 설정
        /// </summary>
        private void Init()
        {
            try
            {
                // Any of these lands in the catch: a missing key gives null and ToString throws,
                // text such as "abc" fails to parse, or a number above the 600000 maximum or below
                // zero makes the Value setter throw.
                this.numTimeout_Update.Value = Int32.Parse(ConfigurationManager.AppSettings["SelectSwVersion.Timeout"].ToString());
            }
            catch
            {
                // Example: "abc" stored in the file shows 60000 here.
                this.numTimeout_Update.Value = 60000;
            }

            try
            {
                this.numTimeout_DocService.Value = Int32.Parse(ConfigurationManager.AppSettings["DocService.Timeout"].ToString());
            }
            catch
            {
                this.numTimeout_DocService.Value = 120000;
            }

            try
            {
                this.numTimeout_DynamicService.Value = Int32.Parse(ConfigurationManager.AppSettings["DynamicService.Timeout"].ToString());
            }
            catch
            {
                this.numTimeout_DynamicService.Value = 120000;
            }

            try
            {
                // The combo box accepts free text, so any stored string is shown here and saved
                // back later, not only Y or N.
                this.cbCompress.Text = ConfigurationManager.AppSettings["gzip.compress"].ToString();
            }
            catch
            {
                this.cbCompress.Text = "Y";
            }
        }

        /// <summary>
        /// 저장버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // timeout 저장
            this.SetValueBySectionNameAndKey("appSettings","SelectSwVersion.Timeout",this.numTimeout_Update.Text);
            // gzip.compress 저장
            this.SetValueBySectionNameAndKey("appSettings","gzip.compress",this.cbCompress.Text);
            // DocService.Timeout 저장
            this.SetValueBySectionNameAndKey("appSettings", "DocService.Timeout", this.numTimeout_DocService.Text);
            // DynamicService.Timeout 저장
            this.SetValueBySectionNameAndKey("appSettings", "DynamicService.Timeout", this.numTimeout_DynamicService.Text);
            // The form closes only after all four writes; if one throws, the earlier keys stay
            // saved and the form stays open.
            this.Close();
        }

        /// <summary>
        /// 숫자만 입력가능하도록
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace pass; any other key is marked handled and discarded.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// configuration 의 sectionname 과 key 를 검색후 값을 설정
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        internal void SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs or entities referenced from the file are not fetched while
            // loading.
            doc.XmlResolver = null;

            // 설정파일 로드
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // 해당 key 검색
            XmlNode node = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            // The query matches the first add element with this key under any element named after
            // the section.
            if (node != null)
            {
                // 존재하면 값 변경
                node.Attributes["value"].Value = value;
            }
            else
            {
                // 없으면 추가
                XmlElement newElement = doc.CreateElement("add");
                newElement.SetAttribute("key", key);
                newElement.SetAttribute("value", value);
                XmlNode superNode = doc.SelectSingleNode("//" + sectionName);
                // Without the section element nothing is added, and the file is saved as it was
                // loaded.
                if (superNode !=null)
                {
                    superNode.AppendChild(newElement);
                }
            }

            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Clears the cached section so the next AppSettings read in this process sees the
            // saved value.
            ConfigurationManager.RefreshSection(sectionName);
        }

        /// <summary>
        /// ElmetroAgentUpdate.exe.config 파일에 timeout 값을 저장
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        internal void SetValueBySectionNameAndKeyAgentUpdate(string sectionName, string key, string value)
        {
            // 새로운 업데이트.exe 파일 경로
            FileInfo fi;
            // Targets the update program's file in the folder from Common.GetCurrentPath, not this
            // process's configuration file.
            fi = new FileInfo(string.Format("{0}\\{1}", Elmetro.Di.Agent.Control.Common.GetCurrentPath(), "ElmetroAgentUpdate.exe.config"));

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            // 설정파일 로드
            doc.Load(fi.FullName);

            // 해당 key 검색
            XmlNode node = doc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (node != null)
            {
                // 존재하면 값 변경
                node.Attributes["value"].Value = value;
            }
            else
            {
                // 없으면 추가
                XmlElement newElement = doc.CreateElement("add");
                newElement.SetAttribute("key", key);
                newElement.SetAttribute("value", value);
                XmlNode superNode = doc.SelectSingleNode("//" + sectionName);
                if (superNode != null)
                {
                    superNode.AppendChild(newElement);
                }
            }

            doc.Save(fi.FullName);
            // Refreshes this process's cached section of that name, while the file written above
            // belongs to the other program.
            ConfigurationManager.RefreshSection(sectionName);
        }
    }
}
