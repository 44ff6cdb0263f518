using System;
using System.IO;
using System.Windows.Forms;
using FlexGUI.Interface;

namespace FlexGUI
{
    /// <summary>
    /// Process-wide settings of the framework: version and update address, the data access object
    /// and the folders of styles, skins, layout files and print templates beside the executable.
    /// </summary>
    public class FlexGUIGlobal
    {
        static readonly FlexGUIGlobal instance = new FlexGUIGlobal();

        public static FlexGUIGlobal Instance
        {
            get { return instance; }
        }

        private FlexGUIGlobal()
        {
            CacheTime = 60;
        }

        public string CurrentVersion { get; set; }

        public string UpgradeWebURL { get; set; }

        /// <summary>
        /// Caption of message boxes and the status bar's first text: the product name of the
        /// entry assembly.
        /// </summary>
        public string ProgramAppName
        {
            get { return Application.ProductName; }
        }

        /// <summary>
        /// Seconds a cached list stays valid before it is checked with the server again.
        /// </summary>
        public int CacheTime { get; set; }

        public IDAO Dao { get; set; }

        public string StylesDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Styles"); }
        }

        public string SkinsDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins"); }
        }

        public string FormFieldsDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormFields"); }
        }

        public string GridFieldsDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GridFields"); }
        }

        /// <summary>
        /// Ends with a directory separator, because callers append file names directly.
        /// </summary>
        public string PrintTemplateDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintTemplate") + Path.DirectorySeparatorChar; }
        }
    }
}
