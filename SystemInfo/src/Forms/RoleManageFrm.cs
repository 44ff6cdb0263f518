/*
 * Manages roles and their menu permissions: a list of roles on the left and, for the selected
 * role, a two-level grid of permission groups and their items with tri-state check boxes.
 * QueryAllRole loads every role and every stored role-to-menu link, gives each role its own clone
 * of the menu template with ticks set from those links, and DataBinding shows the selected role's
 * tree in the grid. grid_CellChange and ckSelectAll_CheckedChanged keep parent ticks in step with
 * their children. They also create new links in RefInfo and queue stored links for removal in
 * dellist. save hands roleList and dellist to SaveRoleAuth and reloads everything, while add, edit
 * and delete open RoleEditForm or call the DAO and then reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CommonUI.BaseForm;
using BaseInfo;
using CommonUI.DAO;
using CommonUI.Model;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using CommonUI.Authorization;
using FlexGUI.Service;

namespace SystemInfo.Forms
{
    [Auth(FunctionKey = "9AF45FEF-2C2F-4706-B62B-FCF1417BE07A", FunctionSummary = "角色管理", FunctionDesc = "角色管理")]
    public class RoleManageFrm : BaseDialog
    {
        /// <summary>
        /// Raises ToolClick with the tool keys "AddRole", "EditRole", "DelRole" and "Save", which
        /// flexToolbarsManager1_ToolClick switches on, so the keys must match exactly.
        /// </summary>
        private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel RoleManageFrm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RoleManageFrm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RoleManageFrm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RoleManageFrm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RoleManageFrm_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Each list item's Tag holds its RoleInfo, and every handler reads the current role by
        /// casting SelectedItems[0].Tag.
        /// </summary>
        private FlexGUI.Controls.FlexListViewEx flexListViewEx1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Band 0 rows are permission groups and band 1 rows are their child menu items; only the
        /// Check column accepts edits.
        /// </summary>
        private FlexGUI.Controls.FlexDataGridView grid;
        private FlexGUI.Controls.FlexCheckBox ckSelectAll;
        /// <summary>
        /// Two metadata lists, index 0 from ModuleAuth.xml and index 1 from RoleAuth.xml, always
        /// passed together to ChangeColumnStyle.
        /// </summary>
        private List<FlexGUI.Common.FieldMetaInfo>[] fields = new List<FlexGUI.Common.FieldMetaInfo>[2];
        private List<MenuPopedomInfo> list = new List<MenuPopedomInfo>();
        /// <summary>
        /// Stored links to delete on save, shared by all roles, so unticks made under several roles
        /// are saved in one call.
        /// </summary>
        private List<Role_Re_MenuPopedomInfo> dellist = new List<Role_Re_MenuPopedomInfo>();
        /// <summary>
        /// False only while grid_CellChange sets ckSelectAll itself, so the select-all handler can
        /// tell that change from a user click.
        /// </summary>
        private bool IsUserAction = true;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem miAddRole;
        private ToolStripMenuItem miEditRole;
        private ToolStripMenuItem miDelRole;
        /// <summary>
        /// Replaced on every QueryAllRole. Its RoleInfo objects are the same ones held in the list
        /// item Tags, which is how grid edits reach SaveRoleAuth.
        /// </summary>
        private List<RoleInfo> roleList = new List<RoleInfo>();

        /// <summary>
        /// Order matters: field metadata and the menu template must be loaded before QueryAllRole
        /// clones the template and DataBinding styles the grid.
        /// </summary>
        public RoleManageFrm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the designer code sets
            // HideDialogButton back to false.
            this.HideDialogButton = true;
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(this.grid);
            FlexGUI.Helper.GridFormater.SetUpDownKey(this.grid);
            // DataBinding needs these, because ChangeColumnStyle reads fields on every rebind.
            this.fields[0] = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("ModuleAuth.xml");
            this.fields[1] = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("RoleAuth.xml");
            // This menu tree is loaded once and used as the template that QueryAllRole clones for
            // every role.
            this.list = UserInfoDAO.GetAllMenuPopedomGroup();
            this.QueryAllRole();
            this.DataBinding();
         
        }

        /// <summary>
        /// 加载查询所有角色信息
        /// </summary>
        private void QueryAllRole()
        {
            // Remembers the selected role by ObjectID, because the list items are rebuilt from
            // fresh RoleInfo objects and the old references no longer match.
            long current = -1;
            // Nothing is selected on the first call from the constructor, so current stays -1 and
            // no ObjectID matches it.
            if (this.flexListViewEx1.SelectedItems.Count > 0)
            {
                current = (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).ObjectID;
            }
            this.flexListViewEx1.Items.Clear();
            // Fresh RoleInfo objects from the database, so edits not yet saved are lost on every
            // reload.
            this.roleList = UserInfoDAO.GetAllRoleInfos();
            // All links for all roles come back in one call and are then matched to each role and
            // menu item in memory with Find.
            List<Role_Re_MenuPopedomInfo> refList = UserInfoDAO.GetAllRole_Re_MenuPopedomList();
            foreach (RoleInfo item in this.roleList)
            {
                foreach (MenuPopedomInfo menuGroup in this.list)
                {
                    // Each role gets its own deep copy of the menu tree, so ticking items for one
                    // role does not change any other role's list.
                    MenuPopedomInfo dataObj = (MenuPopedomInfo)menuGroup.Clone(true);
                    // Counts down once for each ticked child. With 3 children and 2 links, 1 is
                    // left and the group is null (partly ticked); with 3 links, 0 is left and it
                    // is true; with none, 3 is left and it is false. A group with no children
                    // starts at 0 and so shows as ticked.
                    int childscount = dataObj.ChildAuthList.Count;
                    foreach(MenuPopedomInfo child in dataObj.ChildAuthList)
                    { 
                        // A child's RefInfo is the saved role-to-menu link. Null means the role
                        // does not hold that item yet, and the edit handlers rely on this to tell
                        // a new link from a stored one.
                        child.RefInfo = refList.Find(a => a.RoleID == item.ObjectID && a.MenuPopedomID == child.ObjectID);
                        // Check is a nullable bool. Children are only ever true or false here, and
                        // null is kept for a partly ticked parent.
                        child.Check = child.RefInfo == null ? false : true;
                        if (child.Check != null && (bool)child.Check)
                            childscount--;
                    }
                    //判断父节点是否选中
                    if (childscount == 0)
                        dataObj.Check = true;
                    else if (childscount == dataObj.ChildAuthList.Count)
                        dataObj.Check = false;
                    else
                        dataObj.Check = null;
                    // RoleAuthList receives one cloned group per template group, in the template's
                    // order.
                    item.RoleAuthList.Add(dataObj);
                }
                // The item shows RoleName and carries the RoleInfo in Tag.
                UltraListViewItem ultraItem = new UltraListViewItem(item.RoleName, new object[0]);
                ultraItem.Tag = item;
                this.flexListViewEx1.Items.Add(ultraItem);
                // Restores the earlier selection when the same role is still present after the
                // reload.
                if (item.ObjectID == current)
                {
                    this.flexListViewEx1.SelectedItems.Add(ultraItem);
                }
                // Falls back to the first role, so the grid always has a role to bind whenever at
                // least one role exists.
                if (this.flexListViewEx1.SelectedItems.Count == 0 && this.flexListViewEx1.Items.Count > 0)
                    this.flexListViewEx1.SelectedItems.Add(this.flexListViewEx1.Items[0]);
            }
        }

        /// <summary>
        /// With a selected role, binds that role's tree and expands it. With none, binds an empty
        /// list and makes the grid read-only.
        /// </summary>
        private void DataBinding()
        {
            if (flexListViewEx1.SelectedItems.Count > 0)
            {

                // The grid edits this role's own RoleAuthList through the BindingList, so checkbox
                // changes land directly in the RoleInfo objects that save() passes to
                // SaveRoleAuth.
                this.grid.DataSource = new System.ComponentModel.BindingList<MenuPopedomInfo>((this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).RoleAuthList);
                // Column styles and the band settings below are reapplied after each new
                // DataSource, because every rebind replaces the rows.
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(this.grid, fields);
                grid.DisplayLayout.Bands[0].Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OnTopOnly;
                // Band 1 holds the child menu items, and their column headers are hidden under
                // each parent row.
                grid.DisplayLayout.Bands[1].ColHeadersVisible = false;
                // grid.Rows holds only band 0 rows, so the colours are set on the group rows.
                foreach (UltraGridRow ug in grid.Rows)
                {
                    ug.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
                    ug.Appearance.BackColor2 = System.Drawing.Color.LightYellow;
                    ug.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                    // Every group is expanded, so its child items are visible without extra
                    // clicks.
                    ug.ExpandAll();
                }
            }
            else
            {
                grid.DataSource = new List<MenuPopedomInfo>();
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(this.grid, fields);
                // Read-only, so nothing can be ticked while no role is selected.
                grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                grid.DisplayLayout.Bands[1].HeaderVisible = false;
            }
        }

        /// <summary>
        /// Edit and delete need a selected role and show a warning, "please select a role", when
        /// none is selected.
        /// </summary>
        private void flexToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "AddRole":
                    AddRole();
                    break;
                case "DelRole":
                    // Checked here because DelRole reads SelectedItems[0] without testing for a
                    // selection.
                    if (this.flexListViewEx1.SelectedItems.Count < 1)
                        FlexGUI.Service.MessageService.ShowWarningOK("请选中一个角色进行操作");
                    else if (FlexGUI.Service.MessageService.ShowWarning("确定删除选中的角色？") == DialogResult.Yes)
                    {
                        DelRole();
                    }
                    break;
                case "Save":
                    save();
                    break;
                case "EditRole":
                    if (this.flexListViewEx1.SelectedItems.Count < 1)
                        FlexGUI.Service.MessageService.ShowWarningOK("请选中一个角色进行操作");
                    else
                    {
                        // The edit form gets the same RoleInfo object; the list is reloaded only
                        // when it returns OK.
                        RoleEditForm frm = new RoleEditForm(this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.QueryAllRole();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 增加角色
        /// </summary> 
        private void AddRole()
        {
            // A blank RoleInfo is passed in; when the dialog returns OK, the reload brings in
            // whatever it stored.
            RoleEditForm addFrm = new RoleEditForm(new RoleInfo());
            if (addFrm.ShowDialog() == DialogResult.OK)
            {
                this.QueryAllRole();
            }
        }
        /// <summary>
        /// 刪除角色
        /// </summary>
        private void DelRole()
        {
            // The caller must have made sure a role is selected. With users assigned, the user is
            // asked twice: once by the caller and once below.
            RoleInfo role = this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo;
            // Counts the user-role assignments for this role, so the user can confirm before those
            // users lose the role.
            List<User_RoleInfo> list=UserInfoDAO.GetAllUserToRoleInfos().FindAll(i=>i.RoleID==role.ObjectID);
            if (list != null && list.Count > 0)
            {
                if (FlexGUI.Service.MessageService.ShowWarning(string.Format("有{0}位用户指派了{1}角色，继续删除将解除这些用户此角色的权限，继续删除？", list.Count, role.RoleName)) != DialogResult.Yes)
                {
                    return;
                }
            }
            // After the reload the deleted role's ObjectID no longer matches, so the selection
            // falls back to the first role.
            UserInfoDAO.DeleteRole(role);
            this.QueryAllRole();
           
        }

        /// <summary>
        /// Every role's tree goes to SaveRoleAuth, not only the one shown, together with the queued
        /// deletions.
        /// </summary>
        protected override void save()
        {
            // After saving, QueryAllRole rebuilds every role's permission tree from the database,
            // which discards all in-memory RefInfo objects.
            UserInfoDAO.SaveRoleAuth(roleList, dellist);
            base.save();
            this.QueryAllRole();
            MessageService.ShowInformation("保存成功。");
        }

        /// <summary>
        /// Acts only when exactly one item is selected. If the selection becomes empty, the grid
        /// stays bound to the role shown before.
        /// </summary>
        private void flexListViewEx1_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            if (e.SelectedItems.Count == 1)
            {
                this.DataBinding();
                // IsFlag == 1 marks a built-in role. Its delete commands are hidden and its
                // permissions cannot be edited.
                if ((e.SelectedItems[0].Tag as RoleInfo).IsFlag == 1)
                {
                    this.flexToolbarsManager1.Toolbars[0].Tools["DelRole"].SharedProps.Visible = false;
                    this.miDelRole.Visible = false;
                    this.ckSelectAll.Enabled = false;
                    // With AllowUpdate False no cell accepts edits, so a built-in role's ticks
                    // cannot be changed in the grid.
                    this.grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                }
                else
                {
                    this.flexToolbarsManager1.Toolbars[0].Tools["DelRole"].SharedProps.Visible = true;
                    this.ckSelectAll.Enabled = true;
                    this.miDelRole.Visible = true;
                    this.grid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                }
            }
        }

        /// <summary>
        /// Handles a Check click in three steps: it updates the parent's tri-state, keeps the link
        /// bookkeeping (RefInfo and dellist), then resyncs the select-all box.
        /// </summary>
        private void grid_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Check")
            {
                // Commits the pending cell edit first, so the Check values read below already
                // include this click rather than the value from before it.
                this.grid.UpdateData();
                MenuPopedomInfo current = e.Cell.Row.ListObject as MenuPopedomInfo;
                // Band 1 means a child item was clicked, so the parent's state has to be worked
                // out again from its children.
                if (e.Cell.Row.Band.Index == 1)
                {
                    //子节点选中设置了，处理父节点
                    MenuPopedomInfo p = (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).RoleAuthList.Find(i => i.ObjectID == (e.Cell.Row.ListObject as MenuPopedomInfo).PMenuID);
                    if (p != null)
                    {
                        // Same count-down as in QueryAllRole. For example, ticking the last of 4
                        // children leaves 0, so the parent becomes true; unticking one of them
                        // leaves 1, so it becomes null.
                        int childcount = p.ChildAuthList.Count;
                        foreach (MenuPopedomInfo child in p.ChildAuthList)
                        {
                            if (child.Check != null && (bool)child.Check)
                            {
                                childcount--;
                            }
                        }
                        if (childcount == 0)
                        {
                            p.Check = true;
                        }
                        else if (childcount == p.ChildAuthList.Count)
                        {
                            p.Check = false;
                        }
                        else
                        {
                            p.Check = null;
                        }
                    }
                    // After the UpdateData above, Value already holds the new state of the clicked
                    // cell.
                    if (((bool?)e.Cell.Value) == true)
                    {
                        // When ticking an item that already has a stored link, it is taken back
                        // out of dellist so it is not deleted on save. Otherwise a new link is
                        // created, and SaveRoleAuth is given it through roleList.
                        if (current.RefInfo != null)
                        {
                            if (dellist.Contains(current.RefInfo))
                            {
                                dellist.Remove(current.RefInfo);
                            }
                        }
                        else
                        {
                            // The new link carries the selected role's ObjectID and the item's
                            // ObjectID.
                            current.RefInfo = new Role_Re_MenuPopedomInfo() { MenuPopedomID = current.ObjectID, RoleID = (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).ObjectID };
                        }
                    }
                    else
                    {
                        // When unticking, a link that was never saved is simply dropped. A stored
                        // link is queued in dellist so SaveRoleAuth removes it.
                        if (current.RefInfo != null)
                        {
                            if (current.RefInfo.IsNew)
                                current.RefInfo = null;
                            else
                                dellist.Add(current.RefInfo);
                        }
                    }
                }
                else
                {
                    // A parent clicked out of the indeterminate state is treated as unticked, and
                    // every child then takes the parent's value.
                    if (e.Cell.Value == null)
                        e.Cell.Value = false;
                    // A parent click sets every child to the parent's value and applies the same
                    // link bookkeeping as a single child click.
                    foreach (MenuPopedomInfo child in (e.Cell.Row.ListObject as MenuPopedomInfo).ChildAuthList)
                    {
                        // Value cannot be null here, because the indeterminate case was turned
                        // into false just above.
                        child.Check = (bool)e.Cell.Value;
                        if ((bool)e.Cell.Value)
                        {
                            if (child.RefInfo != null)
                            {
                                if (dellist.Contains(child.RefInfo))
                                {
                                    dellist.Remove(child.RefInfo);
                                }
                            }
                            else
                            {
                                child.RefInfo = new Role_Re_MenuPopedomInfo() { MenuPopedomID = child.ObjectID, RoleID = (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).ObjectID };
                            }
                        }
                        else
                        {
                            if (child.RefInfo != null)
                            {
                                if (child.RefInfo.IsNew)
                                    child.RefInfo = null;
                                else
                                    dellist.Add(child.RefInfo);
                            }
                        }
                    }
                }
                // Commits the values written above before the groups are counted.
                this.grid.UpdateData();
                // c counts the groups that are not fully ticked. For example, 4 groups with 3 true
                // and 1 null leave c at 1, so select-all is cleared.
                int c = (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).RoleAuthList.Count;
                foreach (MenuPopedomInfo child in (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).RoleAuthList)
                {
                    if (child.Check != null && (bool)child.Check)
                    {
                        c--;
                    }
                }
                // The "select all" box shows ticked only when every group is fully ticked, that is
                // when no parent is false or null.
                if (c == 0)
                {
                    // IsUserAction is cleared around the programmatic change, so
                    // ckSelectAll_CheckedChanged returns early instead of re-applying the value to
                    // every row.
                    IsUserAction = false;
                    ckSelectAll.Checked = true;
                    IsUserAction = true;
                }
                else
                {
                    IsUserAction = false;
                    ckSelectAll.Checked = false;
                    IsUserAction = true;
                }
                // Redraws the grid so parent check boxes changed only on the objects, not through
                // their cells, show their new state.
                grid.Refresh();
            }
        }

        /// <summary>
        /// Applies the select-all box to every visible group and child row, and keeps the same link
        /// bookkeeping as grid_CellChange.
        /// </summary>
        private void ckSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only for a real user toggle. Programmatic sets from grid_CellChange are ignored
            // here.
            if (!IsUserAction)
                return;
            // Reused for each child row in turn.
            MenuPopedomInfo current = null;
            foreach (UltraGridRow row in grid.Rows)
            {
                // Rows hidden by a filter are left unchanged, so "select all" affects only the
                // rows the user can see.
                if (row.IsFilteredOut)
                    continue;
                // SetValue is passed false as its second argument, so this does not raise
                // CellChange and the per-cell handler does not run as well. For that reason the
                // link bookkeeping is repeated below for each child.
                row.Cells["Check"].SetValue(ckSelectAll.Checked.ToString(), false);

                // A group's child items are under ChildBands[0]; a group without children skips
                // the inner loop.
                if (row.ChildBands.Count > 0)
                {
                    foreach (UltraGridRow child in row.ChildBands[0].Rows)
                    {
                        if (child.IsFilteredOut)
                            continue;
                        child.Cells["Check"].SetValue(ckSelectAll.Checked.ToString(), false);
                        // From here the link bookkeeping matches the child branch of
                        // grid_CellChange, using the selected role's ObjectID for new links.
                        current = child.ListObject as MenuPopedomInfo;
                        if (ckSelectAll.Checked)
                        {
                            if (current.RefInfo != null)
                            {
                                if (dellist.Contains(current.RefInfo))
                                {
                                    dellist.Remove(current.RefInfo);
                                }
                            }
                            else
                            {
                                current.RefInfo = new Role_Re_MenuPopedomInfo() { MenuPopedomID = current.ObjectID, RoleID = (this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo).ObjectID };
                            }
                        }
                        else
                        {
                            if (current.RefInfo != null)
                            {
                                if (current.RefInfo.IsNew)
                                    current.RefInfo = null;
                                else
                                    dellist.Add(current.RefInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors flexToolbarsManager1_ToolClick and switches on item Name, so the cases must
        /// match the designer names miAddRole, miEditRole and miDelRole.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "miAddRole":
                    AddRole();
                    break;
                case "miEditRole":
                    if (this.flexListViewEx1.SelectedItems.Count < 1)
                        FlexGUI.Service.MessageService.ShowWarningOK("请选中一个角色进行操作");
                    else
                    {
                        RoleEditForm frm = new RoleEditForm(this.flexListViewEx1.SelectedItems[0].Tag as RoleInfo);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.QueryAllRole();
                        }
                    }
                    break;
                case "miDelRole":
                    if (this.flexListViewEx1.SelectedItems.Count < 1)
                        FlexGUI.Service.MessageService.ShowWarningOK("请选中一个角色进行操作");
                    else if (FlexGUI.Service.MessageService.ShowWarning("确定删除选中的角色？") == DialogResult.Yes)
                    {
                        DelRole();
                    }
                    break;
            }  
        }

        /// <summary>
        /// Any mouse button selects the item under the pointer; only the right button also opens
        /// the context menu.
        /// </summary>
        private void flexListViewEx1_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);            
            // Clicks on empty space return null and are ignored, which leaves the current
            // selection unchanged.
            UltraListViewItem item=this.flexListViewEx1.ItemFromPoint(p);
            if (item == null)
                return;
            // The item under the pointer is selected before the context menu opens, so that the
            // Edit and Delete entries act on the item that was right-clicked.
            this.flexListViewEx1.SelectedItems.Add(item,true);
            if (e.Button == MouseButtons.Right)
            {
                // MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(int,
                // int) expects.
                contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Cancelling the update keeps every column except Check read-only, even when AllowUpdate
        /// is True.
        /// </summary>
        private void grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Only the Check column is editable, and any change to any other column is cancelled.
            if (e.Cell.Column.Key != "Check")
            {
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // components owns contextMenuStrip1, which was created with it, so the menu is
            // disposed here.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout: the toolbar dock areas, the role list and the select-all box over the
        /// grid inside the split containers, and the context menu. It also wires every event
        /// handler above. Each toolbar button is created twice under the same key: once in Tools
        /// with its caption and image, and once as the instance placed on the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("操作");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DelRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddRole");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DelRole");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRole");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleManageFrm));
            this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
            this.RoleManageFrm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flexListViewEx1 = new FlexGUI.Controls.FlexListViewEx();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ckSelectAll = new FlexGUI.Controls.FlexCheckBox();
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            this._RoleManageFrm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RoleManageFrm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RoleManageFrm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddRole = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditRole = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelRole = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
            this.RoleManageFrm_Fill_Panel.ClientArea.SuspendLayout();
            this.RoleManageFrm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DesignerFlags = 1;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(FlexGUI.Controls.FlexForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.False;
            this.flexToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.flexToolbarsManager1.ShowFullMenusDelay = 500;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.ShowShortcutsInToolTips = true;
            this.flexToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            ultraToolbar1.Text = "操作";
            this.flexToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.flexToolbarsManager1.ToolbarSettings.PaddingBottom = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingLeft = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingRight = 3;
            this.flexToolbarsManager1.ToolbarSettings.PaddingTop = 3;
            appearance1.Image = global::SystemInfo.Properties.Resources.group_add;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool4.SharedPropsInternal.Caption = "增加角色";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = global::SystemInfo.Properties.Resources.group_delete;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool5.SharedPropsInternal.Caption = "删除角色";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = global::SystemInfo.Properties.Resources.保存;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool6.SharedPropsInternal.Caption = "保存";
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = global::SystemInfo.Properties.Resources.group_edit;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool11.SharedPropsInternal.Caption = "编辑角色";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool11});
            this.flexToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // RoleManageFrm_Fill_Panel
            // 
            // 
            // RoleManageFrm_Fill_Panel.ClientArea
            // 
            this.RoleManageFrm_Fill_Panel.ClientArea.Controls.Add(this.splitContainer1);
            this.RoleManageFrm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.RoleManageFrm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RoleManageFrm_Fill_Panel.Location = new System.Drawing.Point(0, 83);
            this.RoleManageFrm_Fill_Panel.Name = "RoleManageFrm_Fill_Panel";
            this.RoleManageFrm_Fill_Panel.Size = new System.Drawing.Size(578, 271);
            this.RoleManageFrm_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flexListViewEx1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(578, 271);
            this.splitContainer1.SplitterDistance = 145;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 4;
            // 
            // flexListViewEx1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexListViewEx1.Appearance = appearance10;
            this.flexListViewEx1.BindEvents = null;
            this.flexListViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexListViewEx1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance9.Image = global::SystemInfo.Properties.Resources.group;
            this.flexListViewEx1.ItemSettings.Appearance = appearance9;
            this.flexListViewEx1.ItemSettings.HideSelection = false;
            this.flexListViewEx1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.flexListViewEx1.Location = new System.Drawing.Point(5, 5);
            this.flexListViewEx1.Margin = new System.Windows.Forms.Padding(8);
            this.flexListViewEx1.Name = "flexListViewEx1";
            this.flexListViewEx1.ShowGroups = false;
            this.flexListViewEx1.Size = new System.Drawing.Size(135, 266);
            this.flexListViewEx1.TabIndex = 0;
            this.flexListViewEx1.Text = "flexListViewEx1";
            this.flexListViewEx1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.flexListViewEx1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.flexListViewEx1_ItemSelectionChanged);
            this.flexListViewEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flexListViewEx1_MouseDown);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ckSelectAll);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.grid);
            this.splitContainer2.Size = new System.Drawing.Size(431, 271);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 0;
            // 
            // ckSelectAll
            // 
            this.ckSelectAll.BindEvents = null;
            this.ckSelectAll.Location = new System.Drawing.Point(4, 4);
            this.ckSelectAll.Name = "ckSelectAll";
            this.ckSelectAll.Size = new System.Drawing.Size(107, 20);
            this.ckSelectAll.TabIndex = 1;
            this.ckSelectAll.Text = "选择所有权限";
            this.ckSelectAll.CheckedChanged += new System.EventHandler(this.ckSelectAll_CheckedChanged);
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(431, 244);
            this.grid.TabIndex = 20;
            this.grid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_CellChange);
            this.grid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grid_BeforeCellUpdate);
            // 
            // _RoleManageFrm_Toolbars_Dock_Area_Left
            // 
            this._RoleManageFrm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RoleManageFrm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RoleManageFrm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._RoleManageFrm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RoleManageFrm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._RoleManageFrm_Toolbars_Dock_Area_Left.Name = "_RoleManageFrm_Toolbars_Dock_Area_Left";
            this._RoleManageFrm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 362);
            this._RoleManageFrm_Toolbars_Dock_Area_Left.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _RoleManageFrm_Toolbars_Dock_Area_Right
            // 
            this._RoleManageFrm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RoleManageFrm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RoleManageFrm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._RoleManageFrm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RoleManageFrm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(578, 29);
            this._RoleManageFrm_Toolbars_Dock_Area_Right.Name = "_RoleManageFrm_Toolbars_Dock_Area_Right";
            this._RoleManageFrm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 362);
            this._RoleManageFrm_Toolbars_Dock_Area_Right.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _RoleManageFrm_Toolbars_Dock_Area_Top
            // 
            this._RoleManageFrm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RoleManageFrm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RoleManageFrm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._RoleManageFrm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RoleManageFrm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._RoleManageFrm_Toolbars_Dock_Area_Top.Name = "_RoleManageFrm_Toolbars_Dock_Area_Top";
            this._RoleManageFrm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(578, 29);
            this._RoleManageFrm_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // _RoleManageFrm_Toolbars_Dock_Area_Bottom
            // 
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 391);
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.Name = "_RoleManageFrm_Toolbars_Dock_Area_Bottom";
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(578, 0);
            this._RoleManageFrm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddRole,
            this.miEditRole,
            this.miDelRole});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // miAddRole
            // 
            this.miAddRole.Image = global::SystemInfo.Properties.Resources.group_add;
            this.miAddRole.Name = "miAddRole";
            this.miAddRole.Size = new System.Drawing.Size(124, 22);
            this.miAddRole.Text = "增加角色";
            // 
            // miEditRole
            // 
            this.miEditRole.Image = global::SystemInfo.Properties.Resources.group_edit;
            this.miEditRole.Name = "miEditRole";
            this.miEditRole.Size = new System.Drawing.Size(124, 22);
            this.miEditRole.Text = "编辑角色";
            // 
            // miDelRole
            // 
            this.miDelRole.Image = global::SystemInfo.Properties.Resources.group_delete;
            this.miDelRole.Name = "miDelRole";
            this.miDelRole.Size = new System.Drawing.Size(124, 22);
            this.miDelRole.Text = "删除角色";
            // 
            // RoleManageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 391);
            this.Controls.Add(this.RoleManageFrm_Fill_Panel);
            this.Controls.Add(this._RoleManageFrm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._RoleManageFrm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._RoleManageFrm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._RoleManageFrm_Toolbars_Dock_Area_Top);
            this.FormImage = global::SystemInfo.Properties.Resources.group_key;
            this.FormTitle = "角色管理";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RoleManageFrm";
            this.Text = "角色管理";
            this.Controls.SetChildIndex(this._RoleManageFrm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._RoleManageFrm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._RoleManageFrm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._RoleManageFrm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.RoleManageFrm_Fill_Panel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
            this.RoleManageFrm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.RoleManageFrm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
