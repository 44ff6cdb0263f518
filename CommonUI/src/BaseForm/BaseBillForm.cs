/*
 * Provides a base form for editing bills: a toolbar on top, a header with an icon and the bill
 * name, and a horizontal split whose upper panel holds bill fields or related-bill links and whose
 * lower panel holds a detail grid. Toolbar clicks are routed by tool key to protected virtual
 * hooks that subclasses override, and grid events are forwarded the same way. Navigation works
 * over a list of bill object IDs: changing the current index stores the chosen ID and calls
 * ReBindingBill, then SetValueForBtn enables the first/previous/next/last buttons to match the new
 * position. Protected properties read or set each toolbar button's enabled, visible or caption
 * state through the first toolbar's tools.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

namespace CommonUI.BaseForm
{
    public partial class BaseBillForm : FlexGUI.Controls.SimpleBindingForm
    {
        #region 字段
        /// <summary>
        /// Shown in the status bar after every toolbar click, whichever tool was pressed.
        /// </summary>
        public String showbillname;
        /// <summary>
        /// ID of the bill on screen, set by the CurrentBillIndex setter; SetUsable treats a value
        /// above zero as a bill that already exists and may be deleted.
        /// </summary>
        protected long CurrentBillObjectID;
        //单据类型
        Common.BillType gb;
        /// <summary>
        /// Plain wrapper over gb with no checks and no side effects.
        /// </summary>
        public Common.BillType billType
        {
            get
            {
                return gb;
            }
            set
            {
                gb = value;
            }
        }
        //当前单据索引
        public List<long> BillList = new List<long>();
        /// <summary>
        /// -1 means no bill from BillList is selected yet; navigation and SetValueForBtn both treat
        /// it as its own case.
        /// </summary>
        private int _CurrentBillIndex = -1;
        /// <summary>
        /// Setting this does the actual navigation work, so the toolbar handlers only compute the
        /// new index and assign it.
        /// </summary>
        public int CurrentBillIndex
        {
            get
            {
                return this._CurrentBillIndex;
            }
            set
            {
                this._CurrentBillIndex = value;
                // A negative value only stores the index; CurrentBillObjectID and the bound bill
                // stay as they were. A value of zero or more must be below BillList.Count, because
                // it is used directly as a list index.
                if ((value >= 0))
                {
                    // There is no check for an unchanged index, so assigning the same value again
                    // reloads the same bill.
                    this.CurrentBillObjectID = this.BillList[value];
                    ReBindingBill();
                }
            }
        }

        /// <summary>
        /// 单据图标
        /// </summary>
        /// <remarks></remarks>
        public Bitmap BillImage
        {
            get
            {
                // The `as` cast gives null when no image is set or the image is not a Bitmap.
                return (this.flexImage1.Image as Bitmap);
            }
            set
            {
                this.flexImage1.Image = value;
            }
        }
        #endregion

        #region 默认构造函数
        /// <summary>
        /// Builds the controls and wires the toolbar, grid and Load handlers before any subclass
        /// code runs.
        /// </summary>
        public BaseBillForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region 过程方法

        //上一张、下一张的按钮设置
        protected void SetValueForBtn()
        {
            // An empty list disables all four navigation buttons whatever the index holds.
            if (this.BillList.Count < 1)
            {
                this.btnFirstEnabled = false;
                this.btnNextEnabled = false;
                this.btnPervEnabled = false;
                this.btnLastEnabled = false;
            }
            else
            {
                // With no bill selected yet, every button is a valid way in: First and Next go to
                // index 0, Prev and Last go to the final bill.
                if (this.CurrentBillIndex == -1) //当CurrentBillIndex为-1
                {
                    if (!(this.BillList.Count < 1))
                    {
                        this.btnFirstEnabled = true;
                        this.btnNextEnabled = true;
                        this.btnPervEnabled = true;
                        this.btnLastEnabled = true;
                    }
                    else
                    {
                        this.btnFirstEnabled = false;
                        this.btnNextEnabled = false;
                        this.btnPervEnabled = false;
                        this.btnLastEnabled = false;
                    }
                }
                else if (this.CurrentBillIndex == 0) //当CurrentBillIndex为0
                {
                    // At the first bill only forward moves make sense. Example: 5 bills, index 0
                    // gives First and Prev off, Next and Last on.
                    if (this.BillList.Count > 1)
                    {
                        this.btnFirstEnabled = false;
                        this.btnNextEnabled = true;
                        this.btnPervEnabled = false;
                        this.btnLastEnabled = true;
                    }
                    else
                    {
                        this.btnFirstEnabled = false;
                        this.btnNextEnabled = false;
                        this.btnPervEnabled = false;
                        this.btnLastEnabled = false;
                    }
                }
                else if (this.CurrentBillIndex == this.BillList.Count - 1) //当CurrentBillIndex为BillList.CountList-1
                {
                    // At the last bill only backward moves make sense. Example: 5 bills, index 4
                    // gives First and Prev on, Next and Last off.
                    if (this.BillList.Count > 1)
                    {
                        this.btnFirstEnabled = true;
                        this.btnNextEnabled = false;
                        this.btnPervEnabled = true;
                        this.btnLastEnabled = false;
                    }
                    else
                    {
                        this.btnFirstEnabled = false;
                        this.btnNextEnabled = false;
                        this.btnPervEnabled = false;
                        this.btnLastEnabled = false;
                    }
                }
                else //剩下CurrentBillIndex不为0和BillList.CountList-1的
                {
                    if (this.BillList.Count > 1)
                    {
                        // Any index strictly between the ends can move both ways, so all four are
                        // enabled.
                        this.btnFirstEnabled = true;
                        this.btnNextEnabled = true;
                        this.btnPervEnabled = true;
                        this.btnLastEnabled = true;
                    }
                    else
                    {
                        this.btnFirstEnabled = false;
                        this.btnNextEnabled = false;
                        this.btnPervEnabled = false;
                        this.btnLastEnabled = false;
                    }
                }
            }

            // A single bill that is already shown leaves nowhere to move, so all four end up
            // disabled.
            if(BillList.Count == 1 && CurrentBillIndex == 0){
            this.btnFirstEnabled = false;
            this.btnNextEnabled = false;
            this.btnPervEnabled = false;
            this.btnLastEnabled = false;
            }
        }
        #endregion

        //虚方法
        //查询
        protected virtual void btnQueryToolClick()
        { }
        //新增
        protected virtual void BtnAddToolClick()
        { }
        //删除
        protected virtual void BtnDelToolClick()
        { }

        //审核
        protected virtual void BtnCommitToolClick()
        { }

        /// <summary>
        /// Hook for the tool keyed "撤消审核", dispatched from flexToolbarsManager1_ToolClick; empty by
        /// default.
        /// </summary>
        protected virtual void BtnCancelCommitToolClick()
        { }
        //根据索引绑定单据
        protected virtual void ReBindingBill()
        { }

        //作废
        protected virtual void BtnCanlToolClick()
        { }

        //导出到excel
        protected virtual void BtnExportExcelClick()
        { }

        //提报
        protected virtual void BtnReportClick()
        { }

        /// <summary>
        /// Hook for the btnCancelReport tool, which BaseBillForm_Load hides until a subclass shows
        /// it again.
        /// </summary>
        protected virtual void BtnCancelReportClick()
        { }
      

        #region 所有按钮的共同方法
        //顶部工具栏共同方法
        private void flexToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are matched against the tool's Key, not its caption, so the designer keys and
            // these case labels must stay identical; an unmatched key does nothing except the
            // status-bar call below.
            switch (e.Tool.Key)
            {
                case "btnCancelReport":
                    this.BtnCancelReportClick();
                    break;
                case "btnReport":
                    this.BtnReportClick();
                    break;
                case "btnQuery":
                    {//查询
                        this.btnQueryToolClick();
                    }
                    break;
                case "btnAdd":
                    {//新增
                        this.BtnAddToolClick();
                    }
                    break;
                case "btnDel":
                    {//删除
                        this.BtnDelToolClick();
                    }
                    break;
                case "btnSave":
                    {//保存
                        // Saving is the one action sent to save() instead of to one of the virtual
                        // hooks declared in this class.
                        this.save();
                    }
                    break;
                case "btnCommit":
                    {//审核
                        this.BtnCommitToolClick();
                    }
                    break;
                case "撤消审核":
                    {//撤消审核
                        this.BtnCancelCommitToolClick();
                    }
                    break;
                case "btnFirst":
                    {//顶部第一张
                        // Navigation cases change the index only when there are bills, then always
                        // refresh the button states so they match the new position.
                        if (this.BillList.Count > 0)
                        {
                            this.CurrentBillIndex = 0;
                        }
                        this.SetValueForBtn();
                    }
                    break;
                case "btnPerv":
                    {//顶部上一张
                        // From the unselected state (-1), Prev starts at the end of the list.
                        // Example: 3 bills, index -1 becomes 2.
                        if (this.CurrentBillIndex == -1)
                        {
                            if (this.BillList.Count > 0)
                            {
                                this.CurrentBillIndex = this.BillList.Count - 1;
                            }
                        }
                        else
                        {
                            if (this.BillList.Count > 0)
                            {
                                // At index 0 Prev does nothing, so the index never drops below
                                // zero.
                                if (this.CurrentBillIndex > 0)
                                {
                                    this.CurrentBillIndex = this.CurrentBillIndex - 1;
                                }
                            }
                        }
                        this.SetValueForBtn();
                    }
                    break;
                case "btnNext":
                    {//顶部下一张
                        if (this.BillList.Count > 0)
                        {
                            // From -1 this moves to index 0, because -1 is below Count - 1 for any
                            // non-empty list; at the last bill it does nothing.
                            if (this.CurrentBillIndex < (this.BillList.Count - 1))
                            {
                                this.CurrentBillIndex = this.CurrentBillIndex + 1;
                            }
                        }
                        this.SetValueForBtn();
                    }
                    break;
                case "btnLast":
                    {//顶部最后一张
                        if (this.BillList.Count > 0)
                        {
                            this.CurrentBillIndex = this.BillList.Count - 1;
                        }
                        this.SetValueForBtn();
                    }
                    break;
                case "btnPreview":
                    {//打印预览
                        this.BtnPreviewToolClick();
                    }
                    break;
                case "btnPrint":
                    {//打印
                        this.BtnPrintToolClick();
                    }
                    break;
                case "exbtnPreview1":
                    {//打印预览
                        // The first entries of the preview and print popup menus reuse the plain
                        // preview and print hooks, while the second entries go to the Ex variants.
                        this.BtnPreviewToolClick();
                    }
                    break;
                case "exbtnPreview2":
                    {//打印预览
                        this.BtnPreviewExToolClick();
                    }
                    break;
                case "exbtnPrint1":
                    {//打印
                        this.BtnPrintToolClick();
                    }
                    break;
                case "exbtnPrint2":
                    {//打印
                        this.BtnPrintExToolClick();
                    }
                    break;
                case "BtnAffirm":
                    {
                        this.BtnAffirmToolClick();
                    }
                    break;
                case "btnCanl":
                    {
                        this.BtnCanlToolClick();
                    }
                    break;
                case "ExportExcel":
                    {
                        BtnExportExcelClick();
                    }
                    break;
            }

            // Runs after every tool click, matched or not, so the status bar shows showbillname
            // again.
            FlexGUI.Service.StatusBarService.ShowTipInfo(showbillname);
        }

        //顶部工具栏共同打印方法
        public virtual void BtnPrintToolClick()
        {
            // By default printing exports the detail grid; subclasses override this to print
            // properly.
            grid.ExportToExcel();
        }

        //顶部打印预览方法                  
        public virtual void BtnPreviewToolClick()
        {

        }

        /// <summary>
        /// Hook for the second entry of the preview popup menu; empty by default.
        /// </summary>
        public virtual void BtnPreviewExToolClick()
        {

        }

        /// <summary>
        /// Hook for the second entry of the print popup menu; empty by default.
        /// </summary>
        public virtual void BtnPrintExToolClick()
        {

        }

        /// <summary>
        /// Hook for the BtnAffirm tool, which the designer creates hidden; empty by default.
        /// </summary>
        public virtual void BtnAffirmToolClick()
        {

        }
        #endregion
        #region grid common methods
        /// <summary>
        /// Grid events are forwarded to protected virtual methods so subclasses override them
        /// rather than subscribing to the private grid handlers.
        /// </summary>
        private void grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeLayout(e);
        }
        protected virtual void InitializeLayout(InitializeLayoutEventArgs e)
        {

        }
        private void grid_CellListSelect(object sender, CellEventArgs e)
        {
            this.CellListSelect(e);
        }
        protected virtual void CellListSelect(CellEventArgs e)
        {
        }
        private void grid_CellChange(object sender, CellEventArgs e)
        {
            this.CellChange(e);
        }
        protected virtual void CellChange(CellEventArgs e)
        {
        }
        #endregion

        #region  RefBill common methods

        /// <summary>
        /// Adds one link label per related bill to the given panel and resizes the upper half of
        /// the split to fit; labels are added to whatever the panel already holds, and none are
        /// removed.
        /// </summary>
        public void LoadRefBill(Common.BillRelateType relatetype, long ObjectID, FlowLayoutPanel flowLayoutPanel1)
        {
            // The DataSet is laid out as data tables followed by one last index table whose rows
            // name each table (CName) and give its position (ID).
            DataSet ds = CommonUI.DAO.RelatedBillDAO.GetRelateBill(relatetype, ObjectID);
            string billname;
            int t = -1;
            // Related bills exist only when there is more than one table, i.e. at least one data
            // table plus the index table.
            if (ds != null && ds.Tables.Count > 1)
            {
                // This widens the top panel to 203 so the link area has room (scaled as the form's
                // controls are, where its font is higher than the designer's 12 pixels).
                this.splitContainer1.SplitterDistance = (int)(203 * this.CurrentAutoScaleDimensions.Height / 12);
                // The last table is the index described above.
                DataTable dt = ds.Tables[ds.Tables.Count - 1];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        billname = dr["CName"].ToString();
                        // ID is read as a one-based position in ds.Tables, so it is used below as
                        // t - 1.
                        t = FlexGUI.Common.SysConvert.TryToInt32(dr["ID"].ToString());
                        // Only positions up to the table count are followed. Example: 3 tables and
                        // an index row with ID 2 make one link per row of Tables[1], each labelled
                        // with that index row's CName.
                        if (ds.Tables.Count >= t)
                        {
                            for (int j = 0; j < ds.Tables[t - 1].Rows.Count; j++)
                            {
                                this.AddLinkLabel(new CommonUI.Controls.RefBillLinkLabel(billname, ds.Tables[t - 1].Rows[j]), flowLayoutPanel1);

                            }
                        }
                    }
                }
            }
            else
            {
                // With no related bills the top panel is set to 28 * 6 = 168 designer pixels,
                // scaled by the font height. Example: a height of 15 gives 168 * 15 / 12 = 210.
                this.splitContainer1.SplitterDistance = (int)(28 * 6 * this.CurrentAutoScaleDimensions.Height / 12);
            }
        }

        /// <summary>
        /// Adds a single link for a bill known only by its code, labelled with billtype; the
        /// splitter size is left unchanged.
        /// </summary>
        public void LoadRefBillByCode(string billtype, string BillCode, FlowLayoutPanel flowLayoutPanel1)
        {
            DataTable dt = new DataTable("Datas");
            dt.Columns.Add("ObjectID", Type.GetType("System.Int64"));
            dt.Columns.Add("BillCode", Type.GetType("System.String"));

            // The row stays detached from dt; it is passed on by itself, with ObjectID 0 and the
            // given code.
            DataRow dr = dt.NewRow();
            dr["ObjectID"] = 0;
            dr["BillCode"] = BillCode;
            this.AddLinkLabel(new CommonUI.Controls.RefBillLinkLabel(billtype, dr), flowLayoutPanel1);
        }

        /// <summary>
        /// 订单发货明细--订单
        /// </summary>
        /// <param name="flowLayoutPanel1"></param>
        public void LoadRefAffirmBill(FlowLayoutPanel flowLayoutPanel1, int flag, DataRow row)
        {
            // The top panel is always resized here, using the same scaling as LoadRefBill.
            // Example: a font height of 15 gives (int)(203 * 15 / 12) = 253.
            this.splitContainer1.SplitterDistance = (int)(203 * this.CurrentAutoScaleDimensions.Height / 12);
            string billname = "订单发货";
            this.AddLinkLabel(new CommonUI.Controls.RefBillLinkLabel(billname, row), flowLayoutPanel1);
            
        }


        /// <summary>
        /// The single point where link labels join a panel, shared by the three loaders above.
        /// </summary>
        protected void AddLinkLabel(LinkLabel label, FlowLayoutPanel flowLayoutPanel1)
        {
            flowLayoutPanel1.Controls.Add(label);
        }
        #endregion

        #region 控制单据状态
        /// <summary>
        /// true enables Add, Save and Commit, and also Delete only for a bill with an ID above
        /// zero; false disables all four.
        /// </summary>
        public void SetUsable(bool type)
        {
            if (type)
            {
                if (this.CurrentBillObjectID > 0)
                {
                    this.btnAddEnabled = type;
                    this.btnSaveEnabled = type;
                    this.btnDelEnabled = type;
                    this.btnCommitEnabled = type;
                }
                else
                {
                    // For a bill with no ID yet, Delete is left in whatever state it already had.
                    // Example: ID 0 with type true leaves a disabled Delete disabled.
                    this.btnAddEnabled = type;
                    this.btnSaveEnabled = type;
                    this.btnCommitEnabled = type;
                }
            }
            else
            {
                btnAddEnabled = type;
                btnSaveEnabled = type;
                btnDelEnabled = type;              
                btnCommitEnabled = type;
            }
        }
        #endregion
        /// <summary>
        /// Report and cancel-report start hidden on every load. Load handlers run in subscription
        /// order and this one is subscribed first, in the base constructor, so a subclass that sets
        /// btnReportVisible in its own constructor is overridden here, while one that sets it in
        /// its own Load handler keeps its value.
        /// </summary>
        private void BaseBillForm_Load(object sender, EventArgs e)
        {
            this.flexToolbarsManager1.Toolbars[0].Tools["btnReport"].SharedProps.Visible = false;
            this.flexToolbarsManager1.Toolbars[0].Tools["btnCancelReport"].SharedProps.Visible = false;
            
        }

        #region 基本属性
        /// <summary>
        /// Gives subclasses the report tool itself, for changes the bool wrappers below do not
        /// cover.
        /// </summary>
        protected ToolBase BtnReport
        {
            get
            {
                return flexToolbarsManager1.Toolbars[0].Tools["btnReport"];
            }
        }
        protected ToolBase BtnCancelReport
        {
            get
            {
                return flexToolbarsManager1.Toolbars[0].Tools["btnCancelReport"];
            }
        }
        /// <summary>
        /// Each wrapper below looks up its tool by key on the first toolbar and goes through
        /// SharedProps, so the change covers every instance of the tool with that key.
        /// </summary>
        protected bool btnAffirmEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["BtnAffirm"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["BtnAffirm"].SharedProps.Enabled = value;
            }
        }
        protected bool btnAffirmVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["BtnAffirm"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["BtnAffirm"].SharedProps.Visible = value;
            }
        }

        protected string btnAffirmName
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["BtnAffirm"].SharedProps.Caption;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["BtnAffirm"].SharedProps.Caption = value;
            }
        }

        /// <summary>
        /// The four navigation flags are normally driven by SetValueForBtn; setting them directly
        /// lasts only until the next navigation click.
        /// </summary>
        protected bool btnFirstEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnFirst"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnFirst"].SharedProps.Enabled = value;
            }
        }
        protected bool btnPervEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnPerv"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnPerv"].SharedProps.Enabled = value;
            }
        }
        protected bool btnNextEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnNext"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnNext"].SharedProps.Enabled = value;
            }
        }
        protected bool btnLastEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnLast"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnLast"].SharedProps.Enabled = value;
            }
        }
        /// <summary>
        /// btnQuery is created hidden in the designer, so a subclass must set this to true to offer
        /// querying.
        /// </summary>
        protected bool btnQueryVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnQuery"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnQuery"].SharedProps.Visible = value;
            }
        }
        protected bool btnAddEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnAdd"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnAdd"].SharedProps.Enabled = value;
            }
        }

        protected bool btnDelEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnDel"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnDel"].SharedProps.Enabled = value;
            }
        }

        protected bool btnSaveEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnSave"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnSave"].SharedProps.Enabled = value;
            }
        }
        protected bool btnCommitEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnCommit"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnCommit"].SharedProps.Enabled = value;
            }
        }


        protected bool btnAddVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnAdd"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnAdd"].SharedProps.Visible = value;
            }
        }

        protected bool btnDelVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnDel"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnDel"].SharedProps.Visible = value;
            }
        }

        protected bool btnSaveVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnSave"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnSave"].SharedProps.Visible = value;
            }
        }
        protected bool btnCommitVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnCommit"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnCommit"].SharedProps.Visible = value;
            }
        }

        /// <summary>
        /// Targets the preview popup menu (key PopupMenuPriview), which the designer creates
        /// hidden, not the plain preview button.
        /// </summary>
        protected bool ExbtnPreviewVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["PopupMenuPriview"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["PopupMenuPriview"].SharedProps.Visible = value;
            }
        }
        /// <summary>
        /// Targets the print popup menu (key PopupMenuPrint), which the designer also creates
        /// hidden.
        /// </summary>
        protected bool ExbtnPrintVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["PopupMenuPrint"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["PopupMenuPrint"].SharedProps.Visible = value;
            }
        }
        protected bool btnPreviewVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnPreview"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnPreview"].SharedProps.Visible = value;
            }
        }
        protected bool btnPrintVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnPrint"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnPrint"].SharedProps.Visible = value;
            }
        }
        protected string btnCanlName
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnCanl"].SharedProps.Caption;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnCanl"].SharedProps.Caption = value;
            }
        }

        protected bool btnReportVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnReport"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnReport"].SharedProps.Visible = value;
            }
        }

        protected bool btnCanlVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnCanl"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnCanl"].SharedProps.Visible = value;
            }
        }
        /// <summary>
        /// btnCanl is created both hidden and disabled, so a subclass needs this and btnCanlVisible
        /// set to true before the tool can be used.
        /// </summary>
        protected bool btnCanlEnabled
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnCanl"].SharedProps.Enabled;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["btnCanl"].SharedProps.Enabled = value;
            }
        }

        

        /// <summary>
        /// ExportExcel is created hidden, and its hook BtnExportExcelClick is empty until a
        /// subclass overrides it.
        /// </summary>
        protected bool btnExportExcelVisible
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["ExportExcel"].SharedProps.Visible;
            }
            set
            {
                this.flexToolbarsManager1.Toolbars[0].Tools["ExportExcel"].SharedProps.Visible = value;
            }
        }
        /// <summary>
        /// Returns the save tool's SharedProps object, so a subclass can change any of its shared
        /// settings directly instead of through one bool wrapper.
        /// </summary>
        protected SharedProps btnSave
        {
            get
            {
                return this.flexToolbarsManager1.Toolbars[0].Tools["btnSave"].SharedProps;
            }
        }

        #endregion
    }
}
