/*
 * Grid-based combo box that applies the shared default skin and then switches off OS theming and
 * uses the Office2010 display style; it also stores the bound-event list for the framework's
 * control interface.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    public class FlexCombo : UltraCombo, IFlexGUIControl
    {
        private List<Event> bindEvents;

        public FlexCombo()
        {
            Helper.SkinHelper.SetDefaultStyle(this);
            // These two settings run after the skin helper, so they override any values the helper
            // may have set for them.
            this.UseOsThemes = DefaultableBoolean.False;
            this.DisplayStyle = EmbeddableElementDisplayStyle.Office2010;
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
