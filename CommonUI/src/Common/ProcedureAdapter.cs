/*
 * Holds two public static strings shared across the whole process: a writable extra string that
 * starts empty, and a fixed version text.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using FlexGUI.Common;

namespace CommonUI.Common
{
    /// <summary>
    /// 处理存储过程的类
    /// </summary>
    public class ProcedureAdapter
    {
        public static string etraString = "";
        /// <summary>
        /// 系统版本号
        /// </summary>
        public static string version = "1.2.0.4";
    }
}
