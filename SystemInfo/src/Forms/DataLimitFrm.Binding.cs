/*
 * Builds a data-permission dialog with a user list on the left and four tabbed grids for
 * warehouses, suppliers, clients and commodities. The constructor styles the grids, loads each
 * grid's column metadata and the four master lists, and hides the toolbar and disables the grids
 * when the current user lacks edit permission. QueryAllUser rebuilds the user list. For every user
 * it clones each master item, marks the ones matched by that user's data-authority records as
 * checked, and stores the user in the list item's Tag. DataBinding reads that Tag to bind the
 * grids, so the master lists must be loaded before QueryAllUser runs, and QueryAllUser must run
 * before DataBinding shows anything.
 */
using System.Windows.Forms;
using CommonUI.BaseForm;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using CommonUI.Model;
using CommonUI.DAO;
using CommonUI.Common;
using System.ComponentModel;
using FlexGUI.Common;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinTree;
using CommonUI.Authorization;

#pragma warning disable 1591

namespace SystemInfo.Forms
{
    /// <summary>
    /// 权限设置窗口
    /// </summary>
    [Auth(FunctionKey = "2237D9D2-3C3C-499B-8FAB-DF50B2D7880E", FunctionSummary = "数据权限查看", FunctionDesc = "数据权限查看")]
    public partial class DataLimitFrm : BaseDialog
    {
        /// <summary>
        /// Evaluated on every read, not cached. The function key comes from this property's own
        /// Auth attribute, looked up by the string "EditRight", so renaming the property also means
        /// changing that string.
        /// </summary>
        [Auth(FunctionKey = "9BB9B206-6C67-4E64-A91D-246F5DDAE9C3", FunctionSummary = "数据权限编辑", FunctionDesc = "数据权限编辑")]
        public bool EditRight
        {
            get
            {
                return AuthHelper.JudgeAuth(SystemInfoModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<DataLimitFrm>("EditRight"));
            }
        }

        /// <summary>
        /// Column metadata for each grid, null until the constructor loads it. Both BindingObjects
        /// and ChangeColumnStyle receive these lists whenever a grid is rebound.
        /// </summary>
        private List<FieldMetaInfo> fieldWareHouse = null;
        private List<FieldMetaInfo> fieldSupplier = null;
        private List<FieldMetaInfo> fieldClient = null;
        private List<FieldMetaInfo> fieldCommodity = null;

        /// <summary>
        /// Master lists shared by all users. QueryAllUser never adds these objects to a user; it
        /// adds clones, so checks set for one user do not land here.
        /// </summary>
        private List<WareHouseInfo> listWareHouse = new List<WareHouseInfo>();
        private List<ContactUnitInfo> listSupplier = new List<ContactUnitInfo>();
        private List<ContactUnitInfo> listClient = new List<ContactUnitInfo>();
        private List<CommodityInfo> listCommodity = new List<CommodityInfo>();
        private List<StructureInfo> strlist = new List<StructureInfo>();
        private UserInfo userCache = new UserInfo();
        /// <summary>
        /// Emptied and refilled by QueryAllUser with one clone per listed user, appended in the
        /// same order as the list-view items.
        /// </summary>
        private List<UserInfo> userCacheList = new List<UserInfo>();
        private UserInfo copyUserAuthorityCache = null;

        private bool isManAction = false;

        private bool isCheckedByMyself = false;//判断自身，防止无线循环
        private bool isCheckedByMan = false;//判断父节点，防止无线循环

        public DataLimitFrm()
            : base()
        {
            // Must run first, because the grids, list view and toolbar styled and used below are
            // created there.
            InitializeComponent();
            base.HideDialogButton = true;
            base.FormImage = Properties.Resources.数据权限;

            #region 设置表格样式
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(gridWareHouse);
            FlexGUI.Helper.GridFormater.SetUpDownKey(gridWareHouse);
            FlexGUI.Helper.GridFormater.SetFilterUI(gridWareHouse);

            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(gridContactU1);
            FlexGUI.Helper.GridFormater.SetUpDownKey(gridContactU1);
            FlexGUI.Helper.GridFormater.SetFilterUI(gridContactU1);

            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(gridContactU2);
            FlexGUI.Helper.GridFormater.SetUpDownKey(gridContactU2);
            FlexGUI.Helper.GridFormater.SetFilterUI(gridContactU2);

            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(gridCommodity);
            FlexGUI.Helper.GridFormater.SetUpDownKey(gridCommodity);
            FlexGUI.Helper.GridFormater.SetFilterUI(gridCommodity);
            #endregion

            // The metadata must be loaded before any DataBinding call, since every binding passes
            // these lists to BindingObjects.
            fieldWareHouse = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("GridWareHouse.xml");
            fieldSupplier = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("GridSupplier.xml");
            fieldClient = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("GridClient.xml");
            fieldCommodity = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("GridCommodity.xml");

            // The warehouse query receives the current user, while the supplier, client and
            // commodity queries below take no user.
            listWareHouse = WareHouseDAO.GetAllWareHouse(AuthHelper.currentUser);//获取仓库列表
            // Suppliers and clients come from the same DAO call and differ only in the class ID,
            // which is looked up by the names "供应商" and "客户".
            listSupplier = ContactUnitDAO.GetContactUnitByClassIDEx(ContactUnitDAO.GetContactUnitObjectID("供应商"));//获取供应商列表
            listClient = ContactUnitDAO.GetContactUnitByClassIDEx(ContactUnitDAO.GetContactUnitObjectID("客户"));//获取客户列表
            listCommodity = CommodityDAO.GetAllCommodity();//获取商品列表
            InitialCommodityTree();//初始化商品树

            Trvdatabind();//初始化树节点
            InitialContactUTree("供应商");//初始化供应商
            InitialContactUTree("客户");//初始化客户

            // Without edit permission the grids remain bound but cannot take input, and the
            // toolbar holding the edit commands is hidden.
            if (!EditRight)
            {
                flexToolbarsManager1.Visible = false;
                gridWareHouse.Enabled = false;
                gridContactU1.Enabled = false;
                gridContactU2.Enabled = false;
                gridCommodity.Enabled = false;
            }
        }

        /// <summary>
        /// Rebinds only the grid on the given tab, chosen by the tab's Text. The case strings must
        /// match the designer texts exactly, including the double spaces in "仓  库". A tab with any
        /// other text changes nothing.
        /// </summary>
        private void DataBinding(Infragistics.Win.UltraWinTabControl.UltraTab activeTab)
        {
            if (flexListViewEx1.SelectedItems.Count > 0)
            {
                // The selected item's Tag is expected to hold the UserInfo that QueryAllUser
                // stored there. A Tag of any other type makes the cast yield null, and the
                // property access then throws.
                switch (activeTab.Text)
                {
                    case "仓  库":
                        // BindingList wraps the user's list rather than copying it, so check
                        // changes made in the grid write into the same objects that the list
                        // item's Tag holds.
                        gridWareHouse.DataSource = new BindingObjects<WareHouseInfo>(new BindingList<WareHouseInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).WareHouseList), fieldWareHouse);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridWareHouse, fieldWareHouse);
                        // Editing is allowed only while a user is selected, and column filters
                        // default to Contains.
                        gridWareHouse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                        FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridWareHouse, FilterOperatorDefaultValue.Contains);
                        break;
                    case "供应商":
                        gridContactU1.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList), fieldSupplier);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU1, fieldSupplier);
                        gridContactU1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                        FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridContactU1, FilterOperatorDefaultValue.Contains);
                        break;
                    case "客  户":
                        gridContactU2.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList), fieldClient);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU2, fieldClient);
                        gridContactU2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                        FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridContactU2, FilterOperatorDefaultValue.Contains);
                        break;
                    case "商  品":
                        gridCommodity.DataSource = new BindingObjects<CommodityInfo>(new BindingList<CommodityInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList), fieldCommodity);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridCommodity, fieldCommodity);
                        gridCommodity.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                        FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridCommodity, FilterOperatorDefaultValue.Contains);
                        break;
                }
            }
            else
            {
                // With no user selected, each grid gets a fresh empty list and is made read-only.
                // This branch does not set the Contains filter default.
                switch (activeTab.Text)
                {
                    case "仓  库":
                        gridWareHouse.DataSource = new BindingObjects<WareHouseInfo>(new BindingList<WareHouseInfo>(new List<WareHouseInfo>()), fieldWareHouse);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridWareHouse, fieldWareHouse);
                        gridWareHouse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                        break;
                    case "供应商":
                        gridContactU1.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>(new List<ContactUnitInfo>()), fieldSupplier);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU1, fieldSupplier);
                        gridContactU1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                        break;
                    case "客  户":
                        gridContactU2.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>(new List<ContactUnitInfo>()), fieldClient);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU2, fieldClient);
                        gridContactU2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                        break;
                    case "商  品":
                        gridCommodity.DataSource = new BindingObjects<CommodityInfo>(new BindingList<CommodityInfo>(new List<CommodityInfo>()), fieldCommodity);
                        FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridCommodity, fieldCommodity);
                        gridCommodity.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                        break;
                }
            }
        }

        /// <summary>
        /// Does the same work as the per-tab overload, but for all four grids at once.
        /// </summary>
        private void DataBinding()
        {
            if (flexListViewEx1.SelectedItems.Count > 0)
            {
                gridWareHouse.DataSource = new BindingObjects<WareHouseInfo>(new BindingList<WareHouseInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).WareHouseList), fieldWareHouse);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridWareHouse, fieldWareHouse);
                gridWareHouse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridWareHouse, FilterOperatorDefaultValue.Contains);

                gridContactU1.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).SupplierList), fieldSupplier);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU1, fieldSupplier);
                gridContactU1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridContactU1, FilterOperatorDefaultValue.Contains);

                gridContactU2.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).ClientList), fieldClient);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU2, fieldClient);
                gridContactU2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridContactU2, FilterOperatorDefaultValue.Contains);

                gridCommodity.DataSource = new BindingObjects<CommodityInfo>(new BindingList<CommodityInfo>((flexListViewEx1.SelectedItems[0].Tag as UserInfo).CommodityList), fieldCommodity);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridCommodity, fieldCommodity);
                gridCommodity.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                FlexGUI.Helper.GridFormater.SetColDefaultOperation(gridCommodity, FilterOperatorDefaultValue.Contains);
            }
            else
            {
                gridWareHouse.DataSource = new BindingObjects<WareHouseInfo>(new BindingList<WareHouseInfo>(new List<WareHouseInfo>()), fieldWareHouse);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridWareHouse, fieldWareHouse);
                gridWareHouse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;

                gridContactU1.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>(new List<ContactUnitInfo>()), fieldSupplier );
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU1, fieldSupplier);
                gridContactU1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;

                gridContactU2.DataSource = new BindingObjects<ContactUnitInfo>(new BindingList<ContactUnitInfo>(new List<ContactUnitInfo>()), fieldClient);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridContactU2, fieldClient);
                gridContactU2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;

                gridCommodity.DataSource = new BindingObjects<CommodityInfo>(new BindingList<CommodityInfo>(new List<CommodityInfo>()), fieldCommodity);
                FlexGUI.Helper.GridFormater.ChangeColumnStyle(gridCommodity, fieldCommodity);
                gridCommodity.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            }
        }

        private void QueryAllUser()
        {
            // The selection is lost when the items are cleared below, so the selected user's
            // ObjectID is saved first and used to reselect that user afterwards.
            long userSelectedID = -1;//用户选中ID
            if (flexListViewEx1.SelectedItems.Count > 0)
            {
                userSelectedID = (flexListViewEx1.SelectedItems[0].Tag as UserInfo).ObjectID;
            }

            flexListViewEx1.Items.Clear();
            List<UserInfo> users = UserInfoDAO.GetAllUserInfos();
            List<UserInfo> filterUsers = new List<UserInfo>();
            // Users whose UserName is null are dropped, so they never appear in the list view or
            // in userCacheList.
            foreach (UserInfo user in users)
            {
                if (user.UserName != null)
                {
                    filterUsers.Add(user);
                }
            }
            // Empties the cache so it can be refilled in step with the new list items.
            userCacheList.RemoveRange(0, userCacheList.Count);
            foreach (UserInfo user in filterUsers)
            {
                // The loops below read user.User_Re_DataAuthorityList. When it is null, every item
                // is added unchecked.
                UserInfoDAO.GetDataPopedomList(user);//获取用户权限
                // The users are the cache's own objects, kept from the last reload: their lists are
                // filled anew.
                user.WareHouseList.Clear();
                user.SupplierList.Clear();
                user.ClientList.Clear();
                user.CommodityList.Clear();

                #region 数据权限控制
                // Each user gets its own Clone(true) of every warehouse, so the Check and
                // DataAuthID values set here differ per user.
                foreach (WareHouseInfo o in listWareHouse)
                {
                    WareHouseInfo obj = o.Clone(true);
                    if (user.User_Re_DataAuthorityList != null)
                    {
                        // A record matches when its type is warehouse and its ID equals the
                        // warehouse's ObjectID. For example, warehouse ObjectID 12 and a warehouse
                        // record with ID 12 and ObjectID 305 give obj.DataAuthID = 305 and Check =
                        // true. If several records match the same warehouse, the last one's
                        // ObjectID wins.
                        foreach (DataPopedomInfo item in user.User_Re_DataAuthorityList)
                        {

                            if (item.PopedomType == AuthorityType.仓库 && obj.ObjectID == item.ID)//仓库
                            {
                                obj.DataAuthID = item.ObjectID;
                                obj.Check = true;
                                obj.CheckChanged = true;
                            }
                        }
                    }
                    user.WareHouseList.Add(obj);
                }
                // Same matching as for warehouses, but only records typed as supplier count. A
                // supplier ID held in a client record does not check the supplier.
                foreach (ContactUnitInfo o in listSupplier)
                {
                    ContactUnitInfo obj = o.Clone(true);
                    if (user.User_Re_DataAuthorityList != null)
                    {
                        foreach (DataPopedomInfo item in user.User_Re_DataAuthorityList)
                        {
                            if (item.PopedomType == AuthorityType.供应商 && obj.ObjectID == item.ID)//供应商
                            {
                                obj.DataAuthID = item.ObjectID;
                                obj.Check = true;
                                obj.CheckChanged = true;
                            }
                        }
                    }
                    user.SupplierList.Add(obj);
                }
                // Client records are matched against the client list the same way, by type and ID.
                foreach (ContactUnitInfo o in listClient)
                {
                    ContactUnitInfo obj = o.Clone(true);
                    if (user.User_Re_DataAuthorityList != null)
                    {
                        foreach (DataPopedomInfo item in user.User_Re_DataAuthorityList)
                        {
                            if (item.PopedomType == AuthorityType.客户 && obj.ObjectID == item.ID)//客户
                            {
                                obj.DataAuthID = item.ObjectID;
                                obj.Check = true;
                                obj.CheckChanged = true;
                            }
                        }
                    }
                    user.ClientList.Add(obj);
                }
                // Commodity records are matched against every commodity in the master list, by
                // type and ID.
                foreach (CommodityInfo o in listCommodity)
                {
                    CommodityInfo obj = o.Clone(true);
                    if (user.User_Re_DataAuthorityList != null)
                    {
                        foreach (DataPopedomInfo item in user.User_Re_DataAuthorityList)
                        {
                            if (item.PopedomType == AuthorityType.商品 && obj.ObjectID == item.ID)//商品
                            {
                                obj.DataAuthID = item.ObjectID;
                                obj.Check = true;
                                obj.CheckChanged = true;
                            }
                        }
                    }
                    user.CommodityList.Add(obj);
                }
                #endregion
                // The item shows the user name, and its Tag holds the live user object whose four
                // lists DataBinding binds to the grids.
                UltraListViewItem li = new UltraListViewItem(user.UserName, new object[0]);
                li.Tag = user;
                li.Appearance.Image = Properties.Resources.drive_user;
                flexListViewEx1.Items.Add(li);

                // The clone is taken after the four lists are filled, so it reflects the loaded
                // permissions. It sits at the same index in userCacheList as this item in the list
                // view.
                userCacheList.Add((li.Tag as UserInfo).Clone());

                // Reselects the user who was selected before the rebuild, matched by ObjectID.
                if (user.ObjectID == userSelectedID)
                {
                    flexListViewEx1.SelectedItems.Add(li);
                }
            }
            // Falls back to the first user when the previous user is gone or nothing was selected.
            // An empty list leaves no selection.
            if (flexListViewEx1.SelectedItems.Count == 0 && flexListViewEx1.Items.Count > 0)
                flexListViewEx1.SelectedItems.Add(flexListViewEx1.Items[0]);
        }
    }
}

#pragma warning restore 1591
