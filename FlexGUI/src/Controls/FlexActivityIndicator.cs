/*
 * Infragistics activity indicator extended with a BindEvents list to satisfy IFlexGUIControl; the
 * constructor applies the project's default skin through SkinHelper.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.UltraActivityIndicator;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 控件-加载
    /// </summary>
    /// <seealso cref="Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexActivityIndicator : UltraActivityIndicator, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Stays null until a caller assigns BindEvents; the class never creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexActivityIndicator()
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
