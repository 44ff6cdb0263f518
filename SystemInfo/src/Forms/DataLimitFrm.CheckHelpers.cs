/*
 * Keeps tri-state check trees, header check boxes and the per-item Check flags of commodities,
 * warehouses and contact units in step with one another on this dialog. A Click handler sets
 * isManAction and isCheckedByMyself. The matching BeforeCheck handler then turns the user's toggle
 * into a plain Checked or Unchecked. For FtvCommodity2, AfterCheck pushes that state down to child
 * nodes, up to ancestors through SetParentCheckBox, and into the commodity lists when the root
 * changes. Most programmatic state changes are preceded by clearing those flags, or isCheckedByMan
 * for header boxes, so the handlers can tell their own assignments from the user's. In the other
 * direction, checkWareHouseByGrid and checkContactTreeByGrid count ticked items in the cached
 * lists and set tree nodes and header boxes to Checked, Unchecked or Indeterminate to match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Win.UltraWinListView;
using CommonUI.Model;
using FlexGUI.Common;
using Infragistics.Win;
using CommonUI.Authorization;




namespace SystemInfo.Forms
{
    public partial class DataLimitFrm : BaseDialog
    {
        /// <summary>
        /// 商品类型选择
        /// </summary>
        private void FtvCommodity2_AfterCheck(object sender, NodeEventArgs e)
        {
            // Runs only while isCheckedByMyself is set, which the Click handlers do. Each
            // assignment below clears it first, so any AfterCheck raised by those assignments
            // returns at once, while this call carries on to the end.
            if (isCheckedByMyself)
            {
                // Checked and Unchecked get parallel treatment below. They differ in the value
                // passed to CheckAllCommodity and in how many levels the child loops reach.
                // Indeterminate is left alone.
                if (e.TreeNode.CheckedState == CheckState.Checked)
                {
                    // Ticking the top node walks every node below it in display order through
                    // NextVisibleNode, and SetSubtreeCheckState then reaches collapsed descendants.
                    if (e.TreeNode == FtvCommodity2.Nodes[0])
                    {

                        UltraTreeNode node = FtvCommodity2.Nodes[0];
                        while (node.NextVisibleNode != null)
                        {
                            isManAction = false;
                            isCheckedByMyself = false;
                            // The root's own state is already set by the change being handled, so
                            // the walk starts with the node after it.
                            node.NextVisibleNode.CheckedState = e.TreeNode.CheckedState;
                            node = node.NextVisibleNode;
                        }
                        SetSubtreeCheckState(e.TreeNode, e.TreeNode.CheckedState);
                        // Requires an item to be selected in flexListViewEx1, with a UserInfo in
                        // its Tag. Every commodity of that user and every commodity in userCache
                        // is ticked, then the grid is redrawn and asked to update its data.
                        CheckAllCommodity(true, (((UltraListViewItem)flexListViewEx1.SelectedItems[0]).Tag as UserInfo).CommodityList);
                        gridCommodity.Refresh();
                        gridCommodity.UpdateData();
                    }
                    else
                    {
                        // For a non-root node, the new state is copied down explicitly with one
                        // nested loop per level. This reaches at most four levels below the ticked
                        // node; deeper nodes are not touched here.
                        if (e.TreeNode.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode ChildNode in e.TreeNode.Nodes)
                            {
                                isManAction = false;
                                isCheckedByMyself = false;
                                ChildNode.CheckedState = e.TreeNode.CheckedState;
                                if (ChildNode.Nodes.Count > 0)
                                {
                                    foreach (UltraTreeNode ChildNodeNode in ChildNode.Nodes)
                                    {
                                        isManAction = false;
                                        isCheckedByMyself = false;
                                        ChildNodeNode.CheckedState = ChildNode.CheckedState;
                                        if (ChildNodeNode.Nodes.Count > 0)
                                        {
                                            foreach (UltraTreeNode ChildNodeNodeNode in ChildNodeNode.Nodes)
                                            {
                                                isManAction = false;
                                                isCheckedByMyself = false;
                                                ChildNodeNodeNode.CheckedState = ChildNodeNode.CheckedState;
                                                if (ChildNodeNodeNode.Nodes.Count > 0)
                                                {
                                                    foreach (UltraTreeNode ChildNodeNodeNodeNode in ChildNodeNodeNode.Nodes)
                                                    {
                                                        isManAction = false;
                                                        isCheckedByMyself = false;
                                                        ChildNodeNodeNodeNode.CheckedState = ChildNodeNodeNode.CheckedState;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Ancestors are then recomputed bottom-up, nearest parent first, because
                        // each SetParentCheckBox call reads the states its child level already
                        // holds. Example: ticking a level-3 node makes three calls, updating its
                        // level-2 parent, then the level-1 node, then the level-0 root, after
                        // which Parent.Parent.Parent.Parent is null and the chain stops.
                        if (e.TreeNode.Parent != null && e.TreeNode.Parent.Nodes.Count > 0)
                        {
                            int i = e.TreeNode.Parent.Nodes.Count;
                            SetParentCheckBox(e.TreeNode, i);
                            if (e.TreeNode.Parent.Parent != null)
                            {
                                i = e.TreeNode.Parent.Parent.Nodes.Count;
                                SetParentCheckBox(e.TreeNode.Parent, i);
                                if (e.TreeNode.Parent.Parent.Parent != null)
                                {
                                    i = e.TreeNode.Parent.Parent.Parent.Nodes.Count;
                                    SetParentCheckBox(e.TreeNode.Parent.Parent, i);
                                    if (e.TreeNode.Parent.Parent.Parent.Parent != null)
                                    {
                                        i = e.TreeNode.Parent.Parent.Parent.Parent.Nodes.Count;
                                        SetParentCheckBox(e.TreeNode.Parent.Parent.Parent, i);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.TreeNode.CheckedState == CheckState.Indeterminate)
                {
                    // 什么也不做
                }
                else if (e.TreeNode.CheckedState == CheckState.Unchecked)
                {
                    // Same root handling as in the Checked case, except that every user and cache
                    // commodity is cleared instead of ticked.
                    if (e.TreeNode == FtvCommodity2.Nodes[0])
                    {

                        UltraTreeNode node = FtvCommodity2.Nodes[0];
                        while (node.NextVisibleNode != null)
                        {
                            isManAction = false;
                            isCheckedByMyself = false;
                            node.NextVisibleNode.CheckedState = e.TreeNode.CheckedState;
                            node = node.NextVisibleNode;
                        }
                        SetSubtreeCheckState(e.TreeNode, e.TreeNode.CheckedState);
                        CheckAllCommodity(false, (((UltraListViewItem)flexListViewEx1.SelectedItems[0]).Tag as UserInfo).CommodityList);
                        gridCommodity.Refresh();
                        gridCommodity.UpdateData();
                    }
                    else
                    {
                        // Unticking copies the state down through three nested loops, so at most
                        // three levels below the node are cleared here.
                        if (e.TreeNode.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode ChildNode in e.TreeNode.Nodes)
                            {
                                isManAction = false;
                                isCheckedByMyself = false;
                                ChildNode.CheckedState = e.TreeNode.CheckedState;
                                if (ChildNode.Nodes.Count > 0)
                                {
                                    foreach (UltraTreeNode ChildNodeNode in ChildNode.Nodes)
                                    {
                                        isManAction = false;
                                        isCheckedByMyself = false;
                                        ChildNodeNode.CheckedState = ChildNode.CheckedState;
                                        if (ChildNodeNode.Nodes.Count > 0)
                                        {
                                            foreach (UltraTreeNode ChildNodeNodeNode in ChildNodeNode.Nodes)
                                            {
                                                isManAction = false;
                                                isCheckedByMyself = false;
                                                ChildNodeNodeNode.CheckedState = ChildNodeNode.CheckedState;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Parent states are recomputed in the same bottom-up order as in the
                        // Checked branch, up to four ancestor levels.
                        if (e.TreeNode.Parent != null && e.TreeNode.Parent.Nodes.Count > 0)
                        {
                            int i = e.TreeNode.Parent.Nodes.Count;
                            SetParentCheckBox(e.TreeNode, i);
                            if (e.TreeNode.Parent.Parent != null)
                            {
                                i = e.TreeNode.Parent.Parent.Nodes.Count;
                                SetParentCheckBox(e.TreeNode.Parent, i);
                                if (e.TreeNode.Parent.Parent.Parent != null)
                                {
                                    i = e.TreeNode.Parent.Parent.Parent.Nodes.Count;
                                    SetParentCheckBox(e.TreeNode.Parent.Parent, i);
                                    if (e.TreeNode.Parent.Parent.Parent.Parent != null)
                                    {
                                        i = e.TreeNode.Parent.Parent.Parent.Parent.Nodes.Count;
                                        SetParentCheckBox(e.TreeNode.Parent.Parent.Parent, i);
                                    }
                                }
                            }
                        }
                    }
                }



                // The header box FCBCommodity is set from the root of FtvCommodity. isCheckedByMan
                // is cleared before the box is set, as is done for the other header boxes in this
                // file.
                if (FtvCommodity.Nodes[0].CheckedState == CheckState.Checked)
                {
                    isCheckedByMan = false;
                    FCBCommodity.CheckState = CheckState.Checked;
                }
                else if (FtvCommodity.Nodes[0].CheckedState == CheckState.Indeterminate)
                {
                    isCheckedByMan = false;
                    FCBCommodity.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    isCheckedByMan = false;
                    FCBCommodity.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// 往来单位选择
        /// </summary>        
        private void FtvContactU1_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            // A user click on FtvContactU1 is turned into a two-state toggle: the proposed change
            // is cancelled and the state is set directly. isManAction is cleared before that
            // assignment, so any BeforeCheck it raises passes straight through without being
            // rewritten again.
            if (isManAction)
            {
                // An Indeterminate proposal is never kept; it becomes the opposite of the node's
                // current state. Example: a Checked node whose next proposed state is
                // Indeterminate ends Unchecked, and an Unchecked one ends Checked.
                if (e.NewValue == CheckState.Indeterminate)
                {
                    if (e.TreeNode.CheckedState == CheckState.Checked)
                    {
                        isManAction = false;
                       
                        e.TreeNode.CheckedState = CheckState.Unchecked;
                        e.Cancel = true;
                    }
                    else
                    {
                        isManAction = false;
                        e.TreeNode.CheckedState = CheckState.Checked;
                        e.Cancel = true;
                    }
                }
                else if (e.NewValue == CheckState.Checked)
                {
                    // Checked and Unchecked proposals are also cancelled and then re-applied
                    // directly with isManAction cleared, which gives the same end state through
                    // the guarded path.
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Checked;
                    e.Cancel = true;
                }
                else
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Unchecked;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same two-state toggle as FtvContactU1_BeforeCheck, applied to the second contact-unit
        /// tree.
        /// </summary>
        private void FtvContactU2_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            if (isManAction)
            {
                if (e.NewValue == CheckState.Indeterminate)
                {
                    if (e.TreeNode.CheckedState == CheckState.Checked)
                    {
                        isManAction = false;

                        e.TreeNode.CheckedState = CheckState.Unchecked;
                        e.Cancel = true;
                    }
                    else
                    {
                        isManAction = false;
                        e.TreeNode.CheckedState = CheckState.Checked;
                        e.Cancel = true;
                    }
                }
                else if (e.NewValue == CheckState.Checked)
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Checked;
                    e.Cancel = true;
                }
                else
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Unchecked;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 商品类型选择
        /// </summary>        
        private void FtvCommodity_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            // Same two-state toggle, applied to FtvCommodity.
            if (isManAction)
            {
                if (e.NewValue == CheckState.Indeterminate)
                {
                    if (e.TreeNode.CheckedState == CheckState.Checked)
                    {
                        isManAction = false;

                        e.TreeNode.CheckedState = CheckState.Unchecked;
                        e.Cancel = true;
                    }
                    else
                    {
                        isManAction = false;
                        e.TreeNode.CheckedState = CheckState.Checked;
                        e.Cancel = true;
                    }
                }
                else if (e.NewValue == CheckState.Checked)
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Checked;
                    e.Cancel = true;
                }
                else
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Unchecked;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 商品类型选择2
        /// </summary>        
        private void FtvCommodity2_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            // Same two-state toggle, applied to FtvCommodity2. Only isManAction is cleared here,
            // so isCheckedByMyself is still set from the Click handler. If the assignment raises
            // AfterCheck, FtvCommodity2_AfterCheck therefore acts on it and spreads the state.
            if (isManAction)
            {
                if (e.NewValue == CheckState.Indeterminate)
                {
                    if (e.TreeNode.CheckedState == CheckState.Checked)
                    {
                        isManAction = false;

                        e.TreeNode.CheckedState = CheckState.Unchecked;
                        e.Cancel = true;
                    }
                    else
                    {
                        isManAction = false;
                        e.TreeNode.CheckedState = CheckState.Checked;
                        e.Cancel = true;
                    }
                }
                else if (e.NewValue == CheckState.Checked)
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Checked;
                    e.Cancel = true;
                }
                else
                {
                    isManAction = false;
                    e.TreeNode.CheckedState = CheckState.Unchecked;
                    e.Cancel = true;
                }
            }
        }

        //往来单位选择
        private void FtvContactU1_Click(object sender, EventArgs e)
        {
            // Sets both flags so the check handlers act on the next change as a user action; the
            // handlers clear them again before their own assignments. The flags are shared by all
            // four trees rather than kept per tree.
            isManAction = true;
            isCheckedByMyself = true;
        }


        //往来单位选择
        private void FtvContactU2_Click(object sender, EventArgs e)
        {
            // Sets the same shared flags as FtvContactU1_Click, for the second contact-unit tree.
            isManAction = true;
            isCheckedByMyself = true;
        }

        //商品类型选择
        private void FtvCommodity_Click(object sender, EventArgs e)
        {
            // Sets the same shared flags, for FtvCommodity.
            isManAction = true;
            isCheckedByMyself = true;
        }

        //商品类型选择2
        private void FtvCommodity2_Click(object sender, EventArgs e)
        {
            // Sets the same shared flags, for FtvCommodity2, whose AfterCheck handler depends on
            // isCheckedByMyself being set here.
            isManAction = true;
            isCheckedByMyself = true;
        }

        /// <summary>
        /// 控制父节点，被选择数目，
        /// </summary>
        /// <param name="node"></param>
        /// <param name="i"></param>
        private void SetParentCheckBox(UltraTreeNode node, int i)
        {
            // Recomputes the parent from its children alone. i starts at the child count and drops
            // by one for each child that is Checked or Indeterminate, so 0 means every child has
            // some tick and the full count means none has.
            i = node.Parent.Nodes.Count;
            foreach (UltraTreeNode childNode in node.Parent.Nodes)
            {
                if (childNode.CheckedState == CheckState.Checked || childNode.CheckedState == CheckState.Indeterminate)
                {
                    i -= 1;
                }
            }
            // Every child has some tick: the parent is Checked, unless any child is only partly
            // ticked, in which case it is Indeterminate. Example: children Checked, Indeterminate,
            // Checked give i = 0 and flag = true, so the parent becomes Indeterminate.
            if (i == 0)
            {
                Boolean flag = false;
                foreach (UltraTreeNode childNode in node.Parent.Nodes)
                {
                    if (childNode.CheckedState == CheckState.Indeterminate)
                    {
                        flag = true;
                        break;
                    }

                }
                if (flag)
                {
                    isManAction = false;
                    isCheckedByMyself = false;
                    node.Parent.CheckedState = CheckState.Indeterminate;
                }
                else
                {
                    isManAction = false;
                    isCheckedByMyself = false;
                    node.Parent.CheckedState = CheckState.Checked;
                }
            }
            else if (i == node.Parent.Nodes.Count)
            {
                // No child has any tick, so the parent is cleared.
                isManAction = false;
                isCheckedByMyself = false;
                node.Parent.CheckedState = CheckState.Unchecked;
            }
            else
            {
                // Some but not all children are ticked. Example: three children with one Checked
                // give i = 2, which is neither 0 nor 3, so the parent becomes Indeterminate.
                isManAction = false;
                isCheckedByMyself = false;
                node.Parent.CheckedState = CheckState.Indeterminate;
            }
        }


        /// <summary>
        /// 往来单位全选操作
        /// </summary>
        /// <param name="yesOrNo">全选或全不选</param>
        /// <param name="contactUnitList"></param>
        /// <param name="SupOrClient"></param>
        private void CheckAllSuppliers(bool yesOrNo, List<ContactUnitInfo> contactUnitList, List<ContactUnitInfo> SupOrClient)
        {
            // Sets the same Check value on every unit of both lists. The tree itself is not
            // touched here.
            foreach (ContactUnitInfo cui in contactUnitList)
            {
                cui.Check = yesOrNo;

            }
            foreach (ContactUnitInfo cui in SupOrClient)
            {
                    cui.Check = yesOrNo;

            }
        }

        private void CheckNeedSuppliers(UltraTreeNode currentN, bool yesOrNo, List<ContactUnitInfo> contactList, CheckState Cstate, List<ContactUnitInfo> SupOrClient)
        {
            // Walks forward from currentN along visible nodes, never examining currentN itself.
            // For each node whose state equals Cstate, units in either list whose ClassID equals
            // the node's Key, converted by TryToInt64, get Check = yesOrNo. Example: with Cstate
            // Checked, a Checked node whose key converts to 12 sets every unit with ClassID 12.
            while (currentN.NextVisibleNode != null)
            {
                if (currentN.NextVisibleNode.CheckedState == Cstate)
                {
                    foreach (ContactUnitInfo cui in contactList)
                    {
                        if (cui.ClassID == currentN.NextVisibleNode.Key.TryToInt64())
                        {
                            cui.Check = yesOrNo;
                        }
                    }
                    foreach (ContactUnitInfo cui in SupOrClient)
                    {
                        if (cui.ClassID == currentN.NextVisibleNode.Key.TryToInt64())
                        {
                            cui.Check = yesOrNo;
                        }
                    }

                }
               
                currentN = currentN.NextVisibleNode;
            }
        }
 


        /// <summary>
        /// 商品类型选择-商品选择区全选操作
        /// </summary>
        /// <param name="yesOrNo">全选或全不选</param>
        /// <param name="commodityList"></param>
        private void CheckAllCommodity(bool yesOrNo, List<CommodityInfo> commodityList)
        {
            // Sets Check on every commodity in the given list and on every one in
            // userCache.CommodityList, so the caller's list and the cache agree after an all-on or
            // all-off action.
            foreach (CommodityInfo commodity in commodityList)
            {
                commodity.Check = yesOrNo;
            }

            foreach (CommodityInfo commodity in userCache.CommodityList)
            {
                commodity.Check = yesOrNo;
            }

        }

        private void CheckNeedCommodity(bool yesOrNo, UltraTreeNode currentN)
        {
            // Level 1 nodes match by brand name and level 2 nodes by commodity sort, comparing
            // against the trimmed node text. For a matched user item, the cache entry with the
            // same ObjectID is then set to the same value; other cache entries are left as they
            // were.
            foreach (CommodityInfo commodity in (((UltraListViewItem)flexListViewEx1.SelectedItems[0]).Tag as UserInfo).CommodityList)
            {
                // Nodes at level 0, or at level 3 and deeper, match neither test, so they change
                // nothing.
                if (currentN.Level == 1)
                {
                    if (commodity.Brand == currentN.Text.Trim())
                    {
                        commodity.Check = yesOrNo;
                    }
                }
                if (currentN.Level == 2)
                {
                    if (commodity.CommoditySort == currentN.Text.Trim())
                    {
                        commodity.Check = yesOrNo;
                    }
                }
                // The cache is scanned once for each user commodity. The node-match condition is
                // repeated here, so cache entries change only for user commodities that matched
                // this node.
                foreach (CommodityInfo ucCommodity in userCache.CommodityList)
                {
                    if (ucCommodity.ObjectID == commodity.ObjectID && ((currentN.Level == 1 && commodity.Brand == currentN.Text.Trim()) || (currentN.Level == 2 && commodity.CommoditySort == currentN.Text.Trim())))
                    {
                        ucCommodity.Check = yesOrNo;
                    }
                }
            }
        }

        /// <summary>
        /// 树节点全选或全不选操作
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="state"></param>
        private void CheckTreeNode(FlexTreeView tree, CheckState state)
        {
            // The new node is discarded at once and replaced by the root. Only the root and the
            // visible nodes after it are set, with flags cleared before each assignment.
            UltraTreeNode node = new UltraTreeNode();
            node = tree.Nodes[0];
            isManAction = false;
            isCheckedByMyself = false;
            node.CheckedState = state;

            // Nodes under a collapsed parent are not visible, so this walk does not reach them.
            while (node.NextVisibleNode != null)
            {
                isManAction = false;
                isCheckedByMyself = false;
                node.NextVisibleNode.CheckedState = state;
                node = node.NextVisibleNode;
            }
        }


        /// <summary>
        /// Visits each visible node after currentNode by recursing one step at a time, and updates
        /// every node whose Key converts to classID. The starting node itself is never compared.
        /// The walk always runs to the last visible node, so nodes with duplicate keys are all
        /// updated.
        /// </summary>
        private void checkWhenItemSelection(UltraTreeNode currentNode, Int64 classID, CheckState state)
        {
            if (currentNode.NextVisibleNode != null)
            {
                if (currentNode.NextVisibleNode.Key.TryToInt64() == classID)
                {
                    // A class node with children takes its state from them, and subm counts the
                    // children not already in state. Example: three children, two Checked, with
                    // state Checked give subm 1, so the node becomes Indeterminate; a count of 0
                    // would set it to state.
                    if (currentNode.NextVisibleNode.Nodes.Count > 0)
                    {
                        int subm = currentNode.NextVisibleNode.Nodes.Count;
                        foreach (UltraTreeNode node in currentNode.NextVisibleNode.Nodes)
                        {
                            if (node.CheckedState == state)
                            {
                                subm--;
                            }
                        }
                        if (subm == 0)
                            currentNode.NextVisibleNode.CheckedState = state;
                        else if (subm > 0) currentNode.NextVisibleNode.CheckedState = CheckState.Indeterminate;
                    }
                    else
                    {
                        // A leaf class node takes state directly, and then its parent is
                        // recomputed from how many siblings are Checked. All of them gives
                        // Checked, none gives Unchecked, and any other count gives Indeterminate.
                        // Indeterminate siblings count as not Checked here. Example: four
                        // siblings, all Checked, set the parent Checked.
                        currentNode.NextVisibleNode.CheckedState = state;
                        if (currentNode.NextVisibleNode.Parent != null)
                        {
                            int subNum = 0;
                            foreach (UltraTreeNode node in currentNode.NextVisibleNode.Parent.Nodes)
                            {
                                if (node.CheckedState == CheckState.Checked)
                                {
                                    subNum++;
                                }
                            }
                            if (subNum == currentNode.NextVisibleNode.Parent.Nodes.Count)
                                currentNode.NextVisibleNode.Parent.CheckedState = CheckState.Checked;
                            else if (subNum == 0)
                                currentNode.NextVisibleNode.Parent.CheckedState = CheckState.Unchecked;
                            else currentNode.NextVisibleNode.Parent.CheckedState = CheckState.Indeterminate;
                        }
                    }
                    // Both branches step to the next visible node and recurse; they differ only in
                    // the update made above.
                    currentNode = currentNode.NextVisibleNode;
                    checkWhenItemSelection(currentNode, classID, state);
                }
                else
                {
                    currentNode = currentNode.NextVisibleNode;
                    checkWhenItemSelection(currentNode, classID, state);
                }
            }
        }


        private void checkWareHouseByGrid()
        {
            // Sets the warehouse header box FCBWareHouse from how many cached warehouses have
            // Check set.
            Int32 subNum = 0;
     
            foreach (WareHouseInfo commodity in userCache.WareHouseList)
            {
                if (commodity.Check)
                {
                    subNum++;
                }
            }
           
            // When all are ticked, the box is set Checked only if it is not already Checked. An
            // empty WareHouseList gives 0 == 0 and lands here too, so the box becomes Checked.
            if (subNum == userCache.WareHouseList.Count)
            {
                if (FCBWareHouse.CheckState == CheckState.Unchecked || FCBWareHouse.CheckState == CheckState.Indeterminate)
                {
                    isCheckedByMan = false;
                    FCBWareHouse.CheckState = CheckState.Checked;
                }
            }
            else if (subNum > 0)
            {
                // When some but not all are ticked, the box is always set Indeterminate.
                isCheckedByMan = false;
                FCBWareHouse.CheckState = CheckState.Indeterminate;
            }
            else
            {
                // When none are ticked, the box is cleared only when its Checked property reports
                // true.
                if (FCBWareHouse.Checked)
                {
                    isCheckedByMan = false;
                    FCBWareHouse.CheckState = CheckState.Unchecked;
                }

            }
        }

        /// <summary>
        /// 检查往来单位与树是否需要联动
        /// </summary>        
        private void checkContactTreeByGrid( List<ContactUnitInfo> ContactCacheList, FlexTreeView TreeView, Boolean isCus)
        {
            // Same counting, applied to a contact-unit list. isCus picks FCBContactU1 when true
            // and FCBContactU2 otherwise, and TreeView is the tree that gets updated.
            Int32 subNum = 0;

            foreach (ContactUnitInfo contactUnit in ContactCacheList)
            {
                if (contactUnit.Check)
                {
                    subNum++;
                }
            }

            // All units ticked: every visible node is set Checked through CheckTreeNode. An empty
            // list also satisfies 0 == 0 and takes this branch. isCheckedByMan is cleared only
            // before the header box is set.
            if (subNum == ContactCacheList.Count)
            {
                CheckTreeNode(TreeView, CheckState.Checked);
                isCheckedByMan = false;
                if (isCus)
                {
                    FCBContactU1.CheckState = CheckState.Checked;
                }
                else
                {
                    FCBContactU2.CheckState = CheckState.Checked;
                }

            }
            else if (subNum == 0)
            {
                // No unit ticked: every visible node is cleared, and then the header box is
                // cleared.
                CheckTreeNode(TreeView, CheckState.Unchecked);
                isCheckedByMan = false;
                if (isCus)
                {
                    FCBContactU1.CheckState = CheckState.Unchecked;
                }
                else
                {
                    FCBContactU2.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                // Class IDs with ticked units go in checkedClassIds and those with unticked units
                // in uncheckedClassIds. A class with both kinds appears in both lists. Because the
                // unchecked pass runs second, it leaves such a class node Indeterminate or
                // Unchecked.
                List<Int64> checkedClassIds = new List<Int64>();
                List<Int64> uncheckedClassIds = new List<Int64>();

                foreach (var cNode in ContactCacheList)
                {
                    if (cNode.Check)
                    {
                        if (!checkedClassIds.Contains(cNode.ClassID))
                        {
                            checkedClassIds.Add(cNode.ClassID);
                        }
                    }
                    else
                    {
                        if (!uncheckedClassIds.Contains(cNode.ClassID))
                        {
                            uncheckedClassIds.Add(cNode.ClassID);
                        }
                    }
                }
                // Each class ID starts a fresh walk from the root. Example: units in class 5
                // (ticked), class 5 (unticked) and class 7 (ticked) give checked {5, 7} and
                // unchecked {5}. Node 7 ends Checked, and node 5 is visited again by the second
                // pass.
                foreach (Int64 item in checkedClassIds)
                {
                    UltraTreeNode node = TreeView.Nodes[0];
                    checkWhenItemSelection(node, item, CheckState.Checked);
                }

                foreach (Int64 item in uncheckedClassIds)
                {
                    UltraTreeNode node = TreeView.Nodes[0];
                    checkWhenItemSelection(node, item, CheckState.Unchecked);
                }
                // Whatever the walks left on the root, it is then set to Indeterminate, since some
                // but not all units are ticked. Both tree flags are cleared first.
                isManAction = false;
                isCheckedByMyself = false;
                TreeView.Nodes[0].CheckedState = CheckState.Indeterminate;

                // The header box picked by isCus is set to match the root.
                isCheckedByMan = false;
                if (isCus)
                {
                    FCBContactU1.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    FCBContactU2.CheckState = CheckState.Indeterminate;
                }
            }
        }      
    }
}
