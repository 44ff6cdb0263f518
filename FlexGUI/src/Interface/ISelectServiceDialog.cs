using System;
using System.Collections.Generic;
using System.Drawing.Design;

namespace FlexGUI.Interface
{
    /// <summary>
    /// 选择服务窗体接口
    /// </summary>
    public interface ISelectServiceDialog
    {
        /// <summary>
        /// 双击网格行事件
        /// </summary>
        EventHandler DoubleClickGridRow
        {
            // Settable so the caller can supply the handler for a grid row double-click.
            get;
            set;
        }
         
        /// <summary>
        /// 选择的单项
        /// </summary>
        Object SelectItem { get; }
        /// <summary>
        /// 选择的多项
        /// </summary>
        List<Object> SelectItemS { get; }
        
    }
}
