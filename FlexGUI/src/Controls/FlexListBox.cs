/*
 * Windows Forms list box with a BindEvents list and a light blue default background.
 */
using System.Collections.Generic;
using Infragistics.Win.Misc;
using FlexGUI.Common;
using System.Windows.Forms;
using System.Drawing;

namespace FlexGUI.Controls
{
    public class FlexListBox : ListBox, Interface.IFlexGUIControl
    {
        private List<Event> bindEvents;
        public List<Event> BindEvents
        {
            get { return bindEvents; }
            set { bindEvents = value; }
        }

        public FlexListBox()
        {
            this.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            // Runs after the BackColor assignment, so a BackColor given in the skin's FlexListBox
            // entry replaces the light blue.
            FlexGUI.Helper.SkinHelper.SetDefaultStyle(this);
        }
    }
}
