using System.Collections.Generic;

using FlexGUI.Common;

namespace FlexGUI.Interface
{
    /// <summary>
    /// FlexGUI所有标准控件
    /// </summary>
    public interface IFlexGUIControl
    {
        /// <summary>
        ///命令绑定集合  Command1,Command2,...,CommandN|Event1,Event2,...,EventN
        ///                    ↑事件命令              ↑事件
        /// </summary>
        List<Event> BindEvents
        {
            // Each Event pairs commands with the control events that trigger them.
            get;set;
        }
    }
}
