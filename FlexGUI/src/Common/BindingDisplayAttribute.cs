/*
 * Holds per-property display and binding settings as attribute data: which WinForms control type
 * to create, which of its properties to bind, label, size, column span, docking, read-only state,
 * format, and a procedure name with a result table index. Each property is a plain get/set wrapper
 * over a private field. Only the constructor gives values, which named arguments on an attribute
 * usage then override.
 */
using System;
using System.Windows.Forms;

namespace FlexGUI.Common
{
    /// <summary>
    /// 自动布局控件属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BindingDisplayAttribute : Attribute
    {
        /// <summary>
        /// 布局类型
        /// </summary>
        public BindingLayoutType LayoutType
        {
            get { return this._LayoutType; }
            set { this._LayoutType = value; }
        }

        /// <summary>
        /// 展示名
        /// </summary>
        public string DisplayName
        {
            get { return this._DisplayName; }
            set { this._DisplayName = value; }
        }

        /// <summary>
        /// 是否需要隐藏
        /// </summary>
        public bool Hide
        {
            get { return this._Hide; }
            set { this._Hide = value; }
        }

        /// <summary>
        /// 控件类型
        /// </summary>
        public Type ControlType
        {
            get { return this._ControlType; }
            set { this._ControlType = value; }
        }

        /// <summary>
        /// 自定义控件名称
        /// </summary>
        public string ControlName
        {
            get { return this._ControlName; }
            set { this._ControlName = value; }
        }

        /// <summary>
        /// 绑定控件的路径
        /// </summary>
        public string BindControlPath
        {
            get { return this._BindControlPath; }
            set { this._BindControlPath = value; }
        }

        /// <summary>
        /// 格式化字符串
        /// </summary>
        public string Format
        {
            get { return this._Format; }
            set { this._Format = value; }
        }

        /// <summary>
        /// 是否显示标签
        /// </summary>
        public bool ShowLabel
        {
            get { return this._ShowLabel; }
            set { this._ShowLabel = value; }
        }

        /// <summary>
        /// Dock方式
        /// </summary>
        public DockStyle Dock
        {
            get { return this._Dock; }
            set { this._Dock = value; }
        }

        /// <summary>
        /// 列表项数据类型
        /// </summary>
        public Type ListItemType
        {
            get { return this._ListItemType; }
            set { this._ListItemType = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get { return this._Width; }
            set { this._Width = value; }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height
        {
            get { return this._Height; }
            set { this._Height = value; }
        }

        /// <summary>
        /// 合并单元格（占几列）
        /// </summary>
        public int Colspan
        {
            get { return this._Colspan; }
            set { this._Colspan = value; }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly
        {
            get { return this._ReadOnly; }
            set { this._ReadOnly = value; }
        }

        /// <summary>
        /// 调用名
        /// </summary>
        public string Procedure
        {
            get { return this._Procedure; }
            set { this._Procedure = value; }
        }

        /// <summary>
        /// 结果集（Index）
        /// </summary>
        public int DataSetResultTableIndex
        {
            get { return this._DataSetResultTableIndex; }
            set { this._DataSetResultTableIndex = value; }
        }

        /// <summary>
        /// Named arguments in an attribute usage are applied after this constructor runs, so these
        /// values are only the fallback for any property the usage leaves out.
        /// </summary>
        public BindingDisplayAttribute()
        {
            this.DisplayName = "";
            this.Hide = false;
            // ControlType defaults to TextBox and BindControlPath to "Text", so the default pair
            // names a property that TextBox has. Changing ControlType alone keeps binding to
            // "Text", which every Control exposes.
            this.ControlType = typeof(TextBox);
            this.ShowLabel = true;
            this.Width = 120;
            // Height starts at -1 rather than a size like Width's 120. The meaning of that value
            // is left to whatever reads it.
            this.Height = -1;
            this.BindControlPath = "Text";
            this.ReadOnly = false;
            // Colspan starts at 1, so a property spans one column unless a usage sets a larger
            // value.
            this.Colspan = 1;
            this.LayoutType = BindingLayoutType.Default;
            this.Dock = DockStyle.None;

            // Procedure and Format start as empty strings rather than null. ControlName and
            // ListItemType are not set here and stay null unless a usage gives them.
            this.Procedure = "";
            this.Format = "";

            // DataSetResultTableIndex defaults to 0, the first position, when a usage does not
            // choose another.
            this.DataSetResultTableIndex = 0;
        }

        /// <summary>
        /// Backing fields for the properties above. None of the setters check their input, so zero
        /// or negative Width, Height or Colspan values are stored unchanged.
        /// </summary>
        private BindingLayoutType _LayoutType;
        private string _DisplayName;
        private bool _Hide;
        private Type _ControlType;
        private string _ControlName;
        private string _BindControlPath;
        private string _Format;
        private bool _ShowLabel;
        private DockStyle _Dock;
        private Type _ListItemType;
        private int _Width;
        private int _Height;
        private int _Colspan;
        private bool _ReadOnly;
        private string _Procedure;
        private int _DataSetResultTableIndex;
    }
}
