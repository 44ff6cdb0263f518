/*
 * Exposes 22 named images as static properties. Each getter builds a new blank 16×16 bitmap on
 * every read instead of loading stored image data, so every property yields the same empty
 * picture.
 */
using System.Drawing;

namespace BaseInfo.Properties
{
    /// <summary>
    /// BaseInfo's images: blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each read constructs a fresh Bitmap, so two reads of the same property give different
        /// objects. Nothing here caches or disposes them; the object that receives a bitmap holds
        /// it from then on.
        /// </summary>
        internal static Bitmap tag_blue { get { return new Bitmap(16, 16); } }
        internal static Bitmap 仓库信息 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 供应 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 修改单位 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 修改商品 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 删除单位 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 删除商品 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 同步导入 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 品牌 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 品类 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 商品 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 商品品项 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 增加商品 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 复制商品 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 客户 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 导出Excel { get { return new Bitmap(16, 16); } }
        internal static Bitmap 往来单位 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 往来单位1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 打印 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 新增单位 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 新增商品 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 编辑商品 { get { return new Bitmap(16, 16); } }
    }
}
