// Stand-in for the outside programs the ELMETRO e-Form Agent starts from its folder
// (ElmetroBroker.exe, ElmetroAgentUpdate.exe, Elmetro.Di.FileUpload.exe). Copied as the
// updater, and shown by launcher.c as the broker and the uploader (their name as the first
// argument). It only shows a small window saying which program it stands in for; the user closes it.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ExternalProgram
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Started as the updater: its own file name (a program started as "folder\Name.exe"
            // under Mono keeps the backslash in its location).
            string location = typeof(Program).Assembly.Location;
            string name = Path.GetFileNameWithoutExtension(location.Substring(location.LastIndexOfAny(new[] { '/', '\\' }) + 1));
            if (name == "ExternalProgram")
            {
                name = args[0];
                args = args.Skip(1).ToArray();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new StandInForm(name, args));
        }

        /// <summary>
        ///     Window title for the program this copy stands in for.
        /// </summary>
        public static string TitleFor(string name)
        {
            if (name.Equals("ElmetroBroker", StringComparison.OrdinalIgnoreCase))
            {
                return "ELMETRO e-Form Broker";
            }
            if (name.Equals("ElmetroAgentUpdate", StringComparison.OrdinalIgnoreCase))
            {
                return "ELMETRO e-Form Agent Update";
            }
            if (name.Equals("Elmetro.Di.FileUpload", StringComparison.OrdinalIgnoreCase))
            {
                return "ELMETRO e-Form FileUpload";
            }
            return name;
        }
    }

    class StandInForm : Form
    {
        public StandInForm(string name, string[] args)
        {
            Text = Program.TitleFor(name);
            ClientSize = new Size(420, 140);
            StartPosition = FormStartPosition.CenterScreen;

            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = name + ".exe 대신 실행된 대역 프로그램입니다.\r\n"
                + "(stand-in for " + name + ".exe)"
                + (args.Length > 0 ? "\r\n인자: " + string.Join(" ", args) : "")
                + "\r\n창을 닫으면 종료됩니다.";
            Controls.Add(label);
        }
    }
}
