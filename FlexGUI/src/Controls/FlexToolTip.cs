/*
 * A WinForms ToolTip that also implements IFlexGUIControl and carries a settable Event list, which
 * stays null until assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FlexGUI.Interface;
using FlexGUI.Common;
using System.Drawing.Design;

namespace FlexGUI.Controls
{
    public class FlexToolTip : ToolTip, IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get => bindEvents;
            set => bindEvents = value;
        }
    }
}
