/*
 * Shows one unsent order as a clickable order code, and clicking it opens that order's bill.
 */
using System.Windows.Forms;
using CommonUI.Model;
using CommonUI.Helper;

namespace SystemInfo.Forms
{
    public partial class MineNoSendOrderLink : UserControl
    {
        public MineNoSendOrderLink()
        {
            InitializeComponent();
        }

        public void SetLinkLabelContent(NoSendOrderInfo MyNoSendOrderInfo)
        {
            this.LkOrderCode.Text = MyNoSendOrderInfo.OrderCode;
            // Stored so the click handler can recover the order ID for the bill.
            this.LkOrderCode.Tag = MyNoSendOrderInfo.OrderID;
        }

        private void LkOrderCode_MouseClick(object sender, MouseEventArgs e)
        {
            string linkstr = LkOrderCode.Text;  
            
            // The Tag holds the ID set in SetLinkLabelContent, converted here to Int64.
            BillShowHelper.ShowBill(EnumReceiptType.订单发货, FlexGUI.Common.SysConvert.TryToInt64(LkOrderCode.Tag));
        }
    }
}
