namespace Elmetro.Di.Agent.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///     강력한 형식의 리소스 클래스 (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Elmetro.Di.Agent.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Icon ElmetroEform_susp { get { return (Icon)ResourceManager.GetObject("ElmetroEform_susp", Culture); } }

        internal static Icon EformElmetro { get { return (Icon)ResourceManager.GetObject("EformElmetro", Culture); } }

        internal static Icon EformElmetro_Online { get { return (Icon)ResourceManager.GetObject("EformElmetro_Online", Culture); } }

        internal static Bitmap basic_ICON1 { get { return (Bitmap)ResourceManager.GetObject("basic_ICON1", Culture); } }

        internal static Bitmap iconDocument { get { return (Bitmap)ResourceManager.GetObject("iconDocument", Culture); } }

        internal static Bitmap iconSetting { get { return (Bitmap)ResourceManager.GetObject("iconSetting", Culture); } }

        internal static Bitmap iconFileUpload { get { return (Bitmap)ResourceManager.GetObject("iconFileUpload", Culture); } }

        internal static Bitmap iconMessageAlert { get { return (Bitmap)ResourceManager.GetObject("iconMessageAlert", Culture); } }

        internal static Bitmap iconBoard { get { return (Bitmap)ResourceManager.GetObject("iconBoard", Culture); } }
    }
}
