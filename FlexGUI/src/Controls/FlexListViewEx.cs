/*
 * List view that applies the skin helper's default style in its constructor and carries a list of
 * bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraWinListView;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-列表视图
    /// </summary>
    public class FlexListViewEx : UltraListView, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Starts null; BindEvents stores and returns the assigned list reference unchanged.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexListViewEx()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
        }

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
