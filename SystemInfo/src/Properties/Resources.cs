/*
 * Holds the user-management message strings and the menu and toolbar images. Every property is a
 * getter that builds its value on each access. The strings are literals. Each image getter returns
 * a new blank 16×16 Bitmap, so two reads never give the same instance.
 */
using System.Drawing;

namespace SystemInfo.Properties
{
    /// <summary>
    /// SystemInfo's strings and images. The images are blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Caption text for adding a user.
        /// </summary>
        internal static string StrAddUser { get { return "新增用户"; } }
        /// <summary>
        /// Caption text for editing a user.
        /// </summary>
        internal static string StrModifyUser { get { return "修改用户"; } }
        /// <summary>
        /// Message refusing a delete because the user already has a login account.
        /// </summary>
        internal static string StrPromptDelUser { get { return "已有登录帐号，不能删除!"; } }
        /// <summary>
        /// Confirmation asked before deleting the selected users.
        /// </summary>
        internal static string StrPromptDel { get { return "确定要删除选中的用户吗？"; } }
        /// <summary>
        /// Message when creating a user fails.
        /// </summary>
        internal static string StrCreateFail { get { return "新增用户失败!"; } }
        /// <summary>
        /// Message when creating a user succeeds.
        /// </summary>
        internal static string StrCreateSuc { get { return "新增用户成功!"; } }
        /// <summary>
        /// Despite the name, this holds the message for a failed user update.
        /// </summary>
        internal static string StrUpdateUser { get { return "修改用户失败!"; } }

        /// <summary>
        /// Every image from here on is built fresh on each read. A caller that keeps one owns it
        /// and can dispose it without affecting later reads.
        /// </summary>
        internal static Bitmap bullet_blue { get { return new Bitmap(16, 16); } }
        internal static Bitmap drive_user { get { return new Bitmap(16, 16); } }
        internal static Bitmap group { get { return new Bitmap(16, 16); } }
        internal static Bitmap group_add { get { return new Bitmap(16, 16); } }
        internal static Bitmap group_delete { get { return new Bitmap(16, 16); } }
        internal static Bitmap group_edit { get { return new Bitmap(16, 16); } }
        internal static Bitmap group_key { get { return new Bitmap(16, 16); } }
        internal static Bitmap newspaper { get { return new Bitmap(16, 16); } }
        internal static Bitmap note_edit { get { return new Bitmap(16, 16); } }
        internal static Bitmap palette { get { return new Bitmap(16, 16); } }
        internal static Bitmap status_offline { get { return new Bitmap(16, 16); } }
        internal static Bitmap status_online { get { return new Bitmap(16, 16); } }
        internal static Bitmap tag_blue { get { return new Bitmap(16, 16); } }
        internal static Bitmap warnMes { get { return new Bitmap(16, 16); } }
        /// <summary>
        /// The Chinese-named images follow the same pattern as the English-named ones: new blank
        /// 16×16 bitmaps with no shared state.
        /// </summary>
        internal static Bitmap 上移 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 下移 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 仓库 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 供应1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 保存 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 删除 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 单据数码工具 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 品牌1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 品类1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 商品1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 增加角色 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 客户1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 导航页 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 往来单位1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 打印模板设计 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 数据字典1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 数据权限 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 日志查询 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 海运物流信息 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 添加编码页 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 用户管理 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 用户管理1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 申请新账号 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 系统皮肤 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 系统设置 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 系统设置1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 编辑角色 { get { return new Bitmap(16, 16); } }
        /// <summary>
        /// Blank like the rest.
        /// </summary>
        internal static Bitmap 音据编码工具 { get { return new Bitmap(16, 16); } }
    }
}
