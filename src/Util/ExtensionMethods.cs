/*
 * Adds a way to turn double buffering on or off for any control.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Util
{
    public static class ExtensionMethods
    {
        /// <summary>
        ///     컨트롤 더블버퍼링 설정 (화면 Flickering 방지)
        /// </summary>
        public static void SetDoubleBuffered(this System.Windows.Forms.Control control, bool setting = true)
        {
            // DoubleBuffered is protected on Control, so it is set through reflection with the
            // NonPublic flag.
            typeof(System.Windows.Forms.Control)
                .GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(control, setting, null);
        }
    }
}
