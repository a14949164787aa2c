// Stand-in for the outside programs the ELMETRO e-Form Agent starts from its folder
// (ElmetroBroker.exe, ElmetroAgentUpdate.exe, Elmetro.Di.FileUpload.exe).
// It only shows a small window saying which program it stands in for, named after
// its own file name; the user closes it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExternalProgram
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The running exe's own file name (under Mono the process's main module is mono itself,
            // so the assembly's location is used, which is the same file on Windows).
            string name = Path.GetFileNameWithoutExtension(typeof(Program).Assembly.Location);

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
