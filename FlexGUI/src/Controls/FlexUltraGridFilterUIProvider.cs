/*
 * Infragistics grid filter UI provider component given the BindEvents list required by
 * IFlexGUIControl; unlike the visual wrappers, its constructor applies no default skin.
 */
using System.Collections.Generic;
using FlexGUI.Common;
using Infragistics.Win.SupportDialogs.FilterUIProvider;

namespace FlexGUI.Controls
{
    /// <summary>
    /// 插件-筛选
    /// </summary>
    /// <seealso cref="Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider" />
    /// <seealso cref="FlexGUI.Interface.IFlexGUIControl" />
    public class FlexUltraGridFilterUIProvider : UltraGridFilterUIProvider, Interface.IFlexGUIControl
    {
        /// <summary>
        /// Null until assigned; the class never creates the list.
        /// </summary>
        private List<Event> _BindEvents;

        public FlexUltraGridFilterUIProvider()
        {
        }

        public List<Event> BindEvents
        {
            get { return _BindEvents; }
            set { _BindEvents = value; }
        }
    }
}
