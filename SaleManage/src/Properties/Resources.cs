using System.Drawing;

namespace SaleManage.Properties
{
    /// <summary>
    /// SaleManage's images (bill images and the menu icon): blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap 订单发货1 { get { return new Bitmap(48, 48); } }
        internal static Bitmap 销售退货1 { get { return new Bitmap(48, 48); } }
        internal static Bitmap 销售管理 { get { return new Bitmap(16, 16); } }
    }
}
