using System.Windows.Forms;

namespace FlexGUI.Interface
{
    public interface IFlexLayoutControl
    {
        /// <summary>
        /// 向布局添加控件
        /// </summary>
        /// <param name="control">添加的控件</param>
        /// <param name="Height">布局中评的高度</param>
        /// <param name="Colspan">占用几个单元格</param>
        /// <param name="dockStyle">停靠风格</param>
        void AddControl(Control control, int Height, int Colspan, DockStyle dockStyle);
        /// <summary>
        /// Same as AddControl, plus a caption label placed with the control.
        /// </summary>
        void AddControlWithLabel(Control control, string labelText, int Height, int Colspan, DockStyle dockStyle);
    }

}
