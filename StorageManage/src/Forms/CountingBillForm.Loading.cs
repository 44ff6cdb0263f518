/*
 * Sets up and reloads a stock counting bill form. The parameterless constructor loads the list of
 * bill ids for a period taken from a system option, while the ObjectID constructor skips that
 * list; both fill the count-type and warehouse combos, load two grid field layouts and wire the
 * grid events. ReBindingBill then fetches the bill for CurrentBillObjectID and titles the six
 * ActualAmount columns. It sets button states by bill status and, for editing dynamic counts,
 * refreshes book amounts from live inventory. State such as CountingBill, fields,
 * gridActualAmountCols and the XMLFlag/XMLflx flags is shared across these steps and the grid
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using CommonUI;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using StorageManage.DAO;
using StorageManage.Model;

namespace StorageManage.Forms
{
    public partial class CountingBillForm : BaseBillForm
    {
        /// <summary>
        /// Index 0 holds the entry-grid layout and index 1 the view layout; both are filled in each
        /// constructor, and ReBindingBill walks fields[0], so it must be loaded before any reload.
        /// </summary>
        List<FieldMetaInfo>[] fields = new List<FieldMetaInfo>[2];
        /// <summary>
        /// Starts as an empty bill dated with the server time; ReBindingBill replaces it with the
        /// bill it loads.
        /// </summary>
        private CountingBillInfo CountingBill = new CountingBillInfo() { BillDate = PublicDAO.GetSvcTime() };//当前操作盘点单
        private List<long> deleteDetail = new List<long>();//删除操作详单列表
        private Infragistics.Win.ValueList Warehouselist = new Infragistics.Win.ValueList();
        private Infragistics.Win.ValueList ShelfLifeUnitlist = new Infragistics.Win.ValueList();//有效期单位
        private Infragistics.Win.ValueList ShelfLifeUnitlistex = new Infragistics.Win.ValueList();
        /// <summary>
        /// Loaded once, when the field is initialized; each constructor copies its detail display
        /// names into ShelfLifeUnitlist.
        /// </summary>
        private CommonUI.Model.DataDictionary data = DataDictionaryDao.GetDataDictionaryByKeyWord("DateUnit");
        private List<WareHouseInfo> warelist = new List<WareHouseInfo>();
        private DataDictionary CountTypedata = new DataDictionary();//盘点类型数据字典
        private DataDictionary SelectTypedata = new DataDictionary();//盘点方式数据字典
        private WareHouseInfo selectware = new WareHouseInfo();//选定仓库
        private List<WareHouseInventoryInfo> storlist = new List<WareHouseInventoryInfo>();//库存数量列表
        private WareHouseInventoryInfo param = new WareHouseInventoryInfo();//查询返修领出参数
        private List<CountingBillDetailInfo> detaillist = new List<CountingBillDetailInfo>();
        private List<CountingBillDetailInfo> showlist = new List<CountingBillDetailInfo>();
        private CountingBillInfo clonebill = new CountingBillInfo();//克隆单据
        public DateTime nowDate = SystemDao.GetSystemDateTime();//系统当前日期
        private ISelectService GoodselectService = null;
        private ISelectService SearchService = null;
        DataDictionary CommodityShape = DataDictionaryDao.GetDataDictionaryByKeyWord("CommodityShape");//数据字典形态数据
        /// <summary>
        /// Compared with 1 in ReBindingBill; when it equals 1, the live-inventory refresh of
        /// dynamic counts is skipped.
        /// </summary>
        private int storageflag = 0;
        private int counttypeflag = 0;
        private int selecttypeflag = 0;
        private int typeflag = 0;
        /// <summary>
        /// Non-zero only when the form is opened through the ObjectID constructor; ReBindingBill
        /// then sets XMLflx to 1 for the length of the reload.
        /// </summary>
        private long setobjectid = 0;
        private int XMLFlag = 0;//保证单据已提交时，可以编辑盘点单仓库盘点数字段
        private int XMLflx = 0;
        /// <summary>
        /// When non-zero, ReBindingBill leaves the button states of an editing bill as they were
        /// instead of enabling commit, delete, save and add.
        /// </summary>
        int yinluadd = 0;
        /// <summary>
        /// Header texts of the ActualAmount1..ActualAmount6 columns in the order their fields
        /// appear in fields[0]; a column hidden in ReBindingBill adds no entry.
        /// </summary>
        public List<string> gridActualAmountCols = null;
        private Dictionary<long, List<WareHouseInventoryInfo>> detailWareHouseData = new Dictionary<long, List<WareHouseInventoryInfo>>();//存储明细wareHouseData的ID


        #region 权限
        /// <summary>
        /// 编辑权限
        /// </summary>
        [Auth(FunctionKey = "6DB87CDA-5CA4-4532-A2D8-C3B13DC918A4", FunctionSummary = "库房盘点编辑", FunctionDesc = "库房盘点编辑")]
        public bool EditRight
        {
            // Resolves the function key registered for this property by its name, then checks it
            // against the current user; AuditRight below works the same way.
            get { return AuthHelper.JudgeAuth(StorageManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<CountingBillForm>("EditRight")); }
        }

        /// <summary>
        /// 审核权限
        /// </summary>
        [Auth(FunctionKey = "333B54A1-1B67-45E3-BAD5-0E27F1EF69D6", FunctionSummary = "库房盘点审核", FunctionDesc = "库房盘点审核")]
        public bool AuditRight
        {
            get { return AuthHelper.JudgeAuth(StorageManageModule._context.CurrentUser, AuthHelper.GetPropertyFuctionKey<CountingBillForm>("AuditRight")); }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public CountingBillForm()
        {
            InitializeComponent();
            // This is only a first setting, because the AuditRight check near the end of the
            // constructor can still hide the commit button for a super admin.
            if (AuthHelper.currentUser.IsSuperAdmin == 1)
            {
                btnCommitVisible = true;
            }
            else
            {
                btnCommitVisible = false;
            }
            btnExportExcelVisible = true;//导出Excel
            HideLinkLabel();//隐藏关联查看标签
            BillImage = Properties.Resources.库房盘点单1;
            GetBillCode();
            SystemOptionType CountingBillFilter = SystemOptionType.CountingBillFilter;
            SystemParmInfo p = SystemParmDAO.GetSystemParmByType(CountingBillFilter);//提取综合设置的查询条件
            DateTime starttime = PublicDAO.GetSvcTime();
            DateTime endtime = PublicDAO.GetSvcTime();
            int countingbilldef = 0;//提取单据默认值
            // The option value picks the query range: "-1" gives the whole current month, "0" the
            // current Monday-to-Sunday week, and any other value is parsed as an integer for the
            // DAO. For example, on the 15th of a month the range starts on the 1st at 00:00:00 and
            // ends one second before the next month's 1st.
            if (p.InstallValue == "-1")//提取本月
            {
                starttime = FlexGUI.Common.SysConvert.TryToDateTime(PublicDAO.GetSvcTime().Date.Year + "-" + PublicDAO.GetSvcTime().Date.Month + "-1 00:00:00");
                endtime = starttime.AddMonths(1).AddSeconds(-1);
            }
            else if (p.InstallValue == "0")//提取本周
            {
                // Sunday (0) is mapped to 7 so that weeks start on Monday; on a Wednesday (3) the
                // start is today minus 2 days and the end is today plus 4 days at 23:59:59.
                int diff = (int)PublicDAO.GetSvcTime().Date.DayOfWeek == 0 ? 7 : (int)PublicDAO.GetSvcTime().Date.DayOfWeek;
                starttime = PublicDAO.GetSvcTime().Date.AddDays(-(diff - 1));
                endtime = PublicDAO.GetSvcTime().Date.AddDays(7 - diff);
                endtime = FlexGUI.Common.SysConvert.TryToDateTime(endtime.Year + "-" + endtime.Month + "-" + endtime.Day + " 23:59:59");
            }
            else
            {
                // In this case the start and end both stay at the current server time, and only
                // the parsed integer changes the query.
                countingbilldef = FlexGUI.Common.SysConvert.TryToInt32(p.InstallValue);
            }
            StatusBarService.ShowStatusProcessBar("正在获取单据数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // BillList feeds navigation and the "共N张" caption; the catch only rethrows, so a
                // failure still ends the constructor, while finally restores the cursor and status
                // bar.
                BillList = CountingBillDao.GetCountingBillObjectID(starttime, endtime, countingbilldef);
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            SetValueForBtn();
            // If the DateUnit dictionary is missing or empty, the shelf-life unit list stays
            // empty.
            if (data != null)
            {
                if (data.Detail.Count > 0)
                {
                    foreach (DataDictionaryDetail d in data.Detail)
                    {
                        ShelfLifeUnitlist.ValueListItems.Add(d.DisplayName);
                    }
                }
            }
            LblBillName.Text = "库存盘点单";
            this.Text = "库存盘点单";
            btnDelEnabled = false;
            StatusBarService.ShowStatusProcessBar("正在获取数据字典信息...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CountTypedata = DataDictionaryDao.GetDataDictionaryByKeyWord("CountType");
                SelectTypedata = DataDictionaryDao.GetDataDictionaryByKeyWord("SelectType");
                // Runs only after both dictionaries are assigned, since it fills the combos from
                // them.
                FillCountCombos();
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            // Defaults for a new bill: the current user is principal and the status is editing.
            CountingBill.Principal = StorageManageModule._context.CurrentUserName;
            CountingBill.BillStatus = BillStatusType.编辑;
            List<WareHouseInfo> list = new List<WareHouseInfo>();
            StatusBarService.ShowStatusProcessBar("正在获取仓库信息...");//此操作耗时较长，需要界面提示信息
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                list = WareHouseDAO.GetAuthWareHouse(StorageManageModule._context.CurrentUser);
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            // The placeholder at index 0 has no ObjectID, so index 0 means no warehouse is chosen;
            // the remaining entries are only the warehouses the user is authorized for.
            list.Insert(0, new WareHouseInfo() { CName = "请选择..." });
            CboStorage.DataSource = list;
            CboStorage.DisplayMember = "CName";
            CboStorage.ValueMember = "ObjectID";
            CboStorage.SelectedIndex = 0;
            CboCountType.SelectedIndex = 0;
            CboCountCom.SelectedIndex = 0;
            BindItem = CountingBill;
            GridFormater.SetGridDefaultStyle(grid);
            //读取盘点单明细中可录入的字段信息
            fields[0] = FieldMetaService.LoadFieldsInfo("PanDianGrid.xml");//盘点单录入的XML
            fields[1] = FieldMetaService.LoadFieldsInfo("CountingBillExNew.xml");//盘点单查看界面的XML,授权号，生产日期
            // ic1 counts matched ActualAmount columns, so headers step back one month per column
            // in XML order. For example, in a June, ActualAmount1..6 in order get yyyy-06, yyyy-05
            // down to yyyy-01. The date is computed for every field but used only on matches.
            int ic1 = 1;
            gridActualAmountCols = new List<string>();
            foreach (FieldMetaInfo info in fields[0])
            {
                string date = CommonUI.DAO.SystemDao.GetSystemDateTime().AddMonths(ic1 * -1 + 1).ToString("yyyy-MM");
                switch (info.ColName)
                {
                    case "ActualAmount1":
                        info.ColDisplayName = date;
                        gridActualAmountCols.Add(date);
                        ic1 = ic1 + 1;
                        break;

                    case "ActualAmount2":
                        info.ColDisplayName = date;
                        gridActualAmountCols.Add(date);
                        ic1 = ic1 + 1;
                        break;

                    case "ActualAmount3":
                        info.ColDisplayName = date;
                        gridActualAmountCols.Add(date);
                        ic1 = ic1 + 1;
                        break;

                    case "ActualAmount4":
                        info.ColDisplayName = date;
                        gridActualAmountCols.Add(date);
                        ic1 = ic1 + 1;
                        break;

                    case "ActualAmount5":
                        info.ColDisplayName = date;
                        gridActualAmountCols.Add(date);
                        ic1 = ic1 + 1;
                        break;

                    case "ActualAmount6":
                        info.ColDisplayName = date;
                        gridActualAmountCols.Add(date);
                        break;

                    default:

                        break;
                }
            }
            // Runs after the column headers have been written into the field metadata.
            DataBinding();

            GridFormater.SetGridEditable(grid);
            // The handlers are attached after binding and formatting, so the initial binding
            // raises none of them.
            grid.AfterCellUpdate += new CellEventHandler(grid_AfterCellUpdate);
            grid.MouseDown += new MouseEventHandler(grid_MouseDown);
            grid.KeyDown += new KeyEventHandler(grid_KeyDown);
            grid.ClickCellButton += new CellEventHandler(grid_ClickCellButton);
            grid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(grid_BeforeCellUpdate);
            // Makes CommodityCode a plain edit cell in the top band.
            grid.DisplayLayout.Bands[0].Columns["CommodityCode"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            // Gives the caption the total count; ReBindingBill later adds the current position.
            showbillname = LblBillName.Text + "共" + BillList.Count + "张";
            //新加入：修改权限栏处理！
            if (!EditRight)
            {
                btnAddVisible = false;
                btnSaveVisible = false;
                btnDelVisible = false;
                if (BillList.Count > 0)
                {
                    CurrentBillIndex = -1;
                }
                else
                {
                    MessageService.ShowWarningOK("没有单据信息！");
                }
            }
            // Runs after the super-admin check, so lacking audit rights always hides commit.
            if (!AuditRight)
            {
                btnCommitVisible = false;
            }
            this.Leave += new EventHandler(CountingBillForm_Leave);//每次离开焦点检查是否所以批次已经填写
        }
        /// <summary>
        /// Opens the form for a given bill id. Unlike the other constructor, it loads no bill list
        /// from the filter, shows no progress bar, sets no bill image and disables commit. It also
        /// does not compute month headers, so gridActualAmountCols stays null until ReBindingBill
        /// runs. It disables adding child rows in band 1 and leaves the count-type and count-com
        /// combo indexes unset.
        /// </summary>
        public CountingBillForm(long ObjectID)
        {
            InitializeComponent();
            if (AuthHelper.currentUser.IsSuperAdmin == 1)
            {
                btnCommitVisible = true;
            }
            else
            {
                btnCommitVisible = false;
            }
            btnExportExcelVisible = true;//导出Excel
            HideLinkLabel();//隐藏关联查看标签
            // Kept so that ReBindingBill can tell it is running for a bill opened by id.
            setobjectid = ObjectID;
            GetBillCode();
            if (data != null)
            {
                if (data.Detail.Count > 0)
                {
                    foreach (DataDictionaryDetail d in data.Detail)
                    {
                        ShelfLifeUnitlist.ValueListItems.Add(d.DisplayName);
                    }
                }
            }
            LblBillName.Text = "库存盘点单";
            this.Text = "库存盘点单";
            btnCommitEnabled = false;
            btnDelEnabled = false;
            try
            {
                CountTypedata = DataDictionaryDao.GetDataDictionaryByKeyWord("CountType");
                SelectTypedata = DataDictionaryDao.GetDataDictionaryByKeyWord("SelectType");
                FillCountCombos();
            }
            catch
            {
                throw;
            }
            CountingBill.Principal = StorageManageModule._context.CurrentUserName;
            CountingBill.BillStatus = BillStatusType.编辑;
            List<WareHouseInfo> list = new List<WareHouseInfo>();
            try
            {
                list = WareHouseDAO.GetAuthWareHouse(StorageManageModule._context.CurrentUser);
            }
            catch
            {
                throw;
            }
            list.Insert(0, new WareHouseInfo() { CName = "请选择..." });
            CboStorage.DataSource = list;
            CboStorage.DisplayMember = "CName";
            CboStorage.ValueMember = "ObjectID";
            CboStorage.SelectedIndex = 0;
            BindItem = CountingBill;
            GridFormater.SetGridDefaultStyle(grid);
            //读取盘点单明细中可录入的字段信息
            fields[0] = FieldMetaService.LoadFieldsInfo("PanDianGrid.xml");//盘点单录入的XML
            fields[1] = FieldMetaService.LoadFieldsInfo("CountingBillExNew.xml");//盘点单查看界面的XML,授权号，生产日期
            DataBinding();
            GridFormater.SetGridEditable(grid);
            grid.AfterCellUpdate += new CellEventHandler(grid_AfterCellUpdate);
            grid.MouseDown += new MouseEventHandler(grid_MouseDown);
            grid.KeyDown += new KeyEventHandler(grid_KeyDown);
            grid.ClickCellButton += new CellEventHandler(grid_ClickCellButton);
            grid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(grid_BeforeCellUpdate);
            grid.DisplayLayout.Bands[0].Columns["CommodityCode"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            grid.DisplayLayout.Bands[1].Override.AllowAddNew = AllowAddNew.No;
            // No count here, because this constructor does not load BillList.
            showbillname = LblBillName.Text;
            if (!EditRight)
            {
                btnAddVisible = false;
                btnSaveVisible = false;
                btnDelVisible = false;
                // BillList is not loaded in this constructor, so this count is whatever the base
                // form already holds.
                if (BillList.Count > 0)
                {
                    CurrentBillIndex = -1;
                }
                else
                {
                    MessageService.ShowWarningOK("没有单据信息！");
                }
            }
            if (!AuditRight)
            {
                btnCommitVisible = false;
            }
            this.Leave += new EventHandler(CountingBillForm_Leave);//每次离开焦点检查是否所以批次已经填写
        }
        /// <summary>
        /// Reloads CurrentBillObjectID into CountingBill, titles the ActualAmount columns, then
        /// rebinds and clears the pending deletes. It sets buttons by status, recolors and
        /// refreshes grid rows, and updates the caption. The order matters: headers are set before
        /// DataBinding, and the rows are walked only after binding has created them.
        /// </summary>
        protected override void ReBindingBill()
        {
            // XMLFlag is 1 only while this reload runs and is reset to 0 after SetSeeEx; XMLflx is
            // raised only for a form opened by id.
            XMLFlag = 1;
            if (setobjectid != 0)
            {
                XMLflx = 1;
            }
            TxtBillCode.ReadOnly = true;

            StatusBarService.ShowStatusProcessBar("正在获取单据数据...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The bill is replaced wholesale, so unsaved edits to the previous CountingBill
                // are dropped.
                CountingBill = CountingBillDao.GetCountingBillByObjectID_Temp(CurrentBillObjectID);

                if (CountingBill.Detail != null && CountingBill.Detail.Count > 0)
                {
                    // Titles are read only from the first detail row. With no stored Title1, the
                    // headers are rebuilt from the current month as in the constructor;
                    // ActualAmount6 is hidden when that row has no Title6. A bill with no details
                    // keeps the previous headers.
                    if (CountingBill.Detail[0].ActualAmountTitle1 == null || CountingBill.Detail[0].ActualAmountTitle1 == "")
                    {
                        int ic1 = 1;
                        gridActualAmountCols = new List<string>();
                        foreach (FieldMetaInfo info in fields[0])
                        {
                            var date = CommonUI.DAO.SystemDao.GetSystemDateTime().AddMonths(ic1 * -1 + 1).ToString("yyyy-MM");
                            switch (info.ColName)
                            {
                                case "ActualAmount1":
                                    info.ColDisplayName = date;
                                    gridActualAmountCols.Add(date);
                                    ic1 = ic1 + 1;
                                    break;

                                case "ActualAmount2":
                                    info.ColDisplayName = date;
                                    gridActualAmountCols.Add(date);
                                    ic1 = ic1 + 1;
                                    break;

                                case "ActualAmount3":
                                    info.ColDisplayName = date;
                                    gridActualAmountCols.Add(date);
                                    ic1 = ic1 + 1;
                                    break;

                                case "ActualAmount4":
                                    info.ColDisplayName = date;
                                    gridActualAmountCols.Add(date);
                                    ic1 = ic1 + 1;
                                    break;

                                case "ActualAmount5":
                                    info.ColDisplayName = date;
                                    gridActualAmountCols.Add(date);
                                    ic1 = ic1 + 1;
                                    break;

                                case "ActualAmount6":
                                    if (CountingBill.Detail[0].ActualAmountTitle6 == null)
                                    {
                                        info.Visible = false;
                                    }
                                    else
                                    {
                                        info.ColDisplayName = date;
                                        gridActualAmountCols.Add(date);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Stored titles from the first row become the headers for every row, so
                        // saved bills keep the months they were counted in.
                        gridActualAmountCols = new List<string>();
                        foreach (FieldMetaInfo info in fields[0])
                        {
                            switch (info.ColName)
                            {
                                case "ActualAmount1":
                                    gridActualAmountCols.Add(CountingBill.Detail[0].ActualAmountTitle1);
                                    info.ColDisplayName = CountingBill.Detail[0].ActualAmountTitle1;
                                    break;

                                case "ActualAmount2":
                                    gridActualAmountCols.Add(CountingBill.Detail[0].ActualAmountTitle2);
                                    info.ColDisplayName = CountingBill.Detail[0].ActualAmountTitle2;
                                    break;

                                case "ActualAmount3":
                                    gridActualAmountCols.Add(CountingBill.Detail[0].ActualAmountTitle3);
                                    info.ColDisplayName = CountingBill.Detail[0].ActualAmountTitle3;
                                    break;

                                case "ActualAmount4":
                                    gridActualAmountCols.Add(CountingBill.Detail[0].ActualAmountTitle4);
                                    info.ColDisplayName = CountingBill.Detail[0].ActualAmountTitle4;
                                    break;

                                case "ActualAmount5":
                                    info.ColDisplayName = CountingBill.Detail[0].ActualAmountTitle5;
                                    gridActualAmountCols.Add(CountingBill.Detail[0].ActualAmountTitle5);
                                    break;

                                case "ActualAmount6":
                                    if (CountingBill.Detail[0].ActualAmountTitle6 == null)
                                    {
                                        info.Visible = false;
                                    }
                                    else
                                    {
                                        info.ColDisplayName = CountingBill.Detail[0].ActualAmountTitle6; gridActualAmountCols.Add(CountingBill.Detail[0].ActualAmountTitle6);
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                StatusBarService.CloseStatusProcessBarAndResetText();
            }
            BindItem = CountingBill;
            DataBinding();
            // Pending detail deletions and the shown list belong to the previous bill, so both are
            // emptied on every reload.
            deleteDetail.RemoveRange(0, deleteDetail.Count);
            showlist.RemoveRange(0, showlist.Count);
            flowLayoutPanel1.Controls.Clear();
            // Starts from SetEnable(false); the status rules below may switch it to
            // SetEnable(true).
            SetEnable(false);
            // An approved bill shows its related bills in flowLayoutPanel1 and allows only Add;
            // the report buttons are disabled as well.
            if (CountingBill.BillStatus == BillStatusType.已审核)
            {
                LoadRefBill(BillRelateType.盘点单, CurrentBillObjectID, flowLayoutPanel1);
                btnCommitEnabled = false;
                btnDelEnabled = false;
                btnSaveEnabled = false;
                btnAddEnabled = true;
                BtnCancelReport.SharedProps.Enabled = false;
                BtnReport.SharedProps.Enabled = false;
                SetEnable(true);
            }
            else if (CountingBill.BillStatus == BillStatusType.toreplenish)//待补录
            {
                btnCommitEnabled = true;
                btnDelEnabled = false;
                // Save is enabled only for super admins (1), and SetEnable(true) is applied only
                // to non-super-admins (0); any other value gets neither.
                if (AuthHelper.currentUser.IsSuperAdmin == 1)
                {
                    btnSaveEnabled = true;
                }
                btnAddEnabled = true;
                if (AuthHelper.currentUser.IsSuperAdmin == 0)
                {
                    SetEnable(true);
                }
            }
            else
            {
                HideLinkLabel();
                // A non-zero yinluadd leaves the buttons of an editing bill unchanged.
                if (yinluadd == 0)
                {
                    btnCommitEnabled = true;
                    btnDelEnabled = true;
                    btnSaveEnabled = true;
                    btnAddEnabled = true;
                }
            }
            if (CountingBill.BillStatus == BillStatusType.toreplenish)
            {
                btnDelEnabled = false;
            }
            // A user with neither right always gets SetEnable(true), whatever the status.
            if (!AuditRight && !EditRight)
            {
                SetEnable(true);
            }
            foreach (UltraGridRow r in grid.Rows)
            {
                CountingBillDetailInfo d = r.ListObject as CountingBillDetailInfo;
                // Rows with a non-zero profit amount are shown in red in both the amount and money
                // cells.
                if (d.ProfitAmount != 0)
                {
                    r.Cells["ProfitAmount"].Appearance.ForeColor = Color.Red;
                    r.Cells["ProfitMoney"].Appearance.ForeColor = Color.Red;//新加入：盈亏金额
                }
                if (CountingBill.BillStatus == BillStatusType.编辑)
                {
                    // Applies only to editing bills with count-type index 1 and rows without a
                    // batch number, and only when storageflag is not 1.
                    if (CboCountType.SelectedIndex == 1 && d.BatchNumber == null && storageflag != 1)//动态
                    {
                        List<WareHouseInventoryInfo> l = new List<WareHouseInventoryInfo>();
                        StatusBarService.ShowStatusProcessBar("正在获取最新库存数据...");
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            // Sums StorageAmount over the live inventory of the chosen warehouse
                            // and commodity. With batches of 3 and 5, AccountAmount becomes 8, and
                            // with ActualAmount 10 the profit becomes 2.
                            l = WareHouseInventoryInfoDAO.GetWareHouseInventoryNow(FlexGUI.Common.SysConvert.TryToInt64(CboStorage.Value), d.CommodityID, 0);
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                            StatusBarService.CloseStatusProcessBarAndResetText();
                        }
                        decimal amounts = 0;
                        if (l.Count > 0)
                        {
                            foreach (WareHouseInventoryInfo w in l)
                            {
                                amounts += w.StorageAmount;
                            }
                        }
                        if (d.AccountAmount != amounts)
                        {
                            d.AccountAmount = amounts;
                            d.ProfitAmount = d.ActualAmount - d.AccountAmount;
                            r.Cells["ProfitAmount"].Appearance.ForeColor = Color.Red;
                            r.Cells["ProfitMoney"].Appearance.ForeColor = Color.Red;
                            // A missing child list is replaced with an empty one. Otherwise each
                            // child row whose batch matches an inventory row takes that row's
                            // amount; unmatched children keep their old amount.
                            if (d.Detailinfo == null)
                            {
                                d.Detailinfo = new System.ComponentModel.BindingList<CountingBillDetailInfo>();
                            }
                            else
                            {
                                foreach (CountingBillDetailInfo c in d.Detailinfo)
                                {
                                    foreach (WareHouseInventoryInfo w in l)
                                    {
                                        if (w.BatchNumber == c.BatchNumber && w.StorageAmount != c.AccountAmount)
                                        {
                                            c.AccountAmount = w.StorageAmount;
                                        }
                                    }
                                }
                            }
                        }
                        // Both outcomes of the comparison disable adding child rows, collapse the
                        // row and redraw the grid.
                        if (d.AccountAmount != d.ActualAmount)
                        {
                            grid.DisplayLayout.Bands[1].Override.AllowAddNew = AllowAddNew.No;
                            r.Expanded = false;
                            grid.Update();
                            grid.Refresh();
                        }
                        else
                        {
                            grid.DisplayLayout.Bands[1].Override.AllowAddNew = AllowAddNew.No;
                            r.Expanded = false;
                            grid.Update();
                            grid.Refresh();
                        }
                    }
                }
                else
                {
                    // Bills that are not being edited open every row that has child details and
                    // collapse the rest.
                    if (d.Detailinfo != null && d.Detailinfo.Count > 0)//如果是审核状态则直接打开异及其明显
                    {
                        r.Expanded = true;
                    }
                    else
                    {
                        r.Expanded = false;
                    }
                }
            }
            // Runs after the row loop, while XMLFlag is still 1.
            BatchAndUnitShow();
            SetSeeEx();
            XMLFlag = 0;
            XMLflx = 0;
            //单据已生效且无明细数据时或（已生效）盘点方式为静态已库房盘点单参数为准
            if (!(CountingBill.BillStatus == BillStatusType.已审核))
            {
                // The warehouse as DataBinding took it (none when the user may not choose it). For
                // warehouses with BatchFlag 0, a dynamic count type is locked and any other type
                // stays editable. Approved bills (toapprove) are left as they were set.
                if (selectware.BatchFlag == 0)
                {
                    // Compares the combo's display text with the enum member's name, so the
                    // dictionary text must match that name exactly.
                    if (CboCountType.Text == BillCountType.Dynamic.ToString())
                    {
                        CboCountType.ReadOnly = true;
                    }
                    else
                    {
                        CboCountType.ReadOnly = false;
                    }
                }
                else
                {
                    CboCountType.ReadOnly = false;
                }
            }
            BindItem = CountingBill;
            // CurrentBillIndex is zero-based; for example, with 5 bills and index 2, the caption
            // ends "共5张,当前第3张".
            int i = CurrentBillIndex + 1;
            showbillname = LblBillName.Text + "共" + BillList.Count + "张,当前第" + i + "张";
        }
    }
}
