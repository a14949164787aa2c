/*
 * "ELMETRO e-Form Agent 정보": the versions of the agent and its components as held by Common,
 * and the server type from appSettings Server.Type.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;

namespace Elmetro.Di.Agent.Forms
{
    public partial class AgentInfoForm : CommonForm
    {
        /// <summary>
        /// InitializeComponent has to run before Init, because Init writes to lblServer and
        /// lvVersion, which stay null until the designer code creates them.
        /// </summary>
        public AgentInfoForm(Common common) : base(common)
        {
            InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            // A missing key gives null and an unlisted value matches no case, so in both cases
            // lblServer keeps its empty text.
            switch (ConfigurationManager.AppSettings["Server.Type"])
            {
                case "Ope":
                    this.lblServer.Text = "운영서버";
                    break;
                case "Dev":
                    this.lblServer.Text = "검증서버";
                    break;
                case "Brk":
                    this.lblServer.Text = "브로커서버";
                    break;
                case "Tst":
                    this.lblServer.Text = "테스트서버";
                    break;
            }

            // Each row is a name and version pair, and the row order here is the order the list
            // shows.
            string[,] versions =
            {
                { "Agent", SYS.AgentVersion },
                { "API", SYS.ApiVersion },
                { "Elmetro.Ef.Eform", SYS.EfComVersion },
                { "Elmetro.Token", SYS.TokenVersion },
                { "Elmetro.Di.Com", SYS.ComVersion },
                { "Elmetro.Ef.Agent.Update", SYS.AgentUpdateVersion },
                { "Elmetro.Ef.Chuna", SYS.ChunaComVersion },
                { "Elmetro.Ef.View", SYS.ViewVersion },
                { "Elmetro.Ef.WebSocket", SYS.WebSocketVersion },
                { "Std_Vld_Elmetro", SYS.StdVldElmetroVersion },
                { "Elmetro.Ef.Etc", SYS.EtcVersion },
                { "Elmetro.Di.FileUpload", SYS.FuVersion },
                { "Elmetro.Ef.Msc", SYS.MsVersion },
                { "Elmetro.Dynamic", SYS.DyVersion }
            };

            // GetLength(0) is the row count (14 here). Each row's first string becomes the item
            // text under 구성요소, and the second becomes a subitem under 버전.
            for (int i = 0; i < versions.GetLength(0); i++)
            {
                this.lvVersion.Items.Add(new ListViewItem(new string[] { versions[i, 0], versions[i, 1] }));
            }
        }

        /* 확인 */
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The OK button is also the AcceptButton, so Enter closes the form the same way.
            this.Close();
        }
    }
}
