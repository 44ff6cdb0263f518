/*
 * Plugs the base-information module into the host's main toolbar. RegisterMenu always adds one
 * top-level menu. Only for permitted users does it also add three child entries, which open the
 * goods, contact-company and storage forms. The host context in m_context is copied to the public
 * static _context, which any code in the assembly can read once RegisterMenu has run.
 */
using CommonInterface;
using System.Windows.Forms;
using DBLibrary;
using FlexGUI.Common;
using Infragistics.Win.UltraWinToolbars;
using CommonUI.Authorization;
using FlexGUI.Controls;
using CommonUI.Helper;
namespace BaseInfo
{
    [AuthAttribute(FunctionKey = "9D1F5F48-F36F-4D87-AE13-728F464B0B4C", FunctionSummary = "基础信息模块", FunctionDesc = "基础信息模块")]

    public class BaseInfoModule : CPlugIn
    {
        /// <summary>
        /// Stays null until RegisterMenu runs, and then holds the same context the plug-in was
        /// given.
        /// </summary>
        public static IPlugInContext _context;

        #region CPlugIn 成员
        // 注册到主窗体上
        public override void RegisterMenu(object flexToolbarsManager)
        {
            // This must be assigned before the permission test below, because that test reads
            // _context.
            _context = m_context;
            FlexToolbarsManager FlexToolbarsManager = flexToolbarsManager as FlexToolbarsManager;
            PopupMenuTool parentTool = MenuHelper.RegisterMainMenu(flexToolbarsManager as FlexToolbarsManager, "基础信息(&B)");
            // The top-level menu is already registered at this point. A user who is neither super
            // admin nor allowed by the context's IsMacRight still sees the menu, but with no child
            // entries.
            if (AuthHelper.currentUser.IsSuperAdmin == 0 && _context.IsMacRight == false)
            {
                return;
            }

            // The three children are added in this order, so they appear as goods, contact units
            // and then storage under the parent menu.
            MenuHelper.RegisterChildMenu<BaseInfo.Forms.FrmGoods>(m_context, FlexToolbarsManager,
                parentTool, "商品品项", false, true,
                Properties.Resources.商品品项, false, true);
            MenuHelper.RegisterChildMenu<BaseInfo.Forms.FrmContactCom>(m_context, FlexToolbarsManager,
                parentTool, "往来单位", false, true,
                Properties.Resources.往来单位, false, true);
            MenuHelper.RegisterChildMenu<BaseInfo.Forms.FrmStorageMsg>(m_context, FlexToolbarsManager,
                parentTool, "仓库信息", false, true,
                Properties.Resources.仓库信息, false, true);

        }

        public override string PlugInID
        {
            get { return "BaseInfoModule"; }
        }

        #endregion
    }
}
