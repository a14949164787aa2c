/*
 * Runs a single-instance tray application: it pauses, claims a named global mutex, and exits with
 * a message if another instance holds it. Otherwise it builds and initializes a TrayIcon, and runs
 * a message loop with no main form only if initialization succeeded, releasing the mutex after the
 * tray is disposed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Elmetro.Di.Agent.Control;
using System.Threading;

namespace Elmetro.Di.Agent
{
    [
            Guid("1E8425FD-D5E9-451C-988C-010B0A91807A")
        ]
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Passed by ref to Initialize, which can set it false to skip the message loop.
            bool initRunOk = true;
            string mutexName = "d1198438-7054-41d8-9299-2ee060c49528";

            System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(Api.Util.LogUtil));
        
            System.Threading.Thread.Sleep(500);
            if (false == Common.GetGlobalMutex(mutexName))
            {
                // The owner form is TopMost so the message box appears above other windows.
                MessageBox.Show(new Form { TopMost = true }, "이미 프로그램이 실행중 입니다.");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // TrayIcon 생성.
            using (TrayIcon trayIcon = new TrayIcon(new Common()))
            {
                // TrayIcon 초기화.
                trayIcon.Initialize(ref initRunOk);

                // 초기화 성공 시 Applcation 실행.
                if (initRunOk)
                {
                    // With no form, the loop keeps running until Application.Exit or ExitThread is
                    // called.
                    Application.Run();
                }
            }

            Common.ReleaseGlobalMutex();
        }
    }
}
