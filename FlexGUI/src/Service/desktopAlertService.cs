using System.Windows.Forms;

namespace FlexGUI.Service
{
    public static class desktopAlertService
    {
        /// <summary>
        /// The program's main window, set by it when it is created.
        /// </summary>
        public static Form SysMainForm { get; set; }
    }
}
