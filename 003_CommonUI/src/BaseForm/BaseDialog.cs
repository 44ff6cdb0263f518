using FlexGUI.Controls;
using System.Windows.Forms;

namespace CommonUI.BaseForm
{
    public partial class BaseDialog : SimpleBindingForm
    {
        public BaseDialog()
        {
            // FormTitle, ReadOnly and the button properties need these controls built first.
            InitializeComponent();
        }
    }
}
