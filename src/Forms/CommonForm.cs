using System.Windows.Forms;
using Elmetro.Di.Agent.Control;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    ///     MainForm 과 탭 화면들의 공통 기반 폼
    /// </summary>
    public class CommonForm : Form
    {
        public CommonForm()
        {
        }

        public CommonForm(Common common)
        {
            SYS = common;
        }

        /// <summary>
        ///     공용 Common 클래스
        /// </summary>
        public Common SYS { get; set; }

        /// <summary>
        ///     화면 초기화 완료 여부
        /// </summary>
        public bool IsOpened { get; set; }
    }
}
