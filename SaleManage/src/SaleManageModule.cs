/*
 * Plugs the sales menu into the host: RegisterMenu keeps the context in a static field, adds one
 * main menu and puts seven child form entries under it.
 */
using CommonInterface;
using CommonUI.Helper;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;
using SaleManage.Forms;

namespace SaleManage
{
    /// <summary>
    /// 销售管理插件：在主窗体的菜单栏上注册销售管理菜单（用户有权限的窗体）
    /// </summary>
    public class SaleManageModule : CPlugIn
    {
        /// <summary>
        /// The host's context, for the part's forms (current user, MDI windows); set by RegisterMenu.
        /// </summary>
        public static IPlugInContext _context;

        public override void RegisterMenu(object flexToolbarsManager)
        {
            // Set here first; until RegisterMenu runs, _context is null.
            _context = m_context;
            // The as cast gives null for any other object type, and that null is then handed to
            // MenuHelper.
            FlexToolbarsManager toolbarsManager = flexToolbarsManager as FlexToolbarsManager;
            PopupMenuTool parent = MenuHelper.RegisterMainMenu(toolbarsManager, "销售管理(&X)");
            // Every entry gets the same 16 by 16 menu icon.
            System.Drawing.Image image = Properties.Resources.销售管理;
            MenuHelper.RegisterChildMenu<DeliverBillForm>(m_context, toolbarsManager, parent, "订单发货查看", false, true, image);
            MenuHelper.RegisterChildMenu<DeliverBillDetailSearchForm>(m_context, toolbarsManager, parent, "订单发货明细查询", false, true, image);
            MenuHelper.RegisterChildMenu<FrmFranchiserBlockSQuery>(m_context, toolbarsManager, parent, "分销解冻查询", false, true, image);
            MenuHelper.RegisterChildMenu<SellAffirmBillSearchForm>(m_context, toolbarsManager, parent, "收货确认查询", false, true, image, true);
            MenuHelper.RegisterChildMenu<SellAffirmBillDetailSearchForm>(m_context, toolbarsManager, parent, "收货确认明细查询", false, true, image);
            MenuHelper.RegisterChildMenu<SellBillForm>(m_context, toolbarsManager, parent, "销售出库单查看", false, true, image, true);
            MenuHelper.RegisterChildMenu<SellReturnForm>(m_context, toolbarsManager, parent, "销售退货查看", false, true, image);
        }

        /// <summary>
        /// Fixed identifier string of this plug-in.
        /// </summary>
        public override string PlugInID
        {
            get { return "SaleManageModule"; }
        }
    }
}
