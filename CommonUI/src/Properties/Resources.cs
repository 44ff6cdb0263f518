/*
 * Supplies CommonUI's named images as static properties. Each property builds a blank 16 by 16
 * bitmap when it is read, so code that assigns these images still gets a valid, empty picture.
 */
using System.Drawing;

namespace CommonUI.Properties
{
    /// <summary>
    /// CommonUI's images: blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every property below creates a new Bitmap on each read. Two reads never share an object,
        /// so an image given to one control can be disposed without touching another.
        /// </summary>
        internal static Bitmap 上一张 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 下一张 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 保存 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 删除 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 审核 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 审核1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 导出Excel { get { return new Bitmap(16, 16); } }
        internal static Bitmap 打印 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 打印预览 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 撤消审核 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 撤消审核1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 新增 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 最后一张 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 查询 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 第一张 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 编辑 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 全选 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 全不选 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 月结 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 月结取消 { get { return new Bitmap(16, 16); } }
    }
}
