/*
 * Plug-in that adds the stock-management main menu to the host's toolbars and registers each
 * storage form under it. RegisterMenu must run before those forms open, because it publishes the
 * host context in the static _context that they read. PlugInID returns a fixed string.
 */
using CommonInterface;
using CommonUI.Helper;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;

namespace StorageManage
{
    /// <summary>
    /// 库存管理插件：在主窗体的菜单栏上注册库存管理菜单（用户有权限的窗体）
    /// </summary>
    public class StorageManageModule : CPlugIn
    {
        /// <summary>
        /// The host's context, for the part's forms (current user, MDI windows); set by RegisterMenu.
        /// </summary>
        public static IPlugInContext _context;

        /// <summary>
        /// _context is set before any menu is registered, so it is ready by the time a menu entry
        /// can open a form.
        /// </summary>
        public override void RegisterMenu(object flexToolbarsManager)
        {
            _context = m_context;
            FlexToolbarsManager toolbarsManager = flexToolbarsManager as FlexToolbarsManager;
            PopupMenuTool parent = MenuHelper.RegisterMainMenu(toolbarsManager, "库存管理(&S)");
            // Read once and passed to every entry. Each read of this Resources property creates a
            // new 16×16 bitmap, so all nine entries share this one instance.
            System.Drawing.Image image = Properties.Resources.库存管理;
            MenuHelper.RegisterChildMenu<BillSearchForm>(m_context, toolbarsManager, parent, "出入库单据查询", false, true, image);
            MenuHelper.RegisterChildMenu<StorageSearchBatchListForm>(m_context, toolbarsManager, parent, "库存查询", false, true, image);
            MenuHelper.RegisterChildMenu<StorageWarmForm>(m_context, toolbarsManager, parent, "库存报警", false, true, image);
            MenuHelper.RegisterChildMenu<Forms.AllotBillSearchForm>(m_context, toolbarsManager, parent, "调拨单查询", false, true, image);
            MenuHelper.RegisterChildMenu<Forms.CountingBillForm>(m_context, toolbarsManager, parent, "库存盘点单", false, true, image, true);
            MenuHelper.RegisterChildMenu<Forms.StockLoseForm>(m_context, toolbarsManager, parent, "库房报损单", false, true, image);
            MenuHelper.RegisterChildMenu<Forms.StockSpillForm>(m_context, toolbarsManager, parent, "库房报溢单", false, true, image);
            MenuHelper.RegisterChildMenu<Forms.MonthSettleForm>(m_context, toolbarsManager, parent, "库存月结", false, true, image, true);
            // Unlike the other entries, this one passes false as its second flag.
            MenuHelper.RegisterChildMenu<Forms.WareInitiaForm>(m_context, toolbarsManager, parent, "仓库初始化", false, false, image);
        }

        /// <summary>
        /// A constant ID, the same string for every instance.
        /// </summary>
        public override string PlugInID
        {
            get { return "StorageManageModule"; }
        }
    }
}
