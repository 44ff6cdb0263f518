/*
 * Keeps two check-box trees consistent when a node is checked, one over the selected user's client
 * list and one over its commodity list, and pushes each change into that tree's grid. Each
 * AfterCheck handler runs only while isCheckedByMyself is true. Before every programmatic
 * CheckedState change it clears that flag and isManAction, so AfterCheck events raised by its own
 * assignments skip their body. A change on the top node sets every node. A change elsewhere
 * cascades down three levels and up through SetParentCheckBox for up to four ancestors, and the
 * top node's resulting state then picks a CheckAll or CheckNeed update. Both handlers end by
 * copying the top node's state into a separate check box.
 */
namespace SystemInfo.Forms
{
    using CommonUI.Model;
    using Infragistics.Win.UltraWinTree;
    using System;
    using System.Windows.Forms;

    public partial class DataLimitFrm : CommonUI.BaseForm.BaseDialog
    {
        /// <summary>
        /// Handles a check change in the client tree. An item must be selected in flexListViewEx1
        /// and its Tag must be a UserInfo, because every data update reads that user's ClientList
        /// through SelectedItems[0].
        /// </summary>
        private void FtvContactU2_AfterCheck(object sender, NodeEventArgs e)
        {
            if (this.isCheckedByMyself)
            {
                int num;
                // Captured before any cascade. An Indeterminate node gives false here, but that
                // case skips all propagation below.
                bool isChecked = e.TreeNode.CheckedState == CheckState.Checked;
                // An Indeterminate node changes no other nodes and no data. Only the check box
                // sync at the end still runs for it.
                if (e.TreeNode.CheckedState != CheckState.Indeterminate)
                {
                    // A change on the top node applies to the whole tree and to all of the user's
                    // clients at once.
                    if (e.TreeNode == this.FtvContactU2.Nodes[0])
                    {
                        // Walks every node after the top in visible order; SetSubtreeCheckState
                        // then reaches the children of collapsed nodes. It sets NextVisibleNode
                        // rather than node, so the top node itself is not set again.
                        for (UltraTreeNode node = this.FtvContactU2.Nodes[0]; node.NextVisibleNode != null; node = node.NextVisibleNode)
                        {
                            // Both flags are reassigned before every single assignment, so each
                            // AfterCheck raised along the walk sees isCheckedByMyself false.
                            this.isManAction = false;
                            this.isCheckedByMyself = false;
                            node.NextVisibleNode.CheckedState = e.TreeNode.CheckedState;
                        }
                        SetSubtreeCheckState(e.TreeNode, e.TreeNode.CheckedState);
                        // With the whole tree in one state, the entire client list is set to
                        // isChecked in one call, given both the user's ClientList and
                        // userCache.ClientList.
                        this.CheckAllSuppliers(isChecked, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList, this.userCache.ClientList);
                        this.gridContactU2.Refresh();
                        this.gridContactU2.UpdateData();
                    }
                    else
                    {
                        // Cascades the new state down at most three levels under the clicked node:
                        // children, grandchildren and great-grandchildren. Nodes deeper than that
                        // are not set by this handler.
                        if (e.TreeNode.Nodes.Count > 0)
                        {
                            foreach (UltraTreeNode child in e.TreeNode.Nodes)
                            {
                                this.isManAction = false;
                                this.isCheckedByMyself = false;
                                // Each level copies from the node set just above it, so all of
                                // them end up with e.TreeNode's state.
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
                        // Recounts ancestors bottom-up, passing each node together with the number
                        // of nodes under its parent. Example: for root > A > B > clicked, the
                        // calls are (clicked, B's child count), (B, A's child count) and (A,
                        // root's child count). The next test finds no parent above root and stops.
                        if ((e.TreeNode.Parent != null) && (e.TreeNode.Parent.Nodes.Count > 0))
                        {
                            num = e.TreeNode.Parent.Nodes.Count;
                            this.SetParentCheckBox(e.TreeNode, num);
                            if (e.TreeNode.Parent.Parent != null)
                            {
                                num = e.TreeNode.Parent.Parent.Nodes.Count;
                                this.SetParentCheckBox(e.TreeNode.Parent, num);
                                if (e.TreeNode.Parent.Parent.Parent != null)
                                {
                                    num = e.TreeNode.Parent.Parent.Parent.Nodes.Count;
                                    this.SetParentCheckBox(e.TreeNode.Parent.Parent, num);
                                    if (e.TreeNode.Parent.Parent.Parent.Parent != null)
                                    {
                                        num = e.TreeNode.Parent.Parent.Parent.Parent.Nodes.Count;
                                        this.SetParentCheckBox(e.TreeNode.Parent.Parent.Parent, num);
                                    }
                                }
                            }
                        }
                        // The root's state after the recount decides whether the data change
                        // covers the whole list or only the nodes that need it.
                        UltraTreeNode root = this.FtvContactU2.Nodes[0];
                        if (isChecked)
                        {
                            // Every node is now checked, so the whole client list is checked in
                            // one call.
                            if (root.CheckedState == CheckState.Checked)
                            {
                                this.CheckAllSuppliers(true, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList, this.userCache.ClientList);
                                this.gridContactU2.UpdateData();
                                this.gridContactU2.Refresh();
                            }
                            else
                            {
                                // Only part of the tree is checked. CheckNeedSuppliers is given
                                // the root, not the clicked node, so it works from the whole tree.
                                this.CheckNeedSuppliers(root, true, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList, CheckState.Checked, this.userCache.ClientList);
                                this.gridContactU2.Refresh();
                                this.gridContactU2.UpdateData();
                            }
                        }
                        else if (root.CheckedState == CheckState.Unchecked)
                        {
                            // Unchecking left nothing checked anywhere, so all clients are
                            // unchecked together.
                            this.CheckAllSuppliers(false, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList, this.userCache.ClientList);
                            this.gridContactU2.Refresh();
                            this.gridContactU2.UpdateData();
                        }
                        else
                        {
                            // Some nodes stay checked, so CheckNeedSuppliers unchecks from the
                            // root with CheckState.Unchecked instead of clearing the whole list.
                            this.CheckNeedSuppliers(root, false, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList, CheckState.Unchecked, this.userCache.ClientList);
                            this.gridContactU2.Refresh();
                            this.gridContactU2.UpdateData();
                        }
                    }
                }
                // Runs for every state, Indeterminate included, and mirrors the root into
                // FCBContactU2. isCheckedByMan is cleared ahead of each assignment, the way the
                // tree steps clear isCheckedByMyself.
                if (this.FtvContactU2.Nodes[0].CheckedState == CheckState.Checked)
                {
                    this.isCheckedByMan = false;
                    this.FCBContactU2.CheckState = CheckState.Checked;
                }
                else if (this.FtvContactU2.Nodes[0].CheckedState == CheckState.Indeterminate)
                {
                    this.isCheckedByMan = false;
                    this.FCBContactU2.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    this.isCheckedByMan = false;
                    this.FCBContactU2.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Follows the same flow for the commodity tree against the selected user's CommodityList.
        /// CheckAllCommodity takes no cached list.
        /// </summary>
        private void FtvCommodity_AfterCheck(object sender, NodeEventArgs e)
        {
            if (this.isCheckedByMyself)
            {
                int num;
                bool isChecked = e.TreeNode.CheckedState == CheckState.Checked;
                if (e.TreeNode.CheckedState != CheckState.Indeterminate)
                {
                    // A top-node change sets the whole tree and all commodities of the selected
                    // user.
                    if (e.TreeNode == this.FtvCommodity.Nodes[0])
                    {
                        // Visible nodes and then collapsed ones are reached, as in the supplier tree.
                        for (UltraTreeNode node = this.FtvCommodity.Nodes[0]; node.NextVisibleNode != null; node = node.NextVisibleNode)
                        {
                            this.isManAction = false;
                            this.isCheckedByMyself = false;
                            node.NextVisibleNode.CheckedState = e.TreeNode.CheckedState;
                        }
                        SetSubtreeCheckState(e.TreeNode, e.TreeNode.CheckedState);
                        this.CheckAllCommodity(isChecked, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList);
                        this.gridCommodity.Refresh();
                        this.gridCommodity.UpdateData();
                    }
                    else
                    {
                        // Same three-level downward cascade as in the client tree, with the flags
                        // cleared before each assignment.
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
                        // Same ancestor recount, reaching at most four levels above the clicked
                        // node.
                        if ((e.TreeNode.Parent != null) && (e.TreeNode.Parent.Nodes.Count > 0))
                        {
                            num = e.TreeNode.Parent.Nodes.Count;
                            this.SetParentCheckBox(e.TreeNode, num);
                            if (e.TreeNode.Parent.Parent != null)
                            {
                                num = e.TreeNode.Parent.Parent.Nodes.Count;
                                this.SetParentCheckBox(e.TreeNode.Parent, num);
                                if (e.TreeNode.Parent.Parent.Parent != null)
                                {
                                    num = e.TreeNode.Parent.Parent.Parent.Nodes.Count;
                                    this.SetParentCheckBox(e.TreeNode.Parent.Parent, num);
                                    if (e.TreeNode.Parent.Parent.Parent.Parent != null)
                                    {
                                        num = e.TreeNode.Parent.Parent.Parent.Parent.Nodes.Count;
                                        this.SetParentCheckBox(e.TreeNode.Parent.Parent.Parent, num);
                                    }
                                }
                            }
                        }
                        if (isChecked)
                        {
                            // The root is read again after the recount. Fully checked means the
                            // whole commodity list can be checked in one call.
                            if (this.FtvCommodity.Nodes[0].CheckedState == CheckState.Checked)
                            {
                                this.CheckAllCommodity(true, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList);
                                this.gridCommodity.Refresh();
                                this.gridCommodity.UpdateData();
                            }
                            else
                            {
                                // Unlike the client tree, the partial case gives
                                // CheckNeedCommodity the clicked node rather than the root.
                                this.CheckNeedCommodity(true, e.TreeNode);
                                this.gridCommodity.Refresh();
                                this.gridCommodity.UpdateData();
                            }
                        }
                        else if (this.FtvCommodity.Nodes[0].CheckedState == CheckState.Unchecked)
                        {
                            // Nothing in the tree remains checked, so the whole commodity list is
                            // cleared.
                            this.CheckAllCommodity(false, (this.flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList);
                            this.gridCommodity.Refresh();
                            this.gridCommodity.UpdateData();
                        }
                        else
                        {
                            // Some commodities stay checked, so only the clicked node is passed
                            // for unchecking.
                            this.CheckNeedCommodity(false, e.TreeNode);
                            this.gridCommodity.Refresh();
                            this.gridCommodity.UpdateData();
                        }
                    }
                }
                // Mirrors the root into FCBCommodity for every state, as the client handler does.
                if (this.FtvCommodity.Nodes[0].CheckedState == CheckState.Checked)
                {
                    this.isCheckedByMan = false;
                    this.FCBCommodity.CheckState = CheckState.Checked;
                }
                else if (this.FtvCommodity.Nodes[0].CheckedState == CheckState.Indeterminate)
                {
                    this.isCheckedByMan = false;
                    this.FCBCommodity.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    this.isCheckedByMan = false;
                    this.FCBCommodity.CheckState = CheckState.Unchecked;
                }
            }
        }
    }
}
