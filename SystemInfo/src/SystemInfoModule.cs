/*
 * Builds the system-configuration main menu when the plug-in host calls RegisterMenu, registering
 * each form as a child item through MenuHelper under one top-level popup. Which items appear
 * depends on the current user's IsSuperAdmin flag and the context's IsMacRight flag. Two nested
 * popups, admin tools and reports, are created only to hold further items. RegisterMenu also
 * copies the host context into the static _context field, which is null until that call. PlugInID
 * gives the host a fixed identifier.
 */
using CommonInterface;
using FlexGUI.Controls;
using SystemInfo.Forms;
using CommonUI.Helper;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using BaseInfo;

using DBLibrary;
using CommonUI.Authorization;

namespace SystemInfo
{
     [AuthAttribute(FunctionKey = "13AFC07F-7036-49DD-A927-888A9CEB79E3", FunctionSummary = "系统配置模块", FunctionDesc = "系统配置模块")]
    public class SystemInfoModule : CPlugIn
    {
        /// <summary>
        /// Shared copy of the plug-in context for code in this assembly; it stays null until
        /// RegisterMenu assigns it, so any read before that call gets null.
        /// </summary>
        internal static IPlugInContext _context = null;

        #region CPlugIn 成员
        /// <summary>
        /// 往主菜单上注册插件菜单
        /// </summary>
        public override void RegisterMenu(object flexToolbarsManager)
        {
            // Must run before the permission check below, which reads IsMacRight through _context
            // rather than m_context.
            _context = m_context;

            FlexToolbarsManager toolbarsManager = flexToolbarsManager as FlexToolbarsManager;

            // Top-level popup that every item below hangs from, either directly or through the
            // nested popups.
            PopupMenuTool tsmi = MenuHelper.RegisterMainMenu(
                flexToolbarsManager as FlexToolbarsManager,
                "系统配置(&C)");
            // The start page is registered before any permission check, so every user gets at
            // least this one item.
            MenuHelper.RegisterChildMenu<StartPage>(m_context, toolbarsManager, tsmi,
                "导航页", false, true, SystemInfo.Properties.Resources.导航页);
                
            // Users with IsSuperAdmin equal to 0 and no IsMacRight see only the start page;
            // everyone else enters the else branch. An IsSuperAdmin value other than 0 or 1, such
            // as 2, also enters the else branch, then takes the non-admin path at both of the == 1
            // checks below.
            if (AuthHelper.currentUser.IsSuperAdmin == 0 && !_context.IsMacRight)
            {
                //非管理员不能看到管理模块
            }
            else
            {

                // User, role and data-permission management are added only for IsSuperAdmin == 1,
                // and they come first in the popup.
                if (AuthHelper.currentUser.IsSuperAdmin == 1)
                {
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.UserManageFrm>(m_context, toolbarsManager, tsmi, "用户管理", false, true, SystemInfo.Properties.Resources.用户管理);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.RoleManageFrm>(m_context, toolbarsManager, tsmi, "角色管理", false, true, SystemInfo.Properties.Resources.group_edit);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.DataLimitFrm>(m_context, toolbarsManager, tsmi, "数据权限", false, false, SystemInfo.Properties.Resources.数据权限);
                }
                // These four items are shared by administrators and by non-administrators who hold
                // IsMacRight.
                CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.ReceiptSet>(m_context, toolbarsManager, tsmi, "系统编码", false, false, SystemInfo.Properties.Resources.单据数码工具);
                CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemFrm>(m_context, toolbarsManager, tsmi, "系统设置", false, false, SystemInfo.Properties.Resources.系统设置1);
                CommonUI.Helper.MenuHelper.RegisterChildMenu<Dictionary>(m_context, toolbarsManager, tsmi, "数据字典", false, false, SystemInfo.Properties.Resources.数据字典1);
                CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.PrintTemplateSettingDialog>(m_context, toolbarsManager, tsmi,"打印模板", false, false, SystemInfo.Properties.Resources.打印模板设计);

                if (AuthHelper.currentUser.IsSuperAdmin == 1)
                {
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.LogQueryForm>(m_context, toolbarsManager, tsmi, "日志查询", false, true, SystemInfo.Properties.Resources.日志查询);
                    
                    // Registered with Form as the type argument and true as the fifth argument,
                    // this call's result becomes the parent for the admin-tool items below; the as
                    // cast gives null if the returned tool is not a PopupMenuTool.
                    PopupMenuTool tsmi2 = MenuHelper.RegisterChildMenu<Form>(
                        m_context, toolbarsManager, tsmi, "管理员工具", true, true, SystemInfo.Properties.Resources.系统设置,true) as PopupMenuTool;

                    CommonUI.Helper.MenuHelper.RegisterChildMenu<FindUserInfo.FindUserInfoFrm>(
                        m_context, toolbarsManager, tsmi2, "用户信息查询", false, true, SystemInfo.Properties.Resources.系统设置, false);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.FindK3ToTELNORIXOrderForm>(
                        m_context, toolbarsManager, tsmi2, "订单同步查询", false, true, SystemInfo.Properties.Resources.系统设置, false);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.TimeAndMessageSetForm>(
                        m_context, toolbarsManager, tsmi2, "控制规则定义", false, false, SystemInfo.Properties.Resources.系统设置);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.MD5ToolForm>(
                        m_context, toolbarsManager, tsmi2, "MD5值扫描工具", false, false, SystemInfo.Properties.Resources.系统设置);

                    // The current user is cast to DataCurrency to read ObjectID; only the account
                    // whose ObjectID is 13661 gets the MAC binding item.
                    if (((FlexGUI.Common.DataCurrency)(CommonUI.Authorization.AuthHelper.currentUser)).ObjectID == 13661)
                    {
                        CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.UserMacSetForm>(
                        m_context, toolbarsManager, tsmi2, "帐号MAC绑定设置", false, false, SystemInfo.Properties.Resources.系统设置);
                    }
                    // Administrators get five report items in this popup, while the non-admin path
                    // further down gets only the last three of them.
                    PopupMenuTool tsmi4 = MenuHelper.RegisterChildMenu<Form>(
                    m_context, toolbarsManager, tsmi, "报表查询", true, true, SystemInfo.Properties.Resources.系统设置, true) as PopupMenuTool;
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportMessageResearchByTime>(
                           m_context, toolbarsManager, tsmi4, "经销商盘点情况跟踪表", false, true, SystemInfo.Properties.Resources.日志查询, false);
                     CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportMessageResearchForAcc>(
                           m_context, toolbarsManager, tsmi4, "服务处月盘点表", false, true, SystemInfo.Properties.Resources.日志查询, false);
                     CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportDisplayDeductibleQuery>(
                          m_context, toolbarsManager, tsmi4, "经销商方案费用发放情况", false, true, SystemInfo.Properties.Resources.日志查询, false);
                     CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportDisplayExecQuery>(
                         m_context, toolbarsManager, tsmi4, "经销商执行方案查询", false, true, SystemInfo.Properties.Resources.日志查询, false);
                     CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportDisplayShopRegisterQuery>(
                         m_context, toolbarsManager, tsmi4, "经销商门店签订查询", false, true, SystemInfo.Properties.Resources.日志查询, false);
                    // Items for this one user name go into the admin-tools popup tsmi2, not the
                    // reports popup, even though they are registered after the reports.
                    if (AuthHelper.currentUser.UserName == "demo_user")
                    {
                        //盘点单显示管理
                        CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.HideStorageOrderForm>(
                        m_context, toolbarsManager, tsmi2, "盘点单显示管理", false, false, SystemInfo.Properties.Resources.系统设置);
                    }
                }
                else
                {
                    // Same reports popup as the administrator path, but without the two
                    // stock-check tracking reports.
                    PopupMenuTool tsmi4 = MenuHelper.RegisterChildMenu<Form>(
                    m_context, toolbarsManager, tsmi, "报表查询", true, true, SystemInfo.Properties.Resources.系统设置, true) as PopupMenuTool;
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportDisplayDeductibleQuery>(
                              m_context, toolbarsManager, tsmi4, "经销商方案费用发放情况", false, true, SystemInfo.Properties.Resources.日志查询, false);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportDisplayExecQuery>(
                        m_context, toolbarsManager, tsmi4, "经销商执行方案查询", false, true, SystemInfo.Properties.Resources.日志查询, false);
                    CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.ReportDisplayShopRegisterQuery>(
                        m_context, toolbarsManager, tsmi4, "经销商门店签订查询", false, true, SystemInfo.Properties.Resources.日志查询, false);
                }
                // The skin and shipping-logistics items follow both report branches, so they
                // always close the popup for any user who passes the first check.
                CommonUI.Helper.MenuHelper.RegisterChildMenu<ControlPanelForm>(m_context, toolbarsManager, tsmi, "系统皮肤", false, false, SystemInfo.Properties.Resources.系统皮肤);
                CommonUI.Helper.MenuHelper.RegisterChildMenu<SystemInfo.Forms.PortInfoQueryForm>(m_context, toolbarsManager, tsmi,"海运物流信息", false, false, SystemInfo.Properties.Resources.海运物流信息);
            }
        }

        /// <summary>
        /// 获得插件唯一标识
        /// </summary>
        public override string PlugInID { get { return "SystemInfoModule"; } }

        #endregion
    }

}
