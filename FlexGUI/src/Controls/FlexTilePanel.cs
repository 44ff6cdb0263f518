/*
 * Tile panel that applies the skin helper's default style in its constructor and carries a list of
 * bound events.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-磁贴面板
    /// </summary>
    public class FlexTilePanel : UltraTilePanel, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Starts null; BindEvents stores and returns the assigned list reference unchanged.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexTilePanel()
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
