/*
 * Keeps check marks in step across three views: grid rows bound to WareHouseInfo, ContactUnitInfo
 * or CommodityInfo objects, the matching userCache lists, and the trees and header checkboxes that
 * summarize them. A change starts in a grid, from the right-click menu or a header checkbox. The
 * row object's Check is set, copied to the cache entry with the same ObjectID, the grid is
 * refreshed, and a per-kind routine rebuilds the tree and checkbox from the whole cache list.
 * Commodity trees are rebuilt bottom-up, where a checked leaf scores 1 and a partial one 0.5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FlexGUI;
using FlexGUI.Controls;
using FlexGUI.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using BaseInfo.DAO;
using CommonUI;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using CommonInterface;
using CommonUI.Common;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace SystemInfo.Forms
{
    public partial class DataLimitFrm : BaseDialog
    {
        #region 自定义方法
        /// <summary>
        /// 根据商品信息的勾型和Tree去勾选Tree
        /// </summary>
        /// <param name="CommodityCacheList"></param>
        /// <param name="TreeView"></param>
        private void checkCommodityTreeByGrid(List<CommodityInfo> CommodityCacheList, FlexTreeView TreeView)
        {
            // Counts the checked commodities so the tree can take one of three outcomes. An empty
            // list gives 0 == Count, so it takes the fully checked branch.
            int ischeckCount = 0;
            foreach (CommodityInfo co in CommodityCacheList)
            {
                if (co.Check) { ischeckCount++; }
                else { continue; }
            }
            // Example: with 5 items, 5 checked selects the whole tree and 0 checked clears it. Any
            // value in between, such as 2, falls through to the per-node rebuild below.
            if (ischeckCount == CommodityCacheList.Count)// 全选
            {
                this.CheckTreeNode(TreeView, CheckState.Checked);
                // isCheckedByMan is cleared before the header checkbox is set. The CheckedChanged
                // handlers below act on the grid only when that flag is true, so a state computed
                // here is not read back as a user click.
                isCheckedByMan = false;
                FCBCommodity.CheckState = CheckState.Checked;
            }
            else if (ischeckCount == 0)//全不选
            {
                this.CheckTreeNode(TreeView, CheckState.Unchecked);
                isCheckedByMan = false;
                FCBCommodity.CheckState = CheckState.Unchecked;
            }
            else
            {
                // Collects, without duplicates, two keys from the checked items only:
                // Brand_CommoditySort keys for the brand/sort tree and ClassID values for the
                // class tree. For example, two checked items with brand A and sort X yield the
                // single key A_X.
                List<string> stringCheck = new List<string>();
                List<long> classIdCheck = new List<long>();
                foreach (CommodityInfo co in CommodityCacheList)
                {
                    if (co.Check)
                    {
                        if (!stringCheck.Contains(co.Brand + "_" + co.CommoditySort))
                        {
                            stringCheck.Add(co.Brand + "_" + co.CommoditySort);
                        }
                        if (!classIdCheck.Contains(co.ClassID))
                        {
                            classIdCheck.Add(co.ClassID);
                        }
                    }
                }//stringCheck中存储品牌_商品类别对
                // The first tree is matched on brand and sort text, and any other tree argument is
                // matched on class IDs. The else branch always walks FtvCommodity2, and is skipped
                // when its root has no children, because the recursion reads nodes[0].
                if (TreeView == FtvCommodity)
                {
                    ergodicAllNodes(this.FtvCommodity.Nodes[0].Nodes, stringCheck);
                }
                else
                {
                    if (this.FtvCommodity2.Nodes[0].Nodes.Count > 0)
                    {
                        ergodicAllNodesT(this.FtvCommodity2.Nodes[0].Nodes, classIdCheck);
                    }
                }
                // The walk may have set the root to any state through nodes[0].Parent. The root is
                // then forced to Indeterminate, since this branch is reached only when some but
                // not all items are checked.
                isManAction = false;
                isCheckedByMyself = false;
                TreeView.Nodes[0].CheckedState = CheckState.Indeterminate;
                isCheckedByMan = false;
                FCBCommodity.CheckState = CheckState.Indeterminate;
            }
        }
        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="treeView"></param>
        private void clearCheck(FlexTreeView treeView)
        {
            // Starts at the first root node and follows NextVisibleNode in display order,
            // unchecking each node it reaches. Nodes that NextVisibleNode does not return keep
            // their state. Unlike the other setters here, it does not reset the shared flags
            // first.
            UltraTreeNode n = new UltraTreeNode();
            n = treeView.Nodes[0];
            n.CheckedState = CheckState.Unchecked;
            while (n.NextVisibleNode != null)
            {
                n.NextVisibleNode.CheckedState = CheckState.Unchecked;
                n = n.NextVisibleNode;
            }
        }
        /// <summary>
        /// 这是我真能想出的最好的方案了
        /// </summary>
        /// <param name="nodes">子节点总集合，判断是否应该是选中状态</param>
        /// <param name="stringCheck">Grid用Redio判断的   Brand_Sort 对</param>
        private void ergodicAllNodes(TreeNodesCollection nodes, List<string> stringCheck)
        {
            // Scores the children to pick the parent's state: Checked adds 1, Indeterminate adds
            // 0.5 and Unchecked adds 0. Example: four children, three Checked and one
            // Indeterminate, give 3.5, which is below 4, so the parent is Indeterminate. Two
            // Indeterminate children alone give 1.0, which also makes it Indeterminate.
            double count = 0;
            foreach (UltraTreeNode n in nodes)
            {
                // A node with children is resolved first by recursion, and that call ends by
                // setting this node's own state through nodes[0].Parent. So the scoring after the
                // if/else sees its final value.
                if (n.Nodes.Count > 0)
                {
                    ergodicAllNodes(n.Nodes, stringCheck);//掉自己堪定父节点状态
                }
                else
                {
                    // A leaf is matched by its parent's text, "_", then its own text. The parent
                    // node therefore stands for the brand and the leaf for the commodity sort, the
                    // same shape the caller builds from Brand and CommoditySort.
                    if (stringCheck.Contains(n.Parent.Text + "_" + n.Text))
                    {//选中状态需要检查的有
                        // A matching leaf becomes Checked only when the number of checked cached
                        // commodities with that brand and sort equals the count from
                        // UserInfoDAO.GetBrandSortCount for the current user; otherwise it is
                        // Indeterminate. Example: a count of 6 with 4 checked in the cache gives
                        // Indeterminate. The lookup runs once per matching leaf, and the cache
                        // comparison trims the node texts but not the cached fields.
                        long commodityRel = UserInfoDAO.GetBrandSortCount(n.Parent.Text.Trim(), n.Text.Trim(), AuthHelper.currentUser.ObjectID);//在数据库中查询
                        long userCacheHasCheck = 0;
                        foreach (CommodityInfo com in userCache.CommodityList)
                        {
                            if (com.Brand == n.Parent.Text.Trim() && com.CommoditySort == n.Text.Trim() && com.Check)
                                userCacheHasCheck++;
                            else continue;
                        }

                        // Every CheckedState assignment in these routines is preceded by clearing
                        // isManAction and isCheckedByMyself. Keep that pairing when adding
                        // assignments, so they are handled like the existing ones.
                        if (commodityRel == userCacheHasCheck) { isManAction = false; isCheckedByMyself = false; n.CheckedState = CheckState.Checked; }
                        else { isManAction = false; isCheckedByMyself = false; n.CheckedState = CheckState.Indeterminate; }
                    }
                    else
                    {
                        isManAction = false; isCheckedByMyself = false; n.CheckedState = CheckState.Unchecked;
                    }
                }
                if (n.CheckedState == CheckState.Checked) { count++; }
                else if (n.CheckedState == CheckState.Indeterminate) { count = count + 0.5; }
            }
            // The parent is reached through the first child, so nodes must not be empty. A total
            // of zero, meaning every child is Unchecked, makes the parent Unchecked.
            if (count == nodes.Count && count > 0) { isManAction = false; isCheckedByMyself = false; nodes[0].Parent.CheckedState = CheckState.Checked; }
            else if (count < nodes.Count && count > 0) { isManAction = false; isCheckedByMyself = false; nodes[0].Parent.CheckedState = CheckState.Indeterminate; }
            else { isManAction = false; isCheckedByMyself = false; nodes[0].Parent.CheckedState = CheckState.Unchecked; }
        }
        /// <summary>
        /// 反相版
        /// </summary>
        /// <param name="nodes">子节点总集合，判断是否应该是选中状态</param>
        /// <param name="classIdCheck">Grid用Redio判断的  classId 集合</param>
        private void ergodicAllNodesT(TreeNodesCollection nodes, List<long> classIdCheck)
        {
            // Uses the same bottom-up scoring as the brand/sort walk. Leaves are identified by
            // their Key, converted with SysConvert.TryToInt64 and compared with the ClassID set.
            double count = 0;
            foreach (UltraTreeNode n in nodes)
            {
                if (n.Nodes.Count > 0)
                {
                    ergodicAllNodesT(n.Nodes, classIdCheck);//掉自己堪定父节点状态
                }
                else
                {
                    if (classIdCheck.Contains(SysConvert.TryToInt64(n.Key)))
                    {//选中状态需要检查的有
                        // The full count is the number of commodities
                        // Commodity.GetCommodityByClassID returns for the current user context.
                        // The leaf is Checked only when the cached commodities with that ClassID
                        // and Check set match that number. Example: 3 returned and 3 checked in
                        // the cache gives Checked; 2 checked gives Indeterminate.
                        long commodityRel = Commodity.GetCommodityByClassID(SysConvert.TryToInt64(n.Key), SystemInfoModule._context.CurrentUserID, SystemInfoModule._context.CurrentUser).Count;//在数据库中查询
                        long userCacheHasCheck = 0;//处于选中的count数
                        foreach (CommodityInfo com in userCache.CommodityList)
                        {
                            if (com.ClassID == SysConvert.TryToInt64(n.Key) && com.Check)
                                userCacheHasCheck++;
                            else continue;
                        }

                        if (commodityRel == userCacheHasCheck) { isManAction = false; isCheckedByMyself = false; n.CheckedState = CheckState.Checked; }
                        else { isManAction = false; isCheckedByMyself = false; n.CheckedState = CheckState.Indeterminate; }
                    }
                    else
                    {
                        isManAction = false; isCheckedByMyself = false; n.CheckedState = CheckState.Unchecked;
                    }
                }
                if (n.CheckedState == CheckState.Checked) { count++; }
                else if (n.CheckedState == CheckState.Indeterminate) { count = count + 0.5; }
            }
            // This first test has no count > 0 condition. Because nodes is non-empty here, a count
            // equal to nodes.Count is already positive.
            if (count == nodes.Count) { isManAction = false; isCheckedByMyself = false; nodes[0].Parent.CheckedState = CheckState.Checked; }
            else if (count < nodes.Count && count > 0) { isManAction = false; isCheckedByMyself = false; nodes[0].Parent.CheckedState = CheckState.Indeterminate; }
            else { isManAction = false; isCheckedByMyself = false; nodes[0].Parent.CheckedState = CheckState.Unchecked; }
        }
        #endregion
        /// <summary>
        /// 弹出ContextMenuStrep菜单
        /// </summary>
        /// <param name="e">鼠标消息参数</param>
        private void gridCommodity_MouseDown(object sender, MouseEventArgs e)
        {
            // Each grid's MouseDown goes to CMSdisplay, which hit-tests the click and may open the
            // shared context menu for that grid.
            CMSdisplay(e, this.gridCommodity);
        }

        private void gridWareHouse_MouseDown(object sender, MouseEventArgs e)
        {
            CMSdisplay(e, this.gridWareHouse);
        }

        private void gridContactU1_MouseDown(object sender, MouseEventArgs e)
        {
            CMSdisplay(e, this.gridContactU1);
        }

        private void gridContactU2_MouseDown(object sender, MouseEventArgs e)
        {
            CMSdisplay(e, this.gridContactU2);
        }

        /// <summary>
        /// ContexMenu菜单操作
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches first on the clicked item's caption and then on the active tab's caption.
            // The case labels, including their embedded spaces, must match the menu and tab texts
            // exactly; a caption that matches no case does nothing.
            switch (e.ClickedItem.Text)
            {
                #region 勾选类
                // Checks every selected row in the active tab's grid, leaving already checked rows
                // checked.
                case "勾      选":
                    switch (this.flexTabControl1.ActiveTab.Text)
                    {
                        case "仓  库":
                            foreach (UltraGridRow var in this.gridWareHouse.Selected.Rows)
                            {
                                // UpdateData commits pending grid edits to the bound objects
                                // before the row object is read. It runs once per selected row.
                                this.gridWareHouse.UpdateData();
                                WareHouseInfo temp = var.ListObject as WareHouseInfo;
                                if (!temp.Check)
                                {
                                    temp.Check = true;
                                }
                                // Copies the row's state to the cache entry with the same
                                // ObjectID. Only the first match is updated because of the break;
                                // a row with no cache entry changes only the grid object.
                                foreach (WareHouseInfo w in userCache.WareHouseList)
                                {
                                    if (w.ObjectID == temp.ObjectID)
                                    {
                                        w.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            // Refresh redraws the grid, then checkWareHouseByGrid rebuilds the
                            // warehouse summary from the cache list.
                            this.gridWareHouse.Refresh();
                            checkWareHouseByGrid();
                            break;
                        case "供应商":
                            foreach (UltraGridRow var in this.gridContactU1.Selected.Rows)
                            {
                                this.gridContactU1.UpdateData();
                                ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                                if (!temp.Check)
                                {
                                    temp.Check = true;
                                }
                                foreach (ContactUnitInfo c in userCache.SupplierList)
                                {
                                    if (c.ObjectID == temp.ObjectID)
                                    {
                                        c.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            this.gridContactU1.Refresh();
                            // Rebuilds the supplier tree from the whole SupplierList. Supplier
                            // calls pass true and client calls pass false.
                            checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                            break;
                        case "客  户":
                            foreach (UltraGridRow var in this.gridContactU2.Selected.Rows)
                            {
                                this.gridContactU2.UpdateData();
                                ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                                if (!temp.Check)
                                {
                                    temp.Check = true;
                                }
                                foreach (ContactUnitInfo c in userCache.ClientList)
                                {
                                    if (c.ObjectID == temp.ObjectID)
                                    {
                                        c.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            this.gridContactU2.Refresh();
                            checkContactTreeByGrid(userCache.ClientList, FtvContactU2, false);
                            break;
                        case "商  品":
                            // Commodity rows differ from the other kinds: there is no UpdateData
                            // call, and only rows not yet checked are changed and copied to the
                            // cache.
                            foreach (UltraGridRow var in this.gridCommodity.Selected.Rows)
                            {
                                CommodityInfo temp = var.ListObject as CommodityInfo;
                                if (!temp.Check)
                                {
                                    temp.Check = true;
                                    foreach (CommodityInfo c in userCache.CommodityList)
                                    {
                                        if (c.ObjectID == temp.ObjectID)
                                        {
                                            c.Check = temp.Check;
                                            break;
                                        }
                                        else { continue; }
                                    }
                                }
                            }
                            this.gridCommodity.Refresh();
                            // Both commodity trees are recomputed from the same cache list, one
                            // matched by brand and sort and the other by class ID.
                            checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                            checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                            break;
                    }
                    break;
                #endregion

                // Flips each selected row's Check and copies the new value to the cache. So two
                // selected rows, one checked and one not, swap states.
                case "反      选":
                    switch (this.flexTabControl1.ActiveTab.Text)
                    {
                        case "仓  库":
                            foreach (UltraGridRow var in this.gridWareHouse.Selected.Rows)
                            {
                                this.gridWareHouse.UpdateData();
                                WareHouseInfo temp = var.ListObject as WareHouseInfo;
                                temp.Check = !temp.Check;
                                foreach (WareHouseInfo w in userCache.WareHouseList)
                                {
                                    if (w.ObjectID == temp.ObjectID)
                                    {
                                        w.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            this.gridWareHouse.Refresh();
                            checkWareHouseByGrid();
                            break;
                        case "供应商":

                            foreach (UltraGridRow var in this.gridContactU1.Selected.Rows)
                            {
                                this.gridContactU1.UpdateData();
                                ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                                temp.Check = !temp.Check;
                                foreach (ContactUnitInfo c in userCache.SupplierList)
                                {
                                    if (temp.ObjectID == c.ObjectID)
                                    {
                                        c.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            this.gridContactU1.Refresh();
                            checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                            break;
                        case "客  户":

                            foreach (UltraGridRow var in this.gridContactU2.Selected.Rows)
                            {
                                this.gridContactU2.UpdateData();
                                ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                                temp.Check = !temp.Check;
                                foreach (ContactUnitInfo c in userCache.ClientList)
                                {
                                    if (temp.ObjectID == c.ObjectID)
                                    {
                                        c.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            this.gridContactU2.Refresh();
                            checkContactTreeByGrid(userCache.ClientList, FtvContactU2, false);
                            break;
                        case "商  品":

                            foreach (UltraGridRow var in this.gridCommodity.Selected.Rows)
                            {
                                CommodityInfo temp = var.ListObject as CommodityInfo;
                                // Same flip for commodity rows. Unlike the Check case, every
                                // selected row is written to the cache here, because each one
                                // changes.
                                temp.Check = !temp.Check;
                                foreach (CommodityInfo c in userCache.CommodityList)
                                {
                                    if (c.ObjectID == temp.ObjectID)
                                    {
                                        c.Check = temp.Check;
                                        break;
                                    }
                                    else { continue; }
                                }
                            }
                            this.gridCommodity.Refresh();
                            checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                            checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                            break;
                    }
                    break;
                #region 全选
                // Sets Check on every grid row and, in a separate loop, on every entry of the
                // cache list. Cache entries with no row in the grid are checked too.
                case "全部勾选":
                    switch (this.flexTabControl1.ActiveTab.Text)
                    {
                        case "仓  库":
                            foreach (UltraGridRow var in this.gridWareHouse.Rows)
                            {
                                WareHouseInfo temp = var.ListObject as WareHouseInfo;
                                temp.Check = true;
                            }
                            foreach (WareHouseInfo w in userCache.WareHouseList)
                            {
                                w.Check = true;
                            }
                            // Update and Refresh redraw the grid so the new marks show before the
                            // tree and checkbox are rebuilt.
                            this.gridWareHouse.Update();
                            this.gridWareHouse.Refresh();
                            checkWareHouseByGrid();
                            break;
                        case "供应商":

                            foreach (UltraGridRow var in this.gridContactU1.Rows)
                            {
                                ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                                temp.Check = true;
                            }
                            foreach (ContactUnitInfo c in userCache.SupplierList)
                            {
                                c.Check = true;
                            }
                            this.gridContactU1.Update();
                            this.gridContactU1.Refresh();
                            checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                            break;
                        case "客  户":

                            foreach (UltraGridRow var in this.gridContactU2.Rows)
                            {
                                ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                                temp.Check = true;
                            }
                            foreach (ContactUnitInfo c in userCache.ClientList)
                            {
                                c.Check = true;
                            }
                            this.gridContactU2.Update();
                            this.gridContactU2.Refresh();
                            checkContactTreeByGrid(userCache.ClientList, FtvContactU2, false);
                            break;
                        case "商  品":

                            foreach (UltraGridRow var in this.gridCommodity.Rows)
                            {
                                CommodityInfo temp = var.ListObject as CommodityInfo;
                                temp.Check = true;
                            }
                            foreach (CommodityInfo c in userCache.CommodityList)
                            {
                                c.Check = true;
                            }
                            // Both commodity trees get the fully checked branch, because every
                            // cached item is now checked.
                            this.gridCommodity.Update();
                            this.gridCommodity.Refresh();
                            checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity);
                            checkCommodityTreeByGrid(userCache.CommodityList, FtvCommodity2);
                            break;
                    }
                    break;
                #endregion

                // Menu items with any other caption are ignored.
                default: break;
            }
        }

        private void CMSdisplay(MouseEventArgs e, FlexDataGridView grid)
        {
            #region     确定点的是什么东西
            // Hit-tests the mouse position against the grid's UI elements. A click on empty space,
            // or on an element with no row context, returns without changing anything.
            Point point = new Point(e.X, e.Y);
            UIElement elem = grid.DisplayLayout.UIElement.ElementFromPoint(point);
            if (elem == null)
                return;
            UltraGridRow row = (UltraGridRow)elem.GetContext(typeof(UltraGridRow));
            if (row == null)
                return;
            // Any button pressed on a row makes it the active row; only a right click goes on to
            // the menu.
            grid.ActiveRow = row;
            #endregion
            if (e.Button == MouseButtons.Right)
            {
                // The menu is offered only for data rows that have a bound object, a non-negative
                // index and are not the add-new row.
                if (row.ListObject != null
                    && row.Index >= 0
                    && !row.IsAddRow)
                {
                    // If the clicked row is already selected, the selection is kept so the menu
                    // acts on all selected rows. Otherwise the selection is replaced by the
                    // clicked row alone.
                    if (!grid.Selected.Rows.Contains(row))
                    {
                        grid.Selected.Rows.Clear();
                        grid.Rows[row.Index].Selected = true;
                    }
                    // The menu opens at the click point only while flexToolbarsManager1 is
                    // visible.
                    if (this.flexToolbarsManager1.Visible)
                        contextMenuStrip1.Show(grid, point);
                }
            }
        }

        /// <summary>
        /// Acts only when isCheckedByMan is true. State set in code after that flag is cleared, as
        /// checkCommodityTreeByGrid does for its checkbox, is not applied back to the grid.
        /// </summary>
        private void FCBWareHouse_CheckedChanged(object sender, EventArgs e)
        {
            if (isCheckedByMan)
            {
                // Checked checks every unchecked row, and unchecked clears every checked row. Rows
                // already in the target state are left alone, and each changed row is copied to
                // WareHouseList by ObjectID.
                if (FCBWareHouse.Checked)
                {
                    foreach (UltraGridRow var in this.gridWareHouse.Rows)
                    {
                        // Commits pending grid edits before each row is read, matching the menu
                        // actions.
                        this.gridWareHouse.UpdateData();
                        WareHouseInfo temp = var.ListObject as WareHouseInfo;
                        if (!temp.Check)
                        {
                            temp.Check = true;
                            foreach (WareHouseInfo w in userCache.WareHouseList)
                            {
                                if (w.ObjectID == temp.ObjectID)
                                {
                                    w.Check = temp.Check;
                                    break;
                                }
                                else { continue; }
                            }
                        }
                    }
                    this.gridWareHouse.Refresh();
                    // The warehouse summary is rebuilt only after all rows are changed, so it sees
                    // the final state of the whole list.
                    checkWareHouseByGrid();
                }
                else
                {
                    foreach (UltraGridRow var in this.gridWareHouse.Rows)
                    {
                        this.gridWareHouse.UpdateData();
                        WareHouseInfo temp = var.ListObject as WareHouseInfo;
                        if (temp.Check)
                        {
                            temp.Check = false;
                            foreach (WareHouseInfo w in userCache.WareHouseList)
                            {
                                if (w.ObjectID == temp.ObjectID)
                                {
                                    w.Check = temp.Check;
                                    break;
                                }
                                else { continue; }
                            }
                        }
                    }
                    this.gridWareHouse.Refresh();
                    checkWareHouseByGrid();
                };
            }
        }

        /// <summary>
        /// Supplier header checkbox, using the same guard and two branches as the warehouse
        /// handler. It keeps SupplierList in step and rebuilds FtvContactU1 with the supplier
        /// argument true.
        /// </summary>
        private void FCBContactU1_CheckedChanged(object sender, EventArgs e)
        {
            if (isCheckedByMan)
            {
                if (FCBContactU1.Checked)
                {
                    foreach (UltraGridRow var in this.gridContactU1.Rows)
                    {
                        this.gridContactU1.UpdateData();
                        ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                        if (!temp.Check)
                        {
                            temp.Check = true;
                            foreach (ContactUnitInfo c in userCache.SupplierList)
                            {
                                if (temp.ObjectID == c.ObjectID)
                                {
                                    c.Check = temp.Check;
                                    break;
                                }
                                else { continue; }
                            }
                        }
                    }
                    this.gridContactU1.Refresh();
                    checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                }
                else
                {
                    // Unchecking clears only rows that were checked and copies each cleared value
                    // to the first SupplierList entry with the same ObjectID.
                    foreach (UltraGridRow var in this.gridContactU1.Rows)
                    {
                        this.gridContactU1.UpdateData();
                        ContactUnitInfo temp = var.ListObject as ContactUnitInfo;
                        if (temp.Check)
                        {
                            temp.Check = false;
                            foreach (ContactUnitInfo c in userCache.SupplierList)
                            {
                                if (temp.ObjectID == c.ObjectID)
                                {
                                    c.Check = temp.Check;
                                    break;
                                }
                                else { continue; }
                            }
                        }
                    }
                    this.gridContactU1.Refresh();
                    // The supplier tree is rebuilt after the rows change, from the full
                    // SupplierList rather than only the grid rows.
                    checkContactTreeByGrid(userCache.SupplierList, FtvContactU1, true);
                }
            }
        }
    }
}
