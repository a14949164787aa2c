/*
 * Lays out two labelled bordered TextBox inputs; its constructor only builds the designer layout
 * and nothing here reads their values.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    [Guid("7BE14B3D-6795-4CE6-A828-62CE53325994")]
    public partial class ApplicationSetting : UserControl
    {
        public ApplicationSetting()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
