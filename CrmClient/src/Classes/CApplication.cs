using System.IO;
using System.Windows.Forms;

namespace CrmClient.Classes
{
    public static class CApplication
    {
        /// <summary>
        /// Loaded at start from the option file that Program saves (StartupPath\CrmClient.Classes.MainOption.option).
        /// </summary>
        public static MainOption userOption = YxHelper.LoadConfigObjectA<MainOption>(
            Path.Combine(Application.StartupPath, typeof(MainOption).FullName + ".option")) ?? new MainOption();
    }
}
