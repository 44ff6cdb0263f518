/*
 * Handles clicks and checks on the data-permission trees of the DataLimitFrm dialog. A mouse-down
 * on the supplier, client, commodity or product tree selects the clicked node. It then reloads the
 * matching list on the UserInfo held in the Tag of the first selected list-view item, using a DAO
 * query chosen by that node. Each loaded item gets DataAuthID, Check and CheckChanged copied from
 * the userCache entry with the same ObjectID, and the active tab is rebound. A check on the
 * supplier tree pushes the new state down the subtree and up through the ancestors, updates the
 * check flags of the selected user's supplier list, and mirrors the top node's final state into
 * FCBContactU1.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using FlexGUI.Common;
using System.Drawing.Drawing2D;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using CommonUI.Model;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.DAO;
namespace SystemInfo.Forms
{
    /// <summary>
    /// 数据权限查看
    /// </summary>
    public partial class DataLimitFrm : BaseDialog
    {
        #region 供应商treeview选中时
        /// <summary>
        /// 供应商treeview中选中时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtvContactU1_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // Hit-tests the click position. A click on empty tree space gives null, and the
            // handler stops without touching the selection or any list.
            UltraTreeNode node = this.FtvContactU1.GetNodeFromPoint(e.X, e.Y);
            if (node == null)
            {
                return;
            }
            // The node is selected and activated before the list-view check, so the tree highlight
            // follows the click even when no user is selected in the list view.
            node.Selected = true;
            this.FtvContactU1.ActiveNode = node;
            // The Tag is cast directly to StructureInfo, so every node in this tree must carry
            // one; any other Tag type throws InvalidCastException.
            StructureInfo structureInfo = (StructureInfo)node.Tag;
            // Only the first selected list-view item counts. Its Tag supplies the UserInfo whose
            // supplier list is replaced below; with nothing selected, the click only moves the
            // tree selection.
            if (this.flexListViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList.RemoveRange(0, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList.Count);
            // By default the clicked node's own ObjectID is the class filter passed to
            // GetContactUnitByClassIDEx.
            long ObjectId = structureInfo.ObjectID;
            // The node whose ObjectName is 往来单位 is not queried by its own ID. Its ID is swapped
            // for the one ContactUnitDAO returns for the 供应商 class.
            if (structureInfo.ObjectName == "往来单位")
            {
                ObjectId = ContactUnitDAO.GetContactUnitObjectID("供应商");
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList = ContactUnitDAO.GetContactUnitByClassIDEx(ObjectId);
            // Merges cached permission state. For each freshly loaded supplier, the first
            // userCache entry with the same ObjectID supplies the three flags, and break stops at
            // that first match. Loaded suppliers with no cached match keep the values the DAO gave
            // them. The cost is loaded count times cached count; for example, 200 loaded and 50
            // cached means up to 10,000 comparisons.
            foreach (ContactUnitInfo temp1 in (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList)
            {
                foreach (ContactUnitInfo temp2 in userCache.SupplierList)
                {
                    if (temp2.ObjectID == temp1.ObjectID)
                    {
                        temp1.DataAuthID = temp2.DataAuthID;
                        temp1.Check = temp2.Check;
                        temp1.CheckChanged = temp2.CheckChanged;
                        break;
                    }
                }
            }
            // Runs only after the merge, so what DataBinding shows for the active tab already
            // carries the cached flags.
            DataBinding(this.flexTabControl1.ActiveTab);
        }
        #endregion
        #region 客户treeview选中时
        /// <summary>
        /// 客户treeview选中时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtvContactU2_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // Same flow as the supplier tree, but it works on ClientList and the client tree
            // FtvContactU2.
            UltraTreeNode node = this.FtvContactU2.GetNodeFromPoint(e.X, e.Y);
            if (node == null)
            {
                return;
            }
            node.Selected = true;
            this.FtvContactU2.ActiveNode = node;
            StructureInfo structureInfo = (StructureInfo)node.Tag;
            if (this.flexListViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList.RemoveRange(0, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList.Count);
            long ObjectId = structureInfo.ObjectID;
            // Here the 往来单位 node is mapped to the ObjectID of the 客户 class instead of 供应商.
            if (structureInfo.ObjectName == "往来单位")
            {
                ObjectId = ContactUnitDAO.GetContactUnitObjectID("客户");
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList = ContactUnitDAO.GetContactUnitByClassIDEx(ObjectId);
            // Same first-match merge by ObjectID, taken from userCache.ClientList.
            foreach (ContactUnitInfo temp1 in (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList)
            {
                foreach (ContactUnitInfo temp2 in userCache.ClientList)
                {
                    if (temp2.ObjectID == temp1.ObjectID)
                    {
                        temp1.DataAuthID = temp2.DataAuthID;
                        temp1.Check = temp2.Check;
                        temp1.CheckChanged = temp2.CheckChanged;
                        break;
                    }
                }
            }
            // Rebinds after the merge, as in the supplier handler.
            DataBinding(this.flexTabControl1.ActiveTab);
        }
        #endregion
        #region 商品treeview选中时
        /// <summary>
        /// 商品treeview选中时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtvCommodity_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // Uses the Point overload of the hit test; a null result ends the handler.
            UltraTreeNode node = this.FtvCommodity.GetNodeFromPoint(point);
            if (node == null)
            {
                return;
            }
            // These two strings become the filter arguments for GetCommodityByBrandSortEx. A level
            // that is not reached stays an empty string.
            string firstString = "";
            string secondString = "";
            node.Selected = true;
            this.FtvCommodity.ActiveNode = node;
            if (this.flexListViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList.RemoveRange(0, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList.Count);
            // A node directly under the root node sets only the first filter. For example, a node
            // with text " X " under the root queries ("X", "") after Trim.
            if (node.Parent != null && node.Parent.Key == RootKey.ToString())
            {
                firstString = node.Text.Trim();
            }
            else
            {
                // The root itself loads every commodity through GetAllCommodity, merges the cached
                // flags, rebinds and returns early, so the filtered query below is skipped.
                if (node.Key == RootKey.ToString())
                {
                    (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList = BaseInfo.DAO.Commodity.GetAllCommodity();
                    // First-match merge by ObjectID from userCache.CommodityList, the same pattern
                    // as the contact-unit handlers.
                    foreach (CommodityInfo temp1 in (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList)
                    {
                        CommodityInfo temp1Second = temp1;
                        foreach (CommodityInfo temp2 in userCache.CommodityList)
                        {
                            CommodityInfo temp2Second = temp2;
                            if (temp2Second.ObjectID == temp1Second.ObjectID)
                            {
                                temp1Second.DataAuthID = temp2Second.DataAuthID;
                                temp1Second.Check = temp2Second.Check;
                                temp1Second.CheckChanged = temp2Second.CheckChanged;
                                break;
                            }
                        }
                    }
                    // The early return that follows keeps the root from also running the
                    // brand/sort query.
                    DataBinding(this.flexTabControl1.ActiveTab);
                    return;
                }
                // Any deeper node uses its parent's text as the first filter and its own text as
                // the second. For example, node "Y" under "X" under the root queries ("X", "Y"); a
                // node one level deeper still pairs only with its direct parent.
                firstString = node.Parent.Text.Trim();
                secondString = node.Text.Trim();
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList = BaseInfo.DAO.Commodity.GetCommodityByBrandSortEx(firstString, secondString,AuthHelper.currentUser.ObjectID);
            // The filtered query also receives the current user's ObjectID. The loaded list then
            // gets the same first-match merge from userCache.CommodityList.
            foreach (CommodityInfo temp1 in (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList)
            {
                CommodityInfo temp1Second = temp1;
                foreach (CommodityInfo temp2 in userCache.CommodityList)
                {
                    CommodityInfo temp2Second = temp2;
                    if (temp2Second.ObjectID == temp1Second.ObjectID)
                    {
                        temp1Second.DataAuthID = temp2Second.DataAuthID;
                        temp1Second.Check = temp2Second.Check;
                        temp1Second.CheckChanged = temp2Second.CheckChanged;
                        break;
                    }
                }
            }
            // Rebinds the active tab after the merge.
            DataBinding(this.flexTabControl1.ActiveTab);
        }
        #endregion
        #region 产品treeview选中时
        /// <summary>
        /// 产品treeview选中时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtvCommodity2_MouseDown(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            // Unlike the commodity tree, this tree filters by class rather than by text. The root
            // loads all commodities, and any other node queries by its StructureInfo ObjectID.
            UltraTreeNode node = this.FtvCommodity2.GetNodeFromPoint(point);
            if (node == null)
            {
                return;
            }
            node.Selected = true;
            this.FtvCommodity2.ActiveNode = node;
            if (this.flexListViewEx1.SelectedItems.Count == 0)
            {
                return;
            }
            (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList.RemoveRange(0, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList.Count);
            // Root node: loads everything through GetAllCommodity, merges and returns, exactly
            // like the root case of the commodity tree.
            if (node.Key == RootKey.ToString())
            {
                (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList = BaseInfo.DAO.Commodity.GetAllCommodity();
                foreach (CommodityInfo temp1 in (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList)
                {
                    CommodityInfo temp1Second = temp1;
                    foreach (CommodityInfo temp2 in userCache.CommodityList)
                    {
                        CommodityInfo temp2Second = temp2;
                        if (temp2Second.ObjectID == temp1Second.ObjectID)
                        {
                            temp1Second.DataAuthID = temp2Second.DataAuthID;
                            temp1Second.Check = temp2Second.Check;
                            temp1Second.CheckChanged = temp2Second.CheckChanged;
                            break;
                        }
                    }
                }
                DataBinding(this.flexTabControl1.ActiveTab);
                return;
            }
            else
            {
                // Non-root nodes must carry a StructureInfo Tag, whose ObjectID is the class
                // filter.
                long ObjectId = (node.Tag as StructureInfo).ObjectID;
                (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList = BaseInfo.DAO.Commodity.GetCommodityByClassIDEx(ObjectId, AuthHelper.currentUser.ObjectID);
                // The class query result, filtered with the current user's ObjectID as well, gets
                // the usual first-match merge from userCache.CommodityList.
                foreach (CommodityInfo temp1 in (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList)
                {
                    CommodityInfo temp1Second = temp1;
                    foreach (CommodityInfo temp2 in userCache.CommodityList)
                    {
                        CommodityInfo temp2Second = temp2;
                        if (temp2Second.ObjectID == temp1Second.ObjectID)
                        {
                            temp1Second.DataAuthID = temp2Second.DataAuthID;
                            temp1Second.Check = temp2Second.Check;
                            temp1Second.CheckChanged = temp2Second.CheckChanged;
                            break;
                        }
                    }
                }
                // Rebinds once the merge is done.
                DataBinding(this.flexTabControl1.ActiveTab);
            }
        }
        #endregion
        #region 供应商树节点选中时
        /// <summary>
        /// 供应商树节点选中时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FtvContactU1_AfterCheck(object sender, NodeEventArgs e)
        {
            // The body runs only while isCheckedByMyself is true. Every cascading assignment below
            // sets it to false right before changing a CheckedState, so the nested AfterCheck
            // raised by that change finds it false and does nothing here.
            if (this.isCheckedByMyself)
            {
                int siblingCount;
                // Three outcomes. Checked and Unchecked each cascade and update the supplier list,
                // while Indeterminate skips both branches and only reaches the FCBContactU1 sync
                // at the end.
                if (e.TreeNode.CheckedState == CheckState.Checked)
                {
                    // The top node acts as select-all. Its state is forced onto every node in the
                    // tree, and CheckAllSuppliers is called with true for the selected user's
                    // supplier list.
                    if (e.TreeNode == this.FtvContactU1.Nodes[0])
                    {
                        // Walks the chain of visible nodes below the top node and gives each one
                        // the top node's state. NextVisibleNode skips the children of collapsed
                        // nodes; SetSubtreeCheckState below reaches those too.
                        for (UltraTreeNode node = this.FtvContactU1.Nodes[0]; node.NextVisibleNode != null; node = node.NextVisibleNode)
                        {
                            // Both flags are cleared on every pass, because each assignment can
                            // raise its own AfterCheck.
                            this.isManAction = false;
                            this.isCheckedByMyself = false;
                            node.NextVisibleNode.CheckedState = e.TreeNode.CheckedState;
                        }
                        SetSubtreeCheckState(e.TreeNode, e.TreeNode.CheckedState);
                        // SelectedItems[0] is read here without a count check, so a user must be
                        // selected in the list view when the tree is checked.
                        CheckAllSuppliers(true, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList, userCache.SupplierList);
                        // Refresh repaints gridContactU1, and UpdateData commits pending grid
                        // edits to its data source.
                        this.gridContactU1.Refresh();
                        this.gridContactU1.UpdateData();
                    }
                    else
                    {
                        // A non-top node pushes its new state down exactly three levels: children,
                        // grandchildren and great-grandchildren. Anything deeper is not visited
                        // here, unlike SetSubtreeCheckState, which recurses without a limit.
                        if (e.TreeNode.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode child in e.TreeNode.Nodes)
                            {
                                this.isManAction = false;
                                this.isCheckedByMyself = false;
                                child.CheckedState = e.TreeNode.CheckedState;
                                if (child.Nodes.Count <= 0)
                                {
                                    continue;
                                }
                                foreach (UltraTreeNode grandchild in child.Nodes)
                                {
                                    this.isManAction = false;
                                    this.isCheckedByMyself = false;
                                    // Each level copies its parent's state, which by then equals
                                    // the clicked node's state.
                                    grandchild.CheckedState = child.CheckedState;
                                    if (grandchild.Nodes.Count <= 0)
                                    {
                                        continue;
                                    }
                                    foreach (UltraTreeNode greatGrandchild in grandchild.Nodes)
                                    {
                                        this.isManAction = false;
                                        this.isCheckedByMyself = false;
                                        greatGrandchild.CheckedState = grandchild.CheckedState;
                                    }
                                }
                            }
                        }
                        // Recomputes each ancestor's check state from its children, from the
                        // nearest parent upward, for up to four levels. The order matters because
                        // each level's count is taken after the level beneath it has been updated.
                        // siblingCount is the number of siblings at that level. For example, with 5
                        // sibling categories, the parent is judged against 5.
                        if (e.TreeNode.Parent.Nodes.Count > 0)
                        {
                            siblingCount = e.TreeNode.Parent.Nodes.Count;
                            SetParentCheckBox(e.TreeNode, siblingCount);
                            // Each further step runs only when another ancestor exists. For
                            // example, a node two levels below the top makes two calls: (node,
                            // count of its parent's children) and (parent, count of the top node's
                            // children).
                            if (e.TreeNode.Parent.Parent != null)
                            {
                                siblingCount = e.TreeNode.Parent.Parent.Nodes.Count;
                                SetParentCheckBox(e.TreeNode.Parent, siblingCount);
                                if (e.TreeNode.Parent.Parent.Parent != null)
                                {
                                    siblingCount = e.TreeNode.Parent.Parent.Parent.Nodes.Count;
                                    SetParentCheckBox(e.TreeNode.Parent.Parent, siblingCount);
                                    if (e.TreeNode.Parent.Parent.Parent.Parent != null)
                                    {
                                        siblingCount = e.TreeNode.Parent.Parent.Parent.Parent.Nodes.Count;
                                        SetParentCheckBox(e.TreeNode.Parent.Parent.Parent, siblingCount);
                                    }
                                }
                            }
                        }
                        // After the tree settles, the top node's state decides how the list is
                        // updated. If it is fully checked, every supplier is marked; otherwise
                        // CheckNeedSuppliers walks from the top node with CheckState.Checked.
                        UltraTreeNode root = this.FtvContactU1.Nodes[0];
                        if (root.CheckedState == CheckState.Checked)
                        {
                            CheckAllSuppliers(true, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList, userCache.SupplierList);
                            this.gridContactU1.Refresh();
                            this.gridContactU1.UpdateData();
                        }
                        else
                        {
                            // Passes true together with CheckState.Checked, plus both the user's
                            // list and the cached list.
                            CheckNeedSuppliers(root, true, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList, CheckState.Checked, userCache.SupplierList);
                            this.gridContactU1.Refresh();
                            this.gridContactU1.UpdateData();
                        }
                    }
                }
                else if (e.TreeNode.CheckedState != CheckState.Indeterminate)
                {
                    // The unchecked path mirrors the checked one, passing false and
                    // CheckState.Unchecked to the same helpers.
                    if (e.TreeNode == this.FtvContactU1.Nodes[0])
                    {
                        for (UltraTreeNode node = this.FtvContactU1.Nodes[0]; node.NextVisibleNode != null; node = node.NextVisibleNode)
                        {
                            this.isManAction = false;
                            this.isCheckedByMyself = false;
                            // The chain walk reads NextVisibleNode from the node before it, so the
                            // nodes are updated in display order.
                            node.NextVisibleNode.CheckedState = e.TreeNode.CheckedState;
                        }
                        SetSubtreeCheckState(e.TreeNode, e.TreeNode.CheckedState);
                        CheckAllSuppliers(false, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList, userCache.SupplierList);
                        this.gridContactU1.Refresh();
                        this.gridContactU1.UpdateData();
                    }
                    else
                    {
                        // The same three-level downward cascade, now carrying the Unchecked state.
                        if (e.TreeNode.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode child in e.TreeNode.Nodes)
                            {
                                this.isManAction = false;
                                this.isCheckedByMyself = false;
                                child.CheckedState = e.TreeNode.CheckedState;
                                if (child.Nodes.Count <= 0)
                                {
                                    continue;
                                }
                                foreach (UltraTreeNode grandchild in child.Nodes)
                                {
                                    this.isManAction = false;
                                    this.isCheckedByMyself = false;
                                    grandchild.CheckedState = child.CheckedState;
                                    if (grandchild.Nodes.Count <= 0)
                                    {
                                        continue;
                                    }
                                    foreach (UltraTreeNode greatGrandchild in grandchild.Nodes)
                                    {
                                        this.isManAction = false;
                                        this.isCheckedByMyself = false;
                                        greatGrandchild.CheckedState = grandchild.CheckedState;
                                    }
                                }
                            }
                        }
                        // The same bottom-up ancestor recalculation as the checked branch, for up
                        // to four levels.
                        if (e.TreeNode.Parent.Nodes.Count > 0)
                        {
                            siblingCount = e.TreeNode.Parent.Nodes.Count;
                            SetParentCheckBox(e.TreeNode, siblingCount);
                            if (e.TreeNode.Parent.Parent != null)
                            {
                                siblingCount = e.TreeNode.Parent.Parent.Nodes.Count;
                                SetParentCheckBox(e.TreeNode.Parent, siblingCount);
                                if (e.TreeNode.Parent.Parent.Parent != null)
                                {
                                    siblingCount = e.TreeNode.Parent.Parent.Parent.Nodes.Count;
                                    SetParentCheckBox(e.TreeNode.Parent.Parent, siblingCount);
                                    if (e.TreeNode.Parent.Parent.Parent.Parent != null)
                                    {
                                        siblingCount = e.TreeNode.Parent.Parent.Parent.Parent.Nodes.Count;
                                        SetParentCheckBox(e.TreeNode.Parent.Parent.Parent, siblingCount);
                                    }
                                }
                            }
                        }
                        // The test is inverted here. A fully unchecked top node clears every
                        // supplier through CheckAllSuppliers(false, ...), while Checked or
                        // Indeterminate goes through CheckNeedSuppliers with Unchecked.
                        UltraTreeNode root = this.FtvContactU1.Nodes[0];
                        if (root.CheckedState == CheckState.Unchecked)
                        {
                            CheckAllSuppliers(false, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList, userCache.SupplierList);
                            this.gridContactU1.Refresh();
                            this.gridContactU1.UpdateData();
                        }
                        else
                        {
                            // Passes false and CheckState.Unchecked so that CheckNeedSuppliers
                            // works with the unchecked state.
                            CheckNeedSuppliers(root, false, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList, CheckState.Unchecked, userCache.SupplierList);
                            this.gridContactU1.Refresh();
                            this.gridContactU1.UpdateData();
                        }
                    }
                }
                // Copies the top node's final state, Checked, Indeterminate or Unchecked, into
                // FCBContactU1, so the checkbox and the tree agree after every handled check.
                if (this.FtvContactU1.Nodes[0].CheckedState == CheckState.Checked)
                {
                    // isCheckedByMan is set to false before each assignment to the checkbox, the
                    // same pattern the tree assignments follow with their own flags.
                    this.isCheckedByMan = false;
                    this.FCBContactU1.CheckState = CheckState.Checked;
                }
                else if (this.FtvContactU1.Nodes[0].CheckedState == CheckState.Indeterminate)
                {
                    this.isCheckedByMan = false;
                    this.FCBContactU1.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    this.isCheckedByMan = false;
                    this.FCBContactU1.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Recursively assigns state to every descendant of parent, depth first, clearing both
        /// flags before each assignment just as the handlers do. A node without children returns at
        /// once, and the recursion depth equals the subtree depth.
        /// </summary>
        private void SetSubtreeCheckState(UltraTreeNode parent, CheckState state)
        {
            foreach (UltraTreeNode child in parent.Nodes)
            {
                this.isManAction = false;
                this.isCheckedByMyself = false;
                // Each child is set before its own children are visited, so a whole branch is
                // finished before the next sibling starts.
                child.CheckedState = state;
                SetSubtreeCheckState(child, state);
            }
        }
        #endregion
    }
}
