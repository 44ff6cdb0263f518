/*
 * Form base whose subclasses call LoadComponent with an XML file name so that GuiParser builds
 * child controls, properties, bindings and events onto this form.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using FlexGUI.Common;
using FlexGUI.Helper;
using Infragistics.Win.UltraWinScrollBar;

namespace FlexGUI.Controls
{
    public class FlexXmlForm : SimpleBindingForm
    {
        public FlexXmlForm()
        {
            Helper.SkinHelper.SetDefaultStyle(this); 
        }

        protected void LoadComponent(string xmlFile)
        {
            GuiParser.Load(this, xmlFile);
        }
    }
}
