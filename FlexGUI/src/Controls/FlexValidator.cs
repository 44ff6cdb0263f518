/*
 * Infragistics validator component extended with the BindEvents list IFlexGUIControl requires; its
 * constructor is empty, so no default skin is applied.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.Misc;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 插件-验证
    /// </summary>
    /// <seealso cref="Infragistics.Win.Misc.UltraValidator" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexValidator : UltraValidator, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexValidator()
        {
        }

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
