/*
 * Plugs the report forms into the host. When the host calls RegisterMenu, the module stores the
 * host's context in a static field, adds one top-level menu, and registers four child entries
 * under it, each bound to a form type.
 */
using CommonInterface;
using CommonUI.Helper;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;
using Report.Forms;

namespace Report
{
    /// <summary>
    /// 报表插件：在主窗体的菜单栏上注册报表菜单（用户有权限的窗体）
    /// </summary>
    public class ReportModule : CPlugIn
    {
        /// <summary>
        /// The host's context, for the part's forms (current user, MDI windows); set by RegisterMenu.
        /// </summary>
        public static IPlugInContext _context;

        public override void RegisterMenu(object flexToolbarsManager)
        {
            // Copied to the static field before any menu is registered, so the forms opened from
            // these entries can reach the context without holding the module.
            _context = m_context;
            FlexToolbarsManager toolbarsManager = flexToolbarsManager as FlexToolbarsManager;
            PopupMenuTool parent = MenuHelper.RegisterMainMenu(toolbarsManager, "报表管理(&R)");
            MenuHelper.RegisterChildMenu<SaleGoodsList>(m_context, toolbarsManager, parent, "商品销售排行查询", false, true, null);
            MenuHelper.RegisterChildMenu<SaleMonthReport>(m_context, toolbarsManager, parent, "销售月报查询", false, true, null);
            MenuHelper.RegisterChildMenu<CostPrice>(m_context, toolbarsManager, parent, "商品销售成本", false, true, null);
            // This entry passes one more true argument than the other three; what it changes is
            // decided inside MenuHelper.
            MenuHelper.RegisterChildMenu<CheckBillSearch>(m_context, toolbarsManager, parent, "盘点单查询", false, true, null, true);
        }

        public override string PlugInID
        {
            get { return "ReportModule"; }
        }
    }
}
