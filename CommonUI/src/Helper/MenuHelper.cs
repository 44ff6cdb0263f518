/*
 * Builds the main window's menu bar from the plug-in modules. RegisterMainMenu creates or reuses a
 * top-level popup for a caption, and RegisterChildMenu adds nested popups or form buttons under
 * it. Each button's open action is stored in AllAuthMenuFuc under the tool key. A single ToolClick
 * handler per toolbars manager looks the clicked key up there. Buttons for forms the user holds no
 * authority for are never created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Authorization;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinToolbars;

namespace CommonUI.Helper
{
    /// <summary>
    /// Puts the plug-in modules' menus on the main window's menu bar. A child entry opens its form
    /// through the plug-in context and is only registered for a user who holds the form's [Auth] key.
    /// </summary>
    public static class MenuHelper
    {
        /// <summary>每个已授权的功能菜单，按菜单Key；Tag为使用次数</summary>
        public static Dictionary<string, ToolBase> AllAuthMenu = new Dictionary<string, ToolBase>();

        /// <summary>打开各功能菜单的方法，按菜单Key</summary>
        public static Dictionary<string, EventHandler> AllAuthMenuFuc = new Dictionary<string, EventHandler>();

        /// <summary>
        /// Toolbars managers that already carry the shared ToolClick dispatcher; without this check
        /// each registration would attach another handler and a click would open the form once per
        /// handler.
        /// </summary>
        private static readonly List<FlexToolbarsManager> dispatching = new List<FlexToolbarsManager>();

        /// <summary>
        /// 注册主菜单：菜单栏上的一个弹出菜单；同名的主菜单只注册一次
        /// </summary>
        public static PopupMenuTool RegisterMainMenu(FlexToolbarsManager toolbarsManager, string caption)
        {
            // The key is built from the caption, so "库存" becomes "MainMenu_库存", and equal captions
            // from different plug-ins resolve to one popup.
            string key = "MainMenu_" + caption;
            if (toolbarsManager.Tools.Exists(key))
                return (PopupMenuTool)toolbarsManager.Tools[key];
            PopupMenuTool popup = new PopupMenuTool(key);
            popup.SharedProps.Caption = caption;
            toolbarsManager.Tools.Add(popup);
            // The popup goes into both the manager's Tools and the toolbar named "MenuBar", which
            // must already exist.
            toolbarsManager.Toolbars["MenuBar"].Tools.Add(popup);
            return popup;
        }

        /// <summary>
        /// 注册子菜单。isPopupMenu: 一个容纳子菜单的弹出菜单（TForm不使用）；isMdiWindow: 在主窗体中以MDI子窗体打开，否则以对话框打开；
        /// isFirstInGroup: 前面加分隔线；isFunction: 记入AllAuthMenu（导航页的常用功能和使用次数）。
        /// 用户无此窗体的权限时不注册，返回null。
        /// </summary>
        public static ToolBase RegisterChildMenu<TForm>(IPlugInContext context, FlexToolbarsManager toolbarsManager, PopupMenuTool parent,
            string caption, bool isPopupMenu, bool isMdiWindow, Image image, bool isFirstInGroup = false, bool isFunction = true)
            where TForm : Form, new()
        {
            // A null parent yields null, and no tool is created.
            if (parent == null)
                return null;
            ToolBase tool;
            if (isPopupMenu)
            {
                // A nested popup's key chains the parent key, so "库存" under "MainMenu_库存" becomes
                // "MainMenu_库存/库存".
                tool = new PopupMenuTool(parent.Key + "/" + caption);
            }
            else
            {
                // The authority check applies to buttons only, so nested popups are created for
                // every user.
                if (!AuthHelper.JudgeFormAuth<TForm>())
                    return null;
                // The key is the form type's full name, so registering the same form twice
                // resolves to a single tool.
                tool = new ButtonTool(typeof(TForm).FullName);
            }
            // An existing tool is returned as it is. It is not added under a second parent, and
            // its open action is not replaced.
            if (toolbarsManager.Tools.Exists(tool.Key))
                return toolbarsManager.Tools[tool.Key];
            tool.SharedProps.Caption = caption;
            tool.SharedProps.AppearancesSmall.Appearance.Image = image;
            toolbarsManager.Tools.Add(tool);
            parent.Tools.Add(tool).InstanceProps.IsFirstInGroup = isFirstInGroup;
            if (isPopupMenu)
                return tool;

            // Assigning by key overwrites any earlier action, and the lambda captures context,
            // isMdiWindow and the tool itself.
            AllAuthMenuFuc[tool.Key] = (sender, e) =>
            {
                // Tag holds the use count, and each click stores its converted value plus one, so
                // a Tag of 4 becomes 5.
                tool.Tag = SysConvert.TryToInt64(tool.Tag) + 1;
                // A new form instance is created on every click.
                TForm form = new TForm();
                if (isMdiWindow)
                    context.ShowMdiWindow(form);
                else
                    form.ShowDialog(context.Main);
            };
            // With isFunction false the button still opens its form but is left out of the counted
            // function list.
            if (isFunction)
                AllAuthMenu[tool.Key] = tool;
            if (!dispatching.Contains(toolbarsManager))
            {
                dispatching.Add(toolbarsManager);
                // Keys with no stored action, such as popups, are ignored by the dispatcher.
                toolbarsManager.ToolClick += (sender, e) =>
                {
                    EventHandler open;
                    if (AllAuthMenuFuc.TryGetValue(e.Tool.Key, out open))
                        open(sender, e);
                };
            }
            return tool;
        }
    }
}
