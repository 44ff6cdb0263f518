/*
 * Declares the controls of a data-permission dialog derived from BaseDialog: a toolbar manager
 * with four dock areas around a fill panel, nested split containers, two tab controls with tree
 * views, a list view, four data grids, four check boxes and two context menus. Besides those
 * control fields, it holds a long RootKey and a component container that Dispose releases.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using CommonInterface;
using ReportPrinter;
using CommonUI.Authorization;
using Infragistics.Win.UltraWinExplorerBar;
using CommonUI;
using CommonUI.BaseForm;
using FlexGUI.Controls;

namespace SystemInfo.Forms
{
    [AuthAttribute(FunctionKey = "2237D9D2-3C3C-499B-8FAB-DF50B2D7880E", FunctionSummary = "数据权限查看", FunctionDesc = "数据权限查看")]
    public partial class DataLimitFrm : BaseDialog
    {
        private FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel BaseDialog_Fill_Panel;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
        private ContextMenuStrip CMSCopyAndPaste;
        private ToolStripMenuItem 复制授权ToolStripMenuItem;
        private ToolStripMenuItem 粘贴授权ToolStripMenuItem;
        private SplitContainer splitContainer1;
        private FlexTabControl flexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private FlexListViewEx flexListViewEx1;
        private SplitContainer splitContainer2;
        private FlexTreeView FtvContactU1;
        private SplitContainer splitContainer3;
        private FlexTreeView FtvContactU2;
        private SplitContainer splitContainer4;
        private FlexDataGridView gridWareHouse;
        private FlexDataGridView gridContactU1;
        private FlexDataGridView gridContactU2;
        private FlexDataGridView gridCommodity;
        private FlexTabControl flexTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private FlexTreeView FtvCommodity;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private FlexTreeView FtvCommodity2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 勾选ToolStripMenuItem;
        private ToolStripMenuItem 全部勾选ToolStripMenuItem;
        private ToolStripMenuItem 反选ToolStripMenuItem;
        private FlexCheckBox FCBWareHouse;
        private FlexCheckBox FCBContactU1;
        private FlexCheckBox FCBContactU2;
        private FlexCheckBox FCBCommodity;
        private long RootKey;
        /// <summary>
        /// Stays null unless something assigns a container, so any cleanup that goes through it
        /// must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Follows the standard dispose pattern: when disposing is true (an explicit Dispose call),
        /// the component container and everything added to it are released. The base dialog's
        /// cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on the explicit path. When disposing is false, or
            // no container was ever created, this step is skipped.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call comes last, so the form's own handles are released after the
            // components that were added to the container.
            base.Dispose(disposing);
        }

    }
}
