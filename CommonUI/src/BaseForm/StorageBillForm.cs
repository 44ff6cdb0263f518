/*
 * Base bill form that selects the first entry in both storage combo boxes and locks the status and
 * number fields.
 */
using System.Windows.Forms;
using FlexGUI.Interface;
using FlexGUI.Common;

namespace CommonUI.BaseForm
{
    public partial class StorageBillForm : BaseBillForm
    {
        public StorageBillForm()
        {
            InitializeComponent();
            CobStorage1.SelectedIndex = 0;
            CobStorage2.SelectedIndex = 0;
            // Status and bill number are shown but not edited by the user.
            TxtBillState.ReadOnly = true;
            TxtReceipt.ReadOnly = true;
        }
    }
}
