using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinToolbars;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 插件-工具栏和菜单; a component, so no skin is applied in the constructor
    /// </summary>
    public class FlexToolbarsManager : UltraToolbarsManager, Interface.IFlexGUIControl
    {
        private List<Event> _BindEvents;

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
