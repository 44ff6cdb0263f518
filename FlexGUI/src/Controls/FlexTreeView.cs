/*
 * Tree control that applies the shared default skin, then turns off OS theming and sets
 * Vista-style drawing for both the tree and its scroll bars; it also stores the bound-event list
 * for the framework's control interface.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using FlexGUI.Common;
using Infragistics.Win.UltraWinScrollBar;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexTreeView : UltraTree, IFlexGUIControl
    {
        private List<Event> bindEvents;

        public FlexTreeView()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
            // These settings run after the skin helper, so they override any values it may have
            // set for them.
            UseOsThemes = DefaultableBoolean.False;
            DisplayStyle = UltraTreeDisplayStyle.WindowsVista;
            // A new look object is built and assigned as a whole rather than changing the existing
            // one in place.
            ScrollBarLook look = new ScrollBarLook();
            look.ViewStyle = ScrollBarViewStyle.WindowsVista;
            this.ScrollBarLook = look;     
        }

        #region IFlexGUIControl 成员

        public List<Event> BindEvents
        {
            get
            {
                return this.bindEvents;
            }
            set
            {
                this.bindEvents = value;
            }
        }

        #endregion
    }
}
