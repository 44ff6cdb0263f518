/*
 * Manages users and their role assignments: a searchable list of users on the left, a grid of role
 * check boxes for the selected user, and a grid of the permissions those checked roles grant. The
 * constructor loads roles, menu permission groups, users, user-role links and role-permission
 * links through UserInfoDAO, then builds RoleDetailPopedomLst, which holds each role's resolved
 * permissions. Role edits for each user live in UserID_RolelstDict, a cache of deep-copied role
 * lists keyed by user ObjectID that is filled on first selection. Save walks that cache and
 * inserts or deletes link rows to match the check boxes. Users whose UserName is null or empty
 * count as having no login account: they show the offline icon, get no roles and are the ones the
 * delete paths target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using  Infragistics.Win.UltraWinListView;
using System.Collections;
using Infragistics.Win.UltraWinEditors;
using FlexGUI.Helper;

namespace SystemInfo.Forms
{
    [global::CommonUI.Authorization.Auth(FunctionKey = "7A4F300A-B29A-4393-BB60-EA12455D09FD", FunctionSummary = "用户管理", FunctionDesc = "用户管理")]
    public partial class UserManageFrm : global::CommonUI.BaseForm.BaseDialog
    {
        /// <summary>
        /// 成员构造 角色字段
        /// </summary>
        List<FlexGUI.Common.FieldMetaInfo> Fields1 = new List<FlexGUI.Common.FieldMetaInfo>();
        /// <summary>
        /// Field metadata loaded from "UserManagePopeDom.xml" that shapes the permissions grid
        /// (grid2), in the same way Fields1 shapes the roles grid.
        /// </summary>
        List<FlexGUI.Common.FieldMetaInfo> Fields2 = new List<FlexGUI.Common.FieldMetaInfo>();

        /// <summary>
        /// 角色——角色对应详细权限
        /// </summary>
        List<CommonUI.Model.RoleInfo> RoleDetailPopedomLst = new List<CommonUI.Model.RoleInfo>();

        /// <summary>
        /// 角色List
        /// </summary>
        List<CommonUI.Model.RoleInfo> RoleLst;

        /// <summary>
        /// 用户与角色的关系List
        /// </summary>
        List<CommonUI.Model.User_RoleInfo> UserToRoleLst;

        /// <summary>
        /// 当前用户拥有的角色集合
        /// </summary>
        List<CommonUI.Model.RoleInfo> CurrentRoleLst;

        /// <summary>
        /// 存放结构( UserID, RoleLst )
        /// </summary>
        Dictionary<long, List<CommonUI.Model.RoleInfo>> UserID_RolelstDict
            = new Dictionary<long, List<CommonUI.Model.RoleInfo>>();

        /// <summary>
        /// 当前用户拥有的权限集合
        /// </summary>
        List<CommonUI.Model.MenuPopedomInfo> PopedomLst = new List<CommonUI.Model.MenuPopedomInfo>();
        
        /// <summary>
        /// 用户Lst
        /// </summary>
        List<CommonUI.Model.UserInfo> UserLst;

        /// <summary>
        /// 被Copy的UserID
        /// </summary>
        long CopyUserID;

        /// <summary>
        /// 将要创建来的新用户
        /// </summary>
        CommonUI.Model.UserInfo NewUser;

        /// <summary>
        /// The add or modify dialog that is currently open. The commit handlers and
        /// CheckPhoneValidate call into it, so they only work while this field still refers to the
        /// dialog they were attached to.
        /// </summary>
        CommonUI.BaseForm.UserForm UserFrm;

        /// <summary>
        /// The object handed to UserFrm for editing; the commit handlers copy its values back into
        /// NewUser.
        /// </summary>
        SystemInfo.Model.CreateUser createUser;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserManageFrm()
        {
            // Must run first, because every later step uses controls it creates: toolbar tools,
            // grids and the list view.
            InitializeComponent();
            this.FormImage = global::SystemInfo.Properties.Resources.用户管理1;
            //初始化过程
            flexToolbarsManager1.Tools["业务员导入"].SharedProps.Visible = false;//业务员导入功能暂时关闭
            // Overrides the false value set in the designer.
            this.HideDialogButton = true;
            GridFormater.SetGridDefaultStyle(grid1);
            GridFormater.SetGridDefaultStyle(grid2);

            // Fields1 drives the role grid and Fields2 the permission grid; both are reused on
            // every DataBind.
            Fields1 = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("UserManageRole.xml");
            Fields2 = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("UserManagePopeDom.xml");

            // Loaded first, because GetRoleToPopedomInfo, BuildRoleDetailPopedom,
            // QueryPopedomBaseID and user selection all read RoleLst.
            RoleLst = BuildRoleAndPopeDomLst();
            UserLst = CommonUI.DAO.UserInfoDAO.GetAllUserInfos();
            // The stored user-role links, read by SetCurrentUserRoleStatus when a user is first
            // selected and by Save to decide between insert and delete.
            UserToRoleLst = GetUserToRoleInfo();

            // Fills each role's Role_Re_MenuPopedomList, which BuildRoleDetailPopedom reads, so
            // this call has to come before it.
            GetRoleToPopedomInfo();

            BuilPopedomLst();
            // Builds the resolved permissions per role that the permission grid and the hover
            // highlight rely on.
            BuildRoleDetailPopedom();

            // Fills the list view and selects the first user.
            AddListViewItems();
            // Binds both grids; if no user has been loaded into CurrentRoleLst yet, it binds empty
            // lists.
            DataBind();
        }

        /// <summary>
        /// DataBind
        /// </summary>
        private void DataBind()
        {
            // Lets the user toggle the Check column of the role rows.
            this.grid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;

            // Keeps the BindingList below from being built on null.
            if(CurrentRoleLst == null)
                CurrentRoleLst = new List<CommonUI.Model.RoleInfo>();

            // Recomputes PopedomLst from the current check states, so the permission grid matches
            // the roles shown.
            BuilPopedomLst();

            // BindingList wraps CurrentRoleLst rather than copying it, so a Check edited in the
            // grid lands on the same RoleInfo objects stored in UserID_RolelstDict.
            FlexGUI.Controls.BindingObjects<CommonUI.Model.RoleInfo> result
                = new FlexGUI.Controls.BindingObjects<CommonUI.Model.RoleInfo>(new BindingList<CommonUI.Model.RoleInfo>(CurrentRoleLst), Fields1);
            FlexGUI.Controls.BindingObjects<CommonUI.Model.MenuPopedomInfo> result2
                = new FlexGUI.Controls.BindingObjects<CommonUI.Model.MenuPopedomInfo>(new BindingList<CommonUI.Model.MenuPopedomInfo>(PopedomLst), Fields2);

            // Assigning new DataSource objects on each call rebinds both grids from scratch.
            grid1.DataSource = result;
            grid2.DataSource = result2;
            // Column styles are applied after binding, once the bound columns exist.
            GridFormater.ChangeColumnStyle(grid1, Fields1);
            GridFormater.ChangeColumnStyle(grid2, Fields2);
        }

        /// <summary>
        /// 单元格Check值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_CellChange(object sender, CellEventArgs e)
        {
            this.grid1.UpdateData();
        }

        /// <summary>
        /// 加载左边用户Item
        /// </summary>
        private void AddListViewItems()
        {
            // Without a user list the view is left as it was.
            if(UserLst == null) return;
            // Clearing first lets add, modify, refresh and apply rebuild the whole view from
            // UserLst without duplicates.
            flexListViewEx1.Items.Clear();

            CommonUI.Model.UserInfo user;
            UltraListViewItem flvi;
            foreach(CommonUI.Model.UserInfo item in UserLst)
            {
                // Each item's Tag holds its UserInfo; every handler in this form reads the user
                // back from Tag.
                flvi = new UltraListViewItem(item.DisplayName, new object[0]) { Tag = item };
                user = flvi.Tag as CommonUI.Model.UserInfo;
                // A null or empty UserName marks a user record without a login account.
                if(user.UserName == "" || user.UserName == null)
                {
                    flvi.Appearance.Image = global::SystemInfo.Properties.Resources.status_offline;
                }
                else
                {
                    flvi.Appearance.Image = global::SystemInfo.Properties.Resources.status_online;
                }
                // A PCenterID greater than 0 shows blue; 0 or negative shows black.
                flvi.Appearance.ForeColor = item.PCenterID > 0 ? Color.Blue : Color.Black;
                flexListViewEx1.Items.Add(flvi);
            }

            // Reselecting the first item after each rebuild keeps a user selected for the role
            // grid.
            flexListViewEx1.SelectedItems.Clear();
            if (flexListViewEx1.Items.Count > 0)
            {
                flexListViewEx1.SelectedItems.Add(flexListViewEx1.Items[0]);
                flexListViewEx1.ActiveItem = flexListViewEx1.Items[0];
            }
        }

        /// <summary>
        /// 用户搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Hides the items whose text lacks the search string. Contains is an ordinal,
            // case-sensitive match, and an empty box matches every item, so clearing it shows all
            // users again. Hidden items stay in the collection and can remain selected.
            foreach (UltraListViewItem item in flexListViewEx1.Items)
            {
                if (!item.Text.Contains(flexTextBox1.Text))
                {
                    item.Visible = false;
                }
                else
                    item.Visible = true;
            }
        }

        /// <summary>
        /// 用户ItemSelectionChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexListViewEx1_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Only the first selected item drives the grids; when the selection becomes empty, the
            // grids keep the last user's data.
            if (e.SelectedItems.Count == 0) return;
            // Users without an account get fresh empty role and permission lists. These lists are
            // never put into UserID_RolelstDict, so Save never writes links for such users.
            if ((e.SelectedItems[0].Tag as CommonUI.Model.UserInfo).UserName == null || (e.SelectedItems[0].Tag as CommonUI.Model.UserInfo).UserName == "")
            {
                CurrentRoleLst = new List<CommonUI.Model.RoleInfo>();
                PopedomLst = new List<CommonUI.Model.MenuPopedomInfo>();
                DataBind();
            }
            else
            {
                List<CommonUI.Model.RoleInfo> RoleLst_Temp=new List<CommonUI.Model.RoleInfo>();//临时角色List中间变量

                // A user's cache entry is built only on their first selection. Later selections
                // reuse it, so unsaved check changes survive switching between users.
                if (!UserID_RolelstDict.ContainsKey(((FlexGUI.Common.DataCurrency)e.SelectedItems[0].Tag as CommonUI.Model.UserInfo).ObjectID))//用户ID不在字典中
                {
                    CommonUI.Model.RoleInfo roleinfo;//角色中间变量

                    foreach (CommonUI.Model.RoleInfo item in RoleLst)
                    {
                        // A deep clone gives each user their own Check flags, separate from
                        // RoleLst and from other users.
                        roleinfo = ((CommonUI.Model.RoleInfo)item.Clone(true));//深Copy
                        RoleLst_Temp.Add(roleinfo);//将Copy后的对象添加到临时角色List中间变量
                    }
                    CurrentRoleLst = RoleLst_Temp;//将全局的RoleList复制给临时的角色List
                    // The list is added to the dictionary before SetCurrentUserRoleStatus runs,
                    // because that method looks the list up there and returns if it is absent.
                    UserID_RolelstDict.Add(((FlexGUI.Common.DataCurrency)e.SelectedItems[0].Tag as CommonUI.Model.UserInfo).ObjectID, RoleLst_Temp);//将临时角色对戏那个放入字典中
                    // Checks the roles this user is already linked to in the database.
                    SetCurrentUserRoleStatus(((FlexGUI.Common.DataCurrency)e.SelectedItems[0].Tag as CommonUI.Model.UserInfo).ObjectID);//给角色List中间变量根据角色真实状态进行赋值
                }
                // Covers both a freshly built entry and one cached earlier.
                CurrentRoleLst = UserID_RolelstDict[((FlexGUI.Common.DataCurrency)e.SelectedItems[0].Tag as CommonUI.Model.UserInfo).ObjectID];//根据用户ID得到不同的临时角色List
                DataBind();
            }
        }

        /// <summary>
        /// 构造角色List
        /// </summary>
        /// <returns></returns>
        private List<CommonUI.Model.RoleInfo> BuildRoleAndPopeDomLst()
        {
            // Every role receives the same menus list instance, so RoleLst[0].RoleAuthList holds
            // the full menu tree that QueryPopedomBaseID searches.
            List<CommonUI.Model.RoleInfo> result = CommonUI.DAO.UserInfoDAO.GetAllRoleInfos();
            List<CommonUI.Model.MenuPopedomInfo> menus = CommonUI.DAO.UserInfoDAO.GetAllMenuPopedomGroup();

            foreach (CommonUI.Model.RoleInfo item in result)
            {
                item.RoleAuthList = menus;
            }
            return result;
        }

        /// <summary>
        /// 构造权限List
        /// </summary>
        /// <returns></returns>
        private void GetRoleToPopedomInfo()
        {
            // With no roles there is nothing to attach links to.
            if (RoleLst == null || RoleLst.Count == 0)
                return;
            List<CommonUI.Model.Role_Re_MenuPopedomInfo> result = CommonUI.DAO.UserInfoDAO.GetAllRole_Re_MenuPopedomList();
            // If the query returns no rows, the method returns before clearing, so any link lists
            // already held stay as they were.
            if (result == null || result.Count == 0)
                return;

            CommonUI.Model.RoleInfo role;
            foreach (CommonUI.Model.RoleInfo item in RoleLst)
            {
                role = item;
                // Clears each role's links first, so a refresh rebuilds them instead of appending
                // duplicates.
                role.Role_Re_MenuPopedomList.Clear();
            }

            foreach (var item in result)
            {
                // Links whose RoleID matches no loaded role are dropped.
                role = RoleLst.Find((i) => i.ObjectID == item.RoleID);
                if (role != null)
                {
                    role.Role_Re_MenuPopedomList.Add(item);
                }
            }            
        }

        /// <summary>
        /// 关系list
        /// </summary>
        /// <returns></returns>
        private List<CommonUI.Model.User_RoleInfo> GetUserToRoleInfo()
        {
            // Reloads every link. Save calls this after each insert or delete so that later
            // lookups see the current rows and their ObjectIDs.
            List<CommonUI.Model.User_RoleInfo> result = CommonUI.DAO.UserInfoDAO.GetAllUserToRoleInfos();
            return result;
        }

        /// <summary>
        /// 设置当前用户的角色的选中状态
        /// </summary>
        /// <param name="UserID"></param>
        private void SetCurrentUserRoleStatus(long UserID)
        {
            // With no links, the Check flags stay as they were cloned from RoleLst.
            if (UserToRoleLst == null || UserToRoleLst.Count == 0)
                return;
            List<CommonUI.Model.RoleInfo> list;
            // Works on the cached list for this user; without an entry there is nothing to mark.
            bool rt = UserID_RolelstDict.TryGetValue(UserID, out list);
            if (!rt) return;
            // Scans all links and only ever sets Check to true, never to false. A link to a role
            // missing from the list is ignored.
            foreach (var item in UserToRoleLst)
            {
                if (item.UserID == UserID)
                {
                    CommonUI.Model.RoleInfo role = list.Find((i) => i.ObjectID == item.RoleID);
                    if (role != null)
                        role.Check = true;
                }
            }
        }

        /// <summary>
        /// 根据角色选中状态显示相关权限
        /// </summary>
        private void BuilPopedomLst()
        {
            // Starts empty, so with no checked roles the permission grid ends up empty.
            IEnumerable<CommonUI.Model.MenuPopedomInfo> menupopedoms = new List<CommonUI.Model.MenuPopedomInfo>();

            // A null CurrentRoleLst leaves PopedomLst untouched.
            if (this.CurrentRoleLst == null)
                return;
            CommonUI.Model.RoleInfo role;

            foreach (var item in CurrentRoleLst)
            {
                if (item.Check)
                {
                    // Looks the role up in RoleDetailPopedomLst and not in the user's clone,
                    // because the clone's RoleAuthList is the whole menu tree, while the detail
                    // copy holds only that role's permissions.
                    role = RoleDetailPopedomLst.Find((i) => i.ObjectID == item.ObjectID);
                    if (role != null)
                    {
                        // Union drops duplicates. The permission objects come from the shared menu
                        // tree through QueryPopedomBaseID, so a permission granted by two checked
                        // roles is listed once. Example: role A grants {p1, p2} and role B grants
                        // {p2, p3}; with both checked the result is {p1, p2, p3}.
                        menupopedoms = Enumerable.Union(menupopedoms, role.RoleAuthList);
                    }
                }
            }

            // The lazy Union chain is evaluated here, when AddRange fills the cleared list in
            // place.
            PopedomLst.Clear();
            PopedomLst.AddRange(menupopedoms);
        }

        /// <summary>
        /// 角色选中状态改变后，自动弹出来相关权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid1_CellChange(object sender, CellEventArgs e)
        {
            // Commits the edited cell into the bound RoleInfo, so Check holds the new value before
            // the permissions are recomputed.
            this.grid1.UpdateData();
            BuilPopedomLst();
            // Rebinds both grids so the permission list reflects the new check state.
            DataBind();
        }

        /// <summary>
        /// 根据MenuPopedomID从缓存中获取数据
        /// </summary>
        /// <param name="MenuPopedomID"></param>
        /// <returns></returns>
        private CommonUI.Model.MenuPopedomInfo QueryPopedomBaseID(long MenuPopedomID)
        {
            // Uses the first role's RoleAuthList as the menu tree, which works because
            // BuildRoleAndPopeDomLst gives every role the same list. A null or empty tree yields
            // null.
            if (this.RoleLst[0].RoleAuthList == null || this.RoleLst[0].RoleAuthList.Count == 0)
                return null;
            else
            {
                foreach (var item in this.RoleLst[0].RoleAuthList)
                {
                    // Searches only the direct children of each top-level group, so an ID that
                    // belongs to a group itself or to a deeper level is not matched.
                    foreach (var child in item.ChildAuthList)
                    {
                        if (child.ObjectID == MenuPopedomID)
                            return child;
                    }
                }
                // Not found returns null, and BuildRoleDetailPopedom skips that link.
                return null;
            }
        }

        /// <summary>
        /// 构造RoleDetailPopedomLst
        /// </summary>
        private void BuildRoleDetailPopedom()
        {
            // count is the index of the clone just added, which keeps RoleDetailPopedomLst in step
            // with RoleLst.
            int count = 0;
            CommonUI.Model.MenuPopedomInfo temp;
            // Rebuilt from scratch on refresh.
            this.RoleDetailPopedomLst.Clear();
            foreach (var item in RoleLst)
            {
                // Cloning lets the clone's RoleAuthList be replaced without touching the shared
                // tree that RoleLst still uses.
                this.RoleDetailPopedomLst.Add((CommonUI.Model.RoleInfo)item.Clone(true));
                this.RoleDetailPopedomLst[count].RoleAuthList = new List<CommonUI.Model.MenuPopedomInfo>();
                // The detail copies are read only for ObjectID and RoleAuthList, so their link
                // list is not kept.
                this.RoleDetailPopedomLst[count].Role_Re_MenuPopedomList = null;
                // Reads the links from the original role, since the clone's links were just set to
                // null.
                foreach (var relation in item.Role_Re_MenuPopedomList)
                {
                    // Resolves each link to a permission object. Example: links to 12 and 15,
                    // where only 12 is a child in the tree, give a RoleAuthList holding just the
                    // permission for 12.
                    temp = QueryPopedomBaseID(relation.MenuPopedomID);
                    if (temp != null)
                    {
                        this.RoleDetailPopedomLst[count].RoleAuthList.Add(temp);
                    }
                    else
                        continue;
                }
                count++;
            }
        }

        /// <summary>
        /// 鼠标覆盖权限信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid1_MouseMove(object sender, MouseEventArgs e)
        {
            // e.Location is in grid client coordinates, the space ElementFromPoint expects.
            Point point = e.Location;            
            Infragistics.Win.UIElement element = grid1.DisplayLayout.UIElement.ElementFromPoint(point);
            if (element == null)
                return;
            else
            {
                element.GetContext(typeof(UltraGridRow));
                // The row context is null when the pointer is over a header or an empty area.
                UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));

                // Off any bound row, all highlights in both grids are cleared.
                if (row == null || row.ListObject == null)
                {
                    foreach (var permissionRow in grid2.Rows)
                    {
                        permissionRow.Appearance.BackColor = Color.White;
                    }
                    foreach (var roleRow in grid1.Rows)
                    {
                        roleRow.Appearance.BackColor = Color.White;
                    }
                }
                else
                {
                    // Clears the highlight on every role row before highlighting the one under the
                    // pointer.
                    foreach (var roleRow in grid1.Rows)
                    {
                        roleRow.Appearance.BackColor = Color.White;
                    }

                    long roleID = (row.ListObject as CommonUI.Model.RoleInfo).ObjectID;

                    // The detail copy gives the permissions this role actually grants.
                    CommonUI.Model.RoleInfo role = RoleDetailPopedomLst.Find((i) => i.ObjectID == roleID);
                    row.Appearance.BackColor = Color.LightYellow;

                    // Clears the previous highlight on every permission row.
                    foreach (var permissionRow in grid2.Rows)
                    {
                        permissionRow.Appearance.BackColor = Color.White;
                    }

                    // Highlights the permission rows the hovered role grants, but only when it is
                    // checked; an unchecked role's permissions are not in grid2. Each mouse move
                    // compares every permission row with every permission of that role.
                    foreach (var permissionRow in grid2.Rows)
                    {
                        if ((row.ListObject as CommonUI.Model.RoleInfo).Check)
                        {
                            foreach (var item in role.RoleAuthList)
                            {
                                if (item.ObjectID == (permissionRow.ListObject as CommonUI.Model.MenuPopedomInfo).ObjectID)
                                    permissionRow.Appearance.BackColor = Color.LightYellow;                                                                
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// 用户角色选中状态保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys match the ButtonTool keys set up in the designer.
            switch (e.Tool.Key)
            {
                case "保存":
                    // Only users present in the dictionary, meaning users selected or pasted into
                    // since loading, are written; the links of every other user are left
                    // untouched.
                    foreach (var item in UserID_RolelstDict)
                    {
                        foreach (var role in item.Value)
                        {
                            if (role.Check == true)
                            {
                                CommonUI.Model.User_RoleInfo UserToRoleInfo;
                                // Checks whether this user-role pair already has a stored link.
                                UserToRoleInfo = UserToRoleLst.Find((i) => { return i.UserID == item.Key && i.RoleID == role.ObjectID; });
                                // A checked role with no link gets a new link row.
                                if (UserToRoleInfo == null)
                                {
                                    UserToRoleInfo = new CommonUI.Model.User_RoleInfo();
                                    UserToRoleInfo.UserID = item.Key;
                                    UserToRoleInfo.RoleID = role.ObjectID;
                                    UserToRoleInfo.Flag = 0;
                                    UserToRoleInfo.Description = "";
                                    UserToRoleInfo.CreateUserID = SystemInfo.SystemInfoModule._context.CurrentUserID;
                                    int ret = CommonUI.DAO.UserInfoDAO.AddUser_Re_RoleItem(UserToRoleInfo);

                                    // Stops on the first failure; inserts and deletes already made
                                    // stay in the database.
                                    if (ret == -1)
                                    {
                                        FlexGUI.Service.MessageService.ShowInformation("未保存成功。");
                                        return;
                                    }
                                    // Reloads the links so later lookups in this loop see the new
                                    // row.
                                    UserToRoleLst = GetUserToRoleInfo();
                                }
                            }
                            else
                            {
                                CommonUI.Model.User_RoleInfo UserToRoleInfo;
                                UserToRoleInfo = UserToRoleLst.Find((i) => { return i.UserID == item.Key && i.RoleID == role.ObjectID; });
                                // An unchecked role that still has a link has that link deleted by
                                // its ObjectID.
                                if (UserToRoleInfo != null)
                                {
                                    int ret = CommonUI.DAO.UserInfoDAO.DelUser_Re_RoleItem(UserToRoleInfo.ObjectID);
                                    if (ret == -1)
                                    {
                                        FlexGUI.Service.MessageService.ShowInformation("未保存成功。");
                                        return;
                                    }
                                    UserToRoleLst = GetUserToRoleInfo();
                                }
                            }
                        }
                    }
                    // Shown only after every cached user has been processed without a failure.
                    FlexGUI.Service.MessageService.ShowInformation("保存成功。");
                    break;
                case "刷新":
                    if (e.Tool.Key == "刷新")
                    {
                        // Refresh reloads the role-permission links and rebuilds the derived lists
                        // in dependency order, then reloads the users. RoleLst, UserToRoleLst and
                        // the per-user cache are not reloaded, so unsaved check states survive a
                        // refresh.
                        GetRoleToPopedomInfo();
                        BuildRoleDetailPopedom();
                        BuilPopedomLst();
                        DataBind();
                        UserLst = CommonUI.DAO.UserInfoDAO.GetAllUserInfos();
                        AddListViewItems();
                    }
                    break;
                case "增加":
                    // The new user starts from blank fields; NewUser_BtnCommitClick copies the
                    // dialog values into NewUser.
                    NewUser = new CommonUI.Model.UserInfo();
                    createUser = new SystemInfo.Model.CreateUser();
                    createUser.UserProv = "";
                    createUser.UserCity = "";
                    createUser.Description = "";
                    createUser.Name = "";
                    createUser.Sex = "";
                    createUser.MobilePhone = "";
                    createUser.HomeAddress = "";
                    createUser.Birthday = new DateTime(1900, 8, 8);
                    // The dialog is modal; the commit handler runs while it is still open and
                    // closes it itself.
                    UserFrm = new CommonUI.BaseForm.UserForm(createUser);
                    UserFrm.BtnCommitClick += new EventHandler(NewUser_BtnCommitClick);
                    UserFrm.FormTitle = global::SystemInfo.Properties.Resources.StrAddUser;
                    UserFrm.ShowDialog();
                    break;
                case "删除":
                    // Splits the selection: users without an account go into items for deletion,
                    // while the names of users with an account are collected with "、" separators
                    // for the warning.
                    string str = "";
                    List<UltraListViewItem> items = new List<UltraListViewItem>();

                    foreach(var SelectItem in flexListViewEx1.SelectedItems)
                    {
                        // A user counts as account-less when UserName and PassWord are both null,
                        // or when UserName is empty and PassWord is empty or null. Example:
                        // UserName "" with PassWord null qualifies; UserName null with PassWord ""
                        // does not.
                        if (((SelectItem.Tag as CommonUI.Model.UserInfo).UserName == null && (SelectItem.Tag as CommonUI.Model.UserInfo).PassWord == null) || ((SelectItem.Tag as CommonUI.Model.UserInfo).UserName == "" && ((SelectItem.Tag as CommonUI.Model.UserInfo).PassWord == "" || (SelectItem.Tag as CommonUI.Model.UserInfo).PassWord == null)))
                        {
                            items.Add(SelectItem);
                        }
                        else
                        {
                            str += (SelectItem.Tag as CommonUI.Model.UserInfo).DisplayName;
                            str += "、";
                        }
                    }                      
                    DialogResult result;
                    if (str != "")
                    {
                        // Drops the trailing separator, so "A、B、" becomes "A、B".
                        str = str.Substring(0, str.Length - 1);
                        str += global::SystemInfo.Properties.Resources.StrPromptDelUser;
                        result = FlexGUI.Service.MessageService.ShowWarningOK(str);
                    }
                    else
                    {
                        result = FlexGUI.Service.MessageService.ShowQuestion(global::SystemInfo.Properties.Resources.StrPromptDel);
                    }
                    // Deletion goes ahead only on a Yes result.
                    if(result == DialogResult.Yes)
                    {
                        string strdel = "";
                        foreach (UltraListViewItem delitem in items)
                        {
                            // A result of -1 means the delete failed and the name is collected; -3
                            // stops at once; any other value counts as success.
                            int ret = CommonUI.DAO.UserInfoDAO.DelUserNoLoginName(((delitem.Tag as CommonUI.Model.UserInfo).ObjectID));
                            if (ret == -1)
                            {
                                strdel += (delitem.Tag as CommonUI.Model.UserInfo).DisplayName;
                                strdel += "、";
                            }
                            else if (ret == -3)//是导入数据
                            {
                                // Stops the loop: users deleted before this one are already gone,
                                // later ones are untouched, and strdel may also hold names of
                                // earlier failures.
                                strdel += (delitem.Tag as CommonUI.Model.UserInfo).DisplayName;
                                FlexGUI.Service.MessageService.ShowInformation("用户" + strdel + "是导入数据，不可删除！");
                                return;
                            }
                            else
                            {
                                // Removes the user from the view, from UserLst and from the role
                                // cache so all three agree.
                                flexListViewEx1.Items.Remove(delitem);
                                UserLst.Remove(delitem.Tag as CommonUI.Model.UserInfo);
                                UserID_RolelstDict.Remove((delitem.Tag as CommonUI.Model.UserInfo).ObjectID);
                            }
                        }
                        // Lists every user whose delete returned -1.
                        if (strdel != "")
                        {
                            strdel = strdel.Substring(0, strdel.Length - 1);
                            strdel = "用户" + strdel + "删除失败,请重试！";
                            FlexGUI.Service.MessageService.ShowInformation(strdel);
                            return;
                        }
                    }
                    break;
                case "修改":
                    NewUser = new CommonUI.Model.UserInfo();
                    createUser = new SystemInfo.Model.CreateUser();
                    // Editing needs exactly one selected user.
                    if(flexListViewEx1.SelectedItems.Count != 1)
                    {
                        FlexGUI.Service.MessageService.ShowWarningOK("您选中的用户数量不为1，请重新选择需要修改的用户！");
                        return;
                    }                   
                    var selectedItem = flexListViewEx1.SelectedItems[0];
                    // NewUser now points at the list item's own UserInfo, so
                    // ModifyUser_BtnCommitClick writes into the object shown in the list.
                    NewUser = selectedItem.Tag as CommonUI.Model.UserInfo;
                    // Null fields are passed to the dialog as empty strings.
                    if (NewUser.UserProv == null)
                    {
                        createUser.UserProv = "";
                    }
                    else
                    {
                        createUser.UserProv = NewUser.UserProv;
                    }
                    if (NewUser.UserCity == null)
                    {
                        createUser.UserCity = "";
                    }
                    else
                    {
                        createUser.UserCity = NewUser.UserCity;
                    }
                    if (NewUser.Description == null)
                    {
                        createUser.Description = "";
                    }
                    else
                    {
                        createUser.Description = NewUser.Description;
                    }
                    if (NewUser.Name == null)
                    {
                        createUser.Name = "";
                    }
                    else
                    {
                        createUser.Name = NewUser.Name;
                    }
                    if (NewUser.Sex == null)
                    {
                        createUser.Sex = "";
                    }
                    else
                    {
                        createUser.Sex = NewUser.Sex;
                    }
                    if (NewUser.MobilePhone == null)
                    {
                        createUser.MobilePhone = "";
                    }
                    else
                    {
                        createUser.MobilePhone = NewUser.MobilePhone;
                    }
                    if (NewUser.HomeAddress == null)
                    {
                        createUser.HomeAddress = "";
                    }
                    else
                    {
                        createUser.HomeAddress = NewUser.HomeAddress;
                    }
                    // A stored birthday string is parsed into a DateTime for the dialog; a null
                    // one gets a fixed default.
                    if (NewUser.Birthday == null)
                    {
                        createUser.Birthday = new DateTime(1900, 8, 8);
                    }
                    else
                    {
                        createUser.Birthday = FlexGUI.Common.SysConvert.TryToDateTime(NewUser.Birthday);
                    }
                    // Carries the ID so the commit handler can write it back onto NewUser.
                    createUser.ObjectID = NewUser.ObjectID;
                    UserFrm = new CommonUI.BaseForm.UserForm(createUser);
                    UserFrm.BtnCommitClick += new EventHandler(ModifyUser_BtnCommitClick);
                    UserFrm.FormTitle = global::SystemInfo.Properties.Resources.StrModifyUser;
                    UserFrm.ShowDialog();
                    break;
                case "申请新账号":
                    // A blank request for ApplyUserForm; unlike the context-menu path, the user
                    // list is not reloaded afterwards.
                    SystemInfo.Model.CreateUser ModifyUser = new SystemInfo.Model.CreateUser();
                    ModifyUser.LoginName = "";
                    ModifyUser.UserProv = "";
                    ModifyUser.UserCity = "";
                    ModifyUser.Description = "";
                    ModifyUser.Name = "";
                    ModifyUser.Sex = "";
                    ModifyUser.MobilePhone = "";
                    ModifyUser.HomeAddress = "";
                    ModifyUser.Birthday = new DateTime(1900, 8, 8);

                    ApplyUserForm af = new ApplyUserForm(ModifyUser);
                    af.ShowDialog();
                    break;
                default:
                    // Any other key, such as the hidden import tool, does nothing.
                    return;
            }           
        }

        /// <summary>
        /// 右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexListViewEx1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu.
            if (e.Button != MouseButtons.Right)
                return;
            Point point=e.Location;
            // No menu when the click is not on an item or when nothing is selected.
            UltraListViewItem item=flexListViewEx1.ItemFromPoint(point);
            if (item == null) return;
            if (flexListViewEx1.SelectedItems.Count == 0) return;
            bool Flag=false;
            // Checks whether the clicked item is already part of the selection.
            foreach (UltraListViewItem o in flexListViewEx1.SelectedItems)
            {
                if (o.Equals(item))
                {
                    Flag = true;
                }
            }

            if (!Flag)
            {
                // A click outside the selection adds the clicked item to it and makes it active,
                // so the menu acts on that item.
                flexListViewEx1.SelectedItems.Add(item,true);
                flexListViewEx1.ActiveItem = item;
            }

            // Menu item states are set from the current selection before the menu is shown.
            SetRMenuStatus();
            contextMenuStrip1.Show(flexListViewEx1, e.Location);
        }

        /// <summary>
        /// 新增提交用户修改后的信息
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        void NewUser_BtnCommitClick(object obj, EventArgs args)
        {
            // Failed validation or a failed phone check leaves the dialog open for correction.
            if (!UserFrm.ValidateData())
            {
                return;
            }
            if (!CheckPhoneValidate())
            {
                FlexGUI.Service.MessageService.ShowWarningOK("手机号不是全由数字组成！");
            }
            else
            {
                // Copies the edited values into NewUser and records the current user as creator.
                NewUser.UserProv = createUser.UserProv;
                NewUser.UserCity = createUser.UserCity;
                NewUser.Description = createUser.Description;
                NewUser.CreateUserID = SystemInfo.SystemInfoModule._context.CurrentUserID;
                NewUser.Name = createUser.Name;
                NewUser.Sex = createUser.Sex;
                NewUser.MobilePhone = createUser.MobilePhone;
                NewUser.HomeAddress = createUser.HomeAddress;
                NewUser.Birthday = FlexGUI.Common.SysConvert.DateToString(createUser.Birthday);
                // New users are created without a login name or password, so they appear as
                // account-less users.
                NewUser.UserName = "";
                NewUser.PassWord = "";
                // CreateNewUser returns the new ObjectID; 0 or less is treated as failure, and the
                // dialog closes in both cases.
                int i = CommonUI.DAO.UserInfoDAO.CreateNewUser(NewUser);
                if (i < 0 || i == 0)
                {
                    FlexGUI.Service.MessageService.ShowInformation(global::SystemInfo.Properties.Resources.StrCreateFail);
                    UserFrm.CloseWithOutSave();
                }
                else
                {
                    UserFrm.CloseWithOutSave();
                    FlexGUI.Service.MessageService.ShowInformation(global::SystemInfo.Properties.Resources.StrCreateSuc);
                    // The returned ID is stored before adding, so selection and cache keys use the
                    // real ID.
                    NewUser.ObjectID = i;
                    UserLst.Add(NewUser);
                    // Rebuilds the list, which also reselects the first user.
                    AddListViewItems();
                }
            }
        }

        /// <summary>
        /// 保存用户修改后提交的信息
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        void ModifyUser_BtnCommitClick(object obj, EventArgs args)
        {
            if (!UserFrm.ValidateData())
            {
                return;
            }
            if (!CheckPhoneValidate())
            {
                FlexGUI.Service.MessageService.ShowWarningOK("手机号不是全由数字组成！");
            }
            else
            {
                // Writes to the database only when the dialog reports a change; the dialog closes
                // either way.
                if (UserFrm.IsDataChanged())
                {
                    NewUser.UserProv = createUser.UserProv;
                    NewUser.UserCity = createUser.UserCity;
                    NewUser.Description = createUser.Description;
                    NewUser.Name = createUser.Name;
                    NewUser.Sex = createUser.Sex;
                    NewUser.MobilePhone = createUser.MobilePhone;
                    NewUser.HomeAddress = createUser.HomeAddress;
                    NewUser.Birthday = FlexGUI.Common.SysConvert.DateToString(createUser.Birthday);
                    // The ID restored from createUser identifies the row to update.
                    NewUser.ObjectID = createUser.ObjectID;

                    NewUser.ModifyUserID = SystemInfo.SystemInfoModule._context.CurrentUserID;
                    int i = CommonUI.DAO.UserInfoDAO.UpdateModifiedUser(NewUser);
                    // On -1 a message is shown, but the UserInfo in the list already holds the
                    // edited values.
                    if (i == -1)
                    {
                        FlexGUI.Service.MessageService.ShowInformation(global::SystemInfo.Properties.Resources.StrUpdateUser);
                    }
                    else
                    {
                        // Rebuilds the view from UserLst, which holds this same UserInfo object.
                        AddListViewItems();
                    }
                }
                UserFrm.CloseWithOutSave();
            }
        }

        /// <summary>
        /// 检查手机号是否由数字组成
        /// </summary>
        /// <returns></returns>
        private bool CheckPhoneValidate()
        {
            // Delegates to the open dialog, so UserFrm must be set.
            bool flag = UserFrm.CheckPhoneValidate();
            return flag;
        }

        /// <summary>
        /// Sets each context-menu item's Enabled state from the selection; MouseDown guarantees at
        /// least one selected item and an active item before this runs.
        /// </summary>
        private void SetRMenuStatus()
        {
            if (flexListViewEx1.SelectedItems.Count > 1)
            {
                contextMenuStrip1.Items["复制角色"].Enabled = false;
                contextMenuStrip1.Items["修改"].Enabled = false;
            }
            else
            {
                contextMenuStrip1.Items["复制角色"].Enabled = true;
                contextMenuStrip1.Items["修改"].Enabled = true;
            }
            // Copying is disabled when the active user has no account.
            if (((flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).UserName == null && (flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).PassWord == null) || ((flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).UserName == "" && ((flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).PassWord == "" || (flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).PassWord == null)))
            {
                contextMenuStrip1.Items["复制角色"].Enabled = false;
            }
            // Paste is disabled until a user has been copied, since CopyUserID stays 0 until then.
            if (CopyUserID == 0)
            {
                this.contextMenuStrip1.Items["粘贴角色"].Enabled = false;
            }
            else
            {
                // Paste is enabled only when every selected user has an account; the first
                // account-less user disables it and ends the scan.
                foreach (UltraListViewItem item in flexListViewEx1.SelectedItems)
                {
                    if (((item.Tag as CommonUI.Model.UserInfo).UserName == null && (item.Tag as CommonUI.Model.UserInfo).PassWord == null) || ((item.Tag as CommonUI.Model.UserInfo).UserName == "" && ((item.Tag as CommonUI.Model.UserInfo).PassWord == "" || (item.Tag as CommonUI.Model.UserInfo).PassWord == null)))
                    {
                        this.contextMenuStrip1.Items["粘贴角色"].Enabled = false;
                        break;
                    }
                    else
                    {
                        this.contextMenuStrip1.Items["粘贴角色"].Enabled = true;
                    }
                }
            }
            // Delete is enabled only when every selected user is account-less; the first user with
            // an account disables it.
            foreach (UltraListViewItem item in flexListViewEx1.SelectedItems)
            {
                if (((item.Tag as CommonUI.Model.UserInfo).UserName == null && (item.Tag as CommonUI.Model.UserInfo).PassWord == null) || ((item.Tag as CommonUI.Model.UserInfo).UserName == "" && ((item.Tag as CommonUI.Model.UserInfo).PassWord == "" || (item.Tag as CommonUI.Model.UserInfo).PassWord == null)))
                {
                    contextMenuStrip1.Items["删除"].Enabled = true;
                }
                else
                {
                    contextMenuStrip1.Items["删除"].Enabled = false;
                    break;
                }
            }
            // Account application is offered only for a single selected user without a UserName.
            if (flexListViewEx1.SelectedItems.Count > 1)
                contextMenuStrip1.Items["申请账号"].Enabled = false;
            else
            {
                if ((flexListViewEx1.SelectedItems[0].Tag as CommonUI.Model.UserInfo).UserName == "" || (flexListViewEx1.SelectedItems[0].Tag as CommonUI.Model.UserInfo).UserName == null)
                {
                    contextMenuStrip1.Items["申请账号"].Enabled = true;
                }
                else contextMenuStrip1.Items["申请账号"].Enabled = false;
            }
        }

        private void 复制角色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the source user's ID is recorded; their roles are read at paste time, so edits
            // made to the source before pasting are included.
            if (flexListViewEx1.SelectedItems.Count > 1)
            {
                FlexGUI.Service.MessageService.ShowInformation("只能复制一个用户的角色！");
            }
            else
                this.CopyUserID = (flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).ObjectID;
        }

        private void 黏贴角色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A value of 0 means nothing has been copied yet.
            if (this.CopyUserID == 0)
                return;
            List<CommonUI.Model.RoleInfo> list = UserID_RolelstDict[this.CopyUserID];
            foreach (UltraListViewItem item in flexListViewEx1.SelectedItems)
            {
                List<CommonUI.Model.RoleInfo> list_temp = new List<CommonUI.Model.RoleInfo>();
                // Selected users without an account are skipped.
                if (((item.Tag as CommonUI.Model.UserInfo).UserName == null && (item.Tag as CommonUI.Model.UserInfo).PassWord == null) || ((item.Tag as CommonUI.Model.UserInfo).UserName == "" && (item.Tag as CommonUI.Model.UserInfo).PassWord == ""))
                {
                    continue;
                }
                else
                {
                    CommonUI.Model.RoleInfo role;
                    // Each target gets its own deep clone of the source's roles, replacing its
                    // cache entry, so the next Save writes those check states.
                    foreach (var sourceRole in UserID_RolelstDict[this.CopyUserID])
                    {
                        role = (CommonUI.Model.RoleInfo)sourceRole.Clone(true);
                        list_temp.Add(role);
                    }
                    UserID_RolelstDict[(item.Tag as CommonUI.Model.UserInfo).ObjectID] = list_temp;
                }
            }
            // Shows the active user's role list, which may just have been replaced.
            this.CurrentRoleLst = UserID_RolelstDict[(flexListViewEx1.ActiveItem.Tag as CommonUI.Model.UserInfo).ObjectID];
            this.DataBind();
        }

        private void 删除_Click(object sender, EventArgs e)
        {
            string str = "";
            // Only an explicit No cancels.
            DialogResult tresult = FlexGUI.Service.MessageService.ShowQuestion("确认删除选中用户？");
            if (tresult == DialogResult.No)
                return;
                // Copies the selection into a list first, because items are removed from the list
                // view inside the loop.
                foreach (UltraListViewItem item in flexListViewEx1.SelectedItems.Cast<UltraListViewItem>().ToList())
                {
                    // Handles the results as the toolbar delete does: -1 collects the name, -3
                    // stops, anything else removes the user from the view, UserLst and the cache.
                    int ret = CommonUI.DAO.UserInfoDAO.DelUserNoLoginName(((item.Tag as CommonUI.Model.UserInfo).ObjectID));
                    if (ret == -1)
                    {
                        str += (item.Tag as CommonUI.Model.UserInfo).DisplayName;
                        str += "、";
                    }
                    else if (ret == -3)//是导入数据
                    {
                        str += (item.Tag as CommonUI.Model.UserInfo).DisplayName;
                        FlexGUI.Service.MessageService.ShowInformation("用户" + str + "是导入数据，不可删除！");
                        return;
                    }
                    else
                    {
                        flexListViewEx1.Items.Remove(item);
                        UserLst.Remove(item.Tag as CommonUI.Model.UserInfo);
                        UserID_RolelstDict.Remove((item.Tag as CommonUI.Model.UserInfo).ObjectID);
                    }
                }
                // Reports users whose delete returned -1, after dropping the trailing separator.
                if(str != "")
                {
                    str = str.Substring(0,str.Length - 1);
                    FlexGUI.Service.MessageService.ShowInformation("用户" + str + "未删除成功！");
                }
        }

        private void 修改_Click(object sender, EventArgs e)
        {
            // Same flow as the toolbar modify, but acts on the active item with no count check;
            // SetRMenuStatus disables this item when more than one user is selected.
            NewUser = new CommonUI.Model.UserInfo();
            createUser = new SystemInfo.Model.CreateUser();
            UltraListViewItem item = flexListViewEx1.ActiveItem;
            NewUser = item.Tag as CommonUI.Model.UserInfo;
            if (NewUser.UserProv == null)
            {
                createUser.UserProv = "";
            }
            else
            {
                createUser.UserProv = NewUser.UserProv;
            }
            if (NewUser.UserCity == null)
            {
                createUser.UserCity = "";
            }
            else
            {
                createUser.UserCity = NewUser.UserCity;
            }
            if (NewUser.Description == null)
            {
                createUser.Description = "";
            }
            else
            {
                createUser.Description = NewUser.Description;
            }
            if (NewUser.Name == null)
            {
                createUser.Name = "";
            }
            else
            {
                createUser.Name = NewUser.Name;
            }
            if (NewUser.Sex == null)
            {
                createUser.Sex = "";
            }
            else
            {
                createUser.Sex = NewUser.Sex;
            }
            if (NewUser.MobilePhone == null)
            {
                createUser.MobilePhone = "";
            }
            else
            {
                createUser.MobilePhone = NewUser.MobilePhone;
            }
            if (NewUser.HomeAddress == null)
            {
                createUser.HomeAddress = "";
            }
            else
            {
                createUser.HomeAddress = NewUser.HomeAddress;
            }
            // A null birthday gets a fixed default; otherwise the stored string is parsed.
            if (NewUser.Birthday == null)
            {
                createUser.Birthday = new DateTime(1950, 8, 8);
            }
            else
            {
                createUser.Birthday = FlexGUI.Common.SysConvert.TryToDateTime(NewUser.Birthday);
            }
            createUser.ObjectID = NewUser.ObjectID;
            UserFrm = new CommonUI.BaseForm.UserForm(createUser);
            UserFrm.BtnCommitClick += new EventHandler(ModifyUser_BtnCommitClick);
            UserFrm.FormTitle = global::SystemInfo.Properties.Resources.StrModifyUser;
            UserFrm.ShowDialog();
        }

        private void 申请账号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SetRMenuStatus enables this item only for a single selection, so index 0 is the user
            // being edited.
            CommonUI.Model.UserInfo userInfo = flexListViewEx1.SelectedItems[0].Tag as CommonUI.Model.UserInfo;
            // Copies the current values as they are, null fields included, unlike the modify paths
            // that map null to empty strings.
            SystemInfo.Model.CreateUser cu = new SystemInfo.Model.CreateUser()
            {
                ObjectID = userInfo.ObjectID,
                LoginName = userInfo.UserName,
                UserProv = userInfo.UserProv,
                UserCity = userInfo.UserCity,
                Description = userInfo.Description,
                Name = userInfo.Name,
                Sex = userInfo.Sex,
                MobilePhone = userInfo.MobilePhone,
                HomeAddress = userInfo.HomeAddress,
                Birthday = userInfo.Birthday == null ? new DateTime(1900, 8, 8) : FlexGUI.Common.SysConvert.TryToDateTime(userInfo.Birthday)
            };
            ApplyUserForm af = new ApplyUserForm(cu);
            af.ShowDialog();
            // Reloads users after the modal dialog closes so account changes appear, then rebuilds
            // the list and reselects the first user.
            UserLst = CommonUI.DAO.UserInfoDAO.GetAllUserInfos();
            AddListViewItems();
        }
    }
}
