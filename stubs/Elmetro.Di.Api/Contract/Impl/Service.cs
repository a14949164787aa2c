// Stand-in for the maker's Elmetro.Di.Api library (파일전송 업로더 실행).
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Elmetro.Di.Api.Contract.Impl
{
    /// <summary>
    ///     에이전트 부가 기능
    /// </summary>
    public class Service
    {
        /// <summary>
        ///     프로그램 폴더의 파일전송 업로더(Elmetro.Di.FileUpload.exe)를 실행한다.
        /// </summary>
        public void HOpenFileUpload()
        {
            Process.Start(new ProcessStartInfo()
            {
                UseShellExecute = true,
                FileName = Path.Combine(Application.StartupPath, "Elmetro.Di.FileUpload.exe"),
                WorkingDirectory = Application.StartupPath
            });
        }
    }
}
