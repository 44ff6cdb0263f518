/*
 * Describes one system parameter: its group, an enum key, a display name, the set value, a default
 * value and a memo. All of these are stored as given, with no checks, conversion or fallback
 * inside the class.
 */
using System;
using CommonUI.Common;

namespace CommonUI.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    [Serializable]
    public class SystemParmInfo : FlexGUI.Common.DataCurrency
    {
        private string _Type;
        /// <summary>
        /// Starts at the enum's zero value, so a new instance already has a key before one is
        /// assigned.
        /// </summary>
        private SystemOptionType _KeyWord;
        private string _DisplayName;
        /// <summary>
        /// Kept as text. The comparison with "0" and the switch to DefaultValue are left to the
        /// code that reads it.
        /// </summary>
        private string _InstallValue;
        private string _DefaultValue;
        private string _Memo;

        /// <summary>
        /// 参数分组
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// 参数关键字；缓存以它的数值为键
        /// </summary>
        public SystemOptionType KeyWord
        {
            get { return _KeyWord; }
            set { _KeyWord = value; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        /// <summary>
        /// 设置值；"0" 表示未设置，此时使用 DefaultValue
        /// </summary>
        public string InstallValue
        {
            get { return _InstallValue; }
            set { _InstallValue = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
    }
}
