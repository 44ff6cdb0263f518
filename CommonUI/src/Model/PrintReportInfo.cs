/*
 * Describes one entry in the print template catalog: the template file, and the data model that
 * fills it, named by class, display name and assembly. It does not derive from DataCurrency and
 * carries only these four strings, each null until set.
 */
using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 打印模板目录中的一项
    /// </summary>
    [Serializable]
    public class PrintReportInfo
    {
        private string _FileName;
        /// <summary>
        /// 模板文件
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        private string _ModelClassName;
        /// <summary>
        /// 数据模型类名
        /// </summary>
        public string ModelClassName
        {
            get { return _ModelClassName; }
            set { _ModelClassName = value; }
        }

        private string _ModelName;
        /// <summary>
        /// 数据模型名称
        /// </summary>
        public string ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }

        /// <summary>
        /// Paired with ModelClassName. Neither value is checked here to name a real assembly or
        /// type.
        /// </summary>
        private string _AssemblyName;
        /// <summary>
        /// 数据模型所在程序集
        /// </summary>
        public string AssemblyName
        {
            get { return _AssemblyName; }
            set { _AssemblyName = value; }
        }

    }
}
