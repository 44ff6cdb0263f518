using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using CommonInterface;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using Infragistics.Win.UltraWinToolbars;

namespace CommonUI.BaseForm
{
    /// <summary>
    /// Base of the query forms. A derived designer puts its query fields into flexPanel1.ClientArea
    /// (the top pane of splitContainer1) and shows the results in grid (the bottom pane). The
    /// toolbar shows 打印 and 导出Excel; its other tools stay hidden until the derived form sets
    /// their Visible property, and each calls a virtual method the derived form overrides.
    /// </summary>
    public partial class BaseQueryForm : FlexGUI.Controls.FlexForm
    {
        #region 字段
        /// <summary>
        /// While true, the selectors set up by the Set...Selector helpers open no picker, so the
        /// values of a fixed, read-only query stay as the form put them.
        /// </summary>
        protected bool disable = false;

        /// <summary>
        /// The contact-unit category (ChName of ContactSelectService, e.g. "客户" or "供应商")
        /// that SetContectSelector's picker lists; empty keeps the service's own ("往来单位", all).
        /// </summary>
        private string contactMember = "";
        #endregion

        #region 默认构造函数
        public BaseQueryForm()
        {
            // The tool properties below read the toolbar, so it must be built first.
            this.InitializeComponent();
        }

        /// <summary>
        /// The query pane's height (SplitterDistance) is in the designer's units: the fields in it
        /// grow with the fonts and the pane doesn't, so it grows once as the form loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            splitContainer1.SplitterDistance = (int)Math.Round(splitContainer1.SplitterDistance * fontScale);
            base.OnLoad(e);
        }

        private float fontScale = 1;

        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            fontScale = factor.Height;
            base.ScaleControl(factor, specified);
        }
        #endregion

        #region 工具栏
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Each case must match a tool key set in the designer.
            switch (e.Tool.Key)
            {
                case "btnEdit":
                    this.Edit();
                    break;
                case "btnSave":
                    this.SaveHandler();
                    break;
                case "btnSelectAll":
                    this.SelectAll();
                    break;
                case "btnUnSelectAll":
                    this.UnSelectAll();
                    break;
                case "btnMonthAdd":
                    this.MonthAddHandler();
                    break;
                case "btnMonthDel":
                    this.MonthDelHandler();
                    break;
                case "WareHouseSave":
                    this.WareHouseSaveHandler();
                    break;
                case "btnPrint":
                    // As in BaseBillForm, printing goes through the Excel export of the grid.
                    this.grid.ExportToExcel();
                    break;
                case "ExportExcel":
                    this.grid.ExportToExcel();
                    break;
            }
        }

        //编辑
        protected virtual void Edit()
        { }
        //保存
        protected virtual void SaveHandler()
        { }
        //全选
        protected virtual void SelectAll()
        { }
        //全不选
        protected virtual void UnSelectAll()
        { }
        //月结
        protected virtual void MonthAddHandler()
        { }
        //月结取消
        protected virtual void MonthDelHandler()
        { }
        //保存仓库库存
        protected virtual void WareHouseSaveHandler()
        { }
        #endregion

        #region 工具属性
        /// <summary>
        /// Each property reads and writes the shared settings of a tool on the first toolbar by its
        /// designer key.
        /// </summary>
        private SharedProps Tool(string key)
        {
            return this.ultraToolbarsManager1.Toolbars[0].Tools[key].SharedProps;
        }

        protected bool btnEditVisible
        {
            get { return this.Tool("btnEdit").Visible; }
            set { this.Tool("btnEdit").Visible = value; }
        }

        protected bool btnSaveVisible
        {
            get { return this.Tool("btnSave").Visible; }
            set { this.Tool("btnSave").Visible = value; }
        }

        protected bool btnSelectAllVisible
        {
            get { return this.Tool("btnSelectAll").Visible; }
            set { this.Tool("btnSelectAll").Visible = value; }
        }

        protected bool btnUnSelectAllVisible
        {
            get { return this.Tool("btnUnSelectAll").Visible; }
            set { this.Tool("btnUnSelectAll").Visible = value; }
        }

        protected bool btnMonthAddVisible
        {
            get { return this.Tool("btnMonthAdd").Visible; }
            set { this.Tool("btnMonthAdd").Visible = value; }
        }

        protected bool btnMonthDelVisible
        {
            get { return this.Tool("btnMonthDel").Visible; }
            set { this.Tool("btnMonthDel").Visible = value; }
        }

        protected bool btnWareHouseSaveVisible
        {
            get { return this.Tool("WareHouseSave").Visible; }
            set { this.Tool("WareHouseSave").Visible = value; }
        }

        protected bool btnPrintVisible
        {
            get { return this.Tool("btnPrint").Visible; }
            set { this.Tool("btnPrint").Visible = value; }
        }
        #endregion

        #region 下拉框绑定
        /// <summary>
        /// Lists the bill states, 全部 first and selected. Each item's DataValue is the
        /// BillStatusType and its text the state's description (全部, 编辑, 已审核 ...).
        /// </summary>
        protected void BindingBillStatus(FlexComboBox combobox)
        {
            BindingEnum(combobox, typeof(BillStatusType));
        }

        /// <summary>
        /// Lists the stock bill types, 全部 first and selected; DataValue is the BillType.
        /// </summary>
        protected void BindingBillType(FlexComboBox combobox)
        {
            BindingEnum(combobox, typeof(BillType));
        }

        /// <summary>
        /// Lists the operation types of the log, 全部 first and selected; DataValue is the OperateType.
        /// </summary>
        protected void BindingOperateType(FlexComboBox combobox)
        {
            BindingEnum(combobox, typeof(OperateType));
        }

        /// <summary>
        /// Lists the operation targets of the log, 全部 first and selected; DataValue is the
        /// OperateTargetType.
        /// </summary>
        protected void BindingOperateTargetType(FlexComboBox combobox)
        {
            BindingEnum(combobox, typeof(OperateTargetType));
        }

        /// <summary>
        /// One item per enum member that has a Description, in declaration order.
        /// </summary>
        private static void BindingEnum(FlexComboBox combobox, Type enumType)
        {
            combobox.Items.Clear();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (description != null)
                {
                    combobox.Items.Add(field.GetValue(null), description.Description);
                }
            }
            if (combobox.Items.Count > 0)
                combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the warehouses the user may see, after an entry "全部" (ObjectID 0) that is
        /// selected. The data source is that List&lt;WareHouseInfo&gt;, shown by CName with
        /// ObjectID as value.
        /// </summary>
        protected void BindingAuthWareHouse(FlexComboBox combobox, IUserInfo user)
        {
            List<WareHouseInfo> list = WareHouseDAO.GetAuthWareHouse(user);
            list.Insert(0, new WareHouseInfo { CName = "全部" });
            BindingWareHouse(combobox, list);
        }

        /// <summary>
        /// As BindingAuthWareHouse, but without the "全部" entry: the user's first warehouse is
        /// selected.
        /// </summary>
        protected void BindingAuthWareHouse_NoDefault(FlexComboBox combobox, IUserInfo user)
        {
            BindingWareHouse(combobox, WareHouseDAO.GetAuthWareHouse(user));
        }

        private static void BindingWareHouse(FlexComboBox combobox, List<WareHouseInfo> list)
        {
            combobox.DataSource = list;
            combobox.DisplayMember = "CName";
            combobox.ValueMember = "ObjectID";
            if (list.Count > 0)
                combobox.SelectedIndex = 0;
        }
        #endregion

        #region 参照选择
        /// <summary>
        /// 业务员、经手人、审核人: picks a user (UserSelectService); Text is the user's Name and
        /// Value its ObjectID.
        /// </summary>
        protected void SetUserSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "UserSelectService", SelectByKeyword, item => (item as UserInfo)?.Name);
        }

        /// <summary>
        /// 商品: picks a commodity (GoodSelectService); Text is the CommodityName and Value its
        /// ObjectID.
        /// </summary>
        protected void SetItemSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "GoodSelectService", SelectByKeyword, item => (item as CommodityInfo)?.CommodityName);
        }

        /// <summary>
        /// 线路: picks a route (RouteSelectService); Text is the RouteCode and Value its ObjectID.
        /// </summary>
        protected void SetRouteSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "RouteSelectService", SelectByKeyword, item => (item as RouteInfo)?.RouteCode);
        }

        /// <summary>
        /// Sets the contact-unit category that SetContectSelector's picker lists (the
        /// ContactSelectService's ChName); an empty string leaves the service's own, all units.
        /// </summary>
        protected void SetContacDisMember(string member)
        {
            this.contactMember = member;
        }

        /// <summary>
        /// 往来单位: picks a contact unit (ContactSelectService); Text is the UName and Value its
        /// ObjectID.
        /// </summary>
        protected void SetContectSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "ContactSelectService", (service, keyword) =>
            {
                if (!string.IsNullOrEmpty(this.contactMember))
                {
                    // ISelectService has no ChName, so it is set by name, as SaleGoodsList does.
                    PropertyInfo chName = service.GetType().GetProperty("ChName");
                    if (chName != null)
                        chName.SetValue(service, this.contactMember, null);
                }
                return SelectByKeyword(service, keyword);
            }, item => (item as ContactUnitInfo)?.UName);
        }

        /// <summary>
        /// 营业部: picks an organisation (OrganizeSelectService); Text is the OrgName and Value its
        /// ObjectID.
        /// </summary>
        protected void SetOrganizeSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "OrganizeSelectService", (service, keyword) => service.SelectSingleItem(), item => (item as Organize)?.OrgName);
        }

        /// <summary>
        /// 陈列方案: picks a display policy of the given kind (DisplaySelectService with "1", "2"
        /// or "3"); Text is the DisplayTitle and Value its ObjectID.
        /// </summary>
        protected void SetDisplaySelector(ReferenceQueryTextBox textBox, int kind)
        {
            SetSelector(textBox, "DisplaySelectService", (service, keyword) => service.SelectSingleItem(kind.ToString()), item => (item as DisplayPolicy)?.DisplayTitle);
        }

        /// <summary>
        /// 陈列线路: picks a display route (DisplayRouteSelectService); Text is the RouteName and
        /// Value its ObjectID.
        /// </summary>
        protected void SetDisplayRouteSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "DisplayRouteSelectService", (service, keyword) => service.SelectSingleItem(), item => (item as DisplayRoute)?.RouteName);
        }

        /// <summary>
        /// 陈列组: picks a display group (DisplayGroupSelectService); Text is the GroupName and
        /// Value its ObjectID.
        /// </summary>
        protected void SetDisplayGroupSelector(ReferenceQueryTextBox textBox)
        {
            SetSelector(textBox, "DisplayGroupSelectService", (service, keyword) => service.SelectSingleItem(), item => (item as DisplayGroup)?.GroupName);
        }

        /// <summary>
        /// 服务处 button: the caller puts the 营业部 ID in the text box's Tag; picks one of its
        /// service offices (FWCSelectService); Text is the OrgName and Value its ObjectID.
        /// </summary>
        protected void ReferenceFWCItemTextBox_ButtonClick(object sender, EventArgs e)
        {
            ReferenceQueryTextBox textBox = (ReferenceQueryTextBox)sender;
            OpenSelector(textBox, "FWCSelectService", (service, keyword) => service.SelectSingleItem(SysConvert.TryToString(textBox.Tag)), item => (item as Organize)?.OrgName, null);
        }

        protected void ReferenceFWCItemTextBox_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            SelectorKeyDown((ReferenceQueryTextBox)sender, e, () => ReferenceFWCItemTextBox_ButtonClick(sender, e));
        }

        /// <summary>
        /// 加盟商 button: the caller puts "营业部ID,服务处ID" ("0" for none) in the text box's Tag;
        /// picks a franchiser there (FranchiserSelectService); Text is the OrgName and Value its
        /// ObjectID.
        /// </summary>
        protected void ReferenceFranchiserItemTextBox_ButtonClick(object sender, EventArgs e)
        {
            ReferenceQueryTextBox textBox = (ReferenceQueryTextBox)sender;
            string[] ids = SysConvert.TryToString(textBox.Tag).Split(',');
            OpenSelector(textBox, "FranchiserSelectService", (service, keyword) => service.SelectSingleItemTwo(ids[0], ids.Length > 1 ? ids[1] : "0"), item => (item as Organize)?.OrgName, null);
        }

        protected void ReferenceFranchiserItemTextBox_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            SelectorKeyDown((ReferenceQueryTextBox)sender, e, () => ReferenceFranchiserItemTextBox_ButtonClick(sender, e));
        }

        /// <summary>
        /// The lookup button opens the picker; Enter opens it with the typed text as keyword (the
        /// select functions that take no keyword ignore it).
        /// </summary>
        private void SetSelector(ReferenceQueryTextBox textBox, string serviceName, Func<ISelectService, string, object> select, Func<object, string> displayText)
        {
            textBox.ButtonClick += (sender, e) => OpenSelector(textBox, serviceName, select, displayText, null);
            textBox.TextBoxKeyDown += (sender, e) => SelectorKeyDown(textBox, e, () => OpenSelector(textBox, serviceName, select, displayText, textBox.Text));
        }

        /// <summary>
        /// Enter runs the lookup; Backspace or Delete drops the chosen Value, so a text edited by
        /// hand no longer carries the ID of the earlier choice.
        /// </summary>
        private static void SelectorKeyDown(ReferenceQueryTextBox textBox, KeyEventArgs e, Action lookup)
        {
            if (e.KeyCode == Keys.Enter)
                lookup();
            else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                textBox.Value = null;
        }

        /// <summary>
        /// Creates the named select service and puts the picked object's ObjectID into Value and
        /// its display text into Text. Nothing changes while disable is set, when the service
        /// cannot be created, or when nothing is picked.
        /// </summary>
        private void OpenSelector(ReferenceQueryTextBox textBox, string serviceName, Func<ISelectService, string, object> select, Func<object, string> displayText, string keyword)
        {
            if (this.disable)
                return;
            ISelectService service = AddinFactory.TryCreateAddin<ISelectService>(serviceName);
            if (service == null)
                return;
            DataCurrency item = select(service, string.IsNullOrEmpty(keyword) ? null : keyword) as DataCurrency;
            if (item == null)
                return;
            textBox.Value = item.ObjectID.ToString();
            textBox.Text = displayText(item);
        }

        /// <summary>
        /// Without a keyword the service's full list opens; with one, its keyword search.
        /// </summary>
        private static object SelectByKeyword(ISelectService service, string keyword)
        {
            return keyword == null ? service.SelectSingleItem() : service.SelectSingleItem(keyword);
        }
        #endregion
    }
}
