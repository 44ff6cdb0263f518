using CommonInterface;
using CommonUI.Helper;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;
using Purchase.Forms;

namespace Purchase
{
    /// <summary>
    /// 采购管理插件：在主窗体的菜单栏上注册采购管理菜单（用户有权限的窗体）
    /// </summary>
    public class PurchaseModule : CPlugIn
    {
        /// <summary>
        /// The host's context, for the part's forms (current user, MDI windows); set by RegisterMenu.
        /// </summary>
        public static IPlugInContext _context;

        public override void RegisterMenu(object flexToolbarsManager)
        {
            _context = m_context;
            FlexToolbarsManager toolbarsManager = flexToolbarsManager as FlexToolbarsManager;
            PopupMenuTool parent = MenuHelper.RegisterMainMenu(toolbarsManager, "采购管理(&P)");
            MenuHelper.RegisterChildMenu<FrmFranchiserBlockQuery>(m_context, toolbarsManager, parent, "订单解冻查询", false, true, null);
        }

        public override string PlugInID
        {
            get { return "PurchaseModule"; }
        }
    }
}
