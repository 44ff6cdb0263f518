/*
 * Infragistics calculation manager extended with a BindEvents list to satisfy IFlexGUIControl;
 * unlike the visual wrappers, its constructor applies no default skin.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinCalcManager;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 插件-管理
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraWinCalcManager.UltraCalcManager" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexCalcManager : UltraCalcManager, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; nothing in this class creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexCalcManager()
        {
        }

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
