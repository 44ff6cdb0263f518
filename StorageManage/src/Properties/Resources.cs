using System.Drawing;

namespace StorageManage.Properties
{
    /// <summary>
    /// StorageManage's images (bill images and menu icons): blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap 库存报损单1 { get { return new Bitmap(48, 48); } }
        internal static Bitmap 库存报溢单1 { get { return new Bitmap(48, 48); } }
        internal static Bitmap 库房盘点单1 { get { return new Bitmap(48, 48); } }
        internal static Bitmap 盘点单选择 { get { return new Bitmap(48, 48); } }
        internal static Bitmap 库存管理 { get { return new Bitmap(16, 16); } }
    }
}
