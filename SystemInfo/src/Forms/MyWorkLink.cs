/*
 * Shows one row of work counts for one bill type and the current user as four link labels, and
 * opens a filtered bill search when a count is clicked. A caller passes a MyWork record to
 * SetLinkLabelContent, which writes the bill type name and three counts into the labels and shows
 * or hides them by the record's EditAuth and AuditAuth flags. The caller can then call
 * AutoSetLinkLabelPosition to close the gaps left by hidden labels. The three click handlers read
 * only the bill type label's text, strip its trailing colon, and switch on the name to build the
 * search parameters passed to BillShowHelper.ShowBillSearch.
 */
using System;
using System.Windows.Forms;
using FlexGUI.Controls;
using CommonUI.Model;
using CommonUI.Helper;
using CommonUI.Common;
using CommonUI.Authorization;
using CommonUI.DAO;

namespace SystemInfo.Forms
{
    public partial class MyWorkLink : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the four labels. It wires the NoAudit label to LinkClicked
        /// and the NewCreate and Audit labels to MouseClick, and gives the bill type label no click
        /// handler.
        /// </summary>
        public MyWorkLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaced on every SetLinkLabelContent call. The click handlers never read it: they find
        /// the bill type from the bill type label's text.
        /// </summary>
        MyWork MyWorkInfo = new MyWork();
        /// <summary>
        /// The four getters return the label controls themselves, so callers can change them
        /// directly. For example, a caller can hide the bill type label before
        /// AutoSetLinkLabelPosition, since SetLinkLabelContent never changes that label's
        /// visibility.
        /// </summary>
        public FlexLinkLabel GetOrderNameLinkLable() {
            return this.flexMyWorkLinkLabelOrderName;
        }
        public FlexLinkLabel GetNewCreateLinkLable() {
            return this.flexMyWorkLinkLabelNewCreate;
        }
        public FlexLinkLabel GetAuditLinkLable() {
            return this.flexMyWorkLinkLabelAudit;
        }
        public FlexLinkLabel GetNoAuditLinkLable() {
            return this.flexMyWorkLinkLabelNoAudit;
        }
        
        /// <summary>
        /// Lays the labels out left to right with a 2-pixel gap, each step reading the Left or
        /// Right just set by the step before. Call it after SetLinkLabelContent, because the labels
        /// are AutoSize and their widths follow the new text. With the designer sizes, the bill
        /// type label at Left 13, width 59 ends at Right 72, so the NewCreate label moves to Left
        /// 74.
        /// </summary>
        public void AutoSetLinkLabelPosition() {
            // Control.Visible reports false while any parent is hidden, so the result depends on
            // whether the row is shown when this runs.
            if (this.flexMyWorkLinkLabelOrderName.Visible) {
                this.flexMyWorkLinkLabelNewCreate.Left = this.flexMyWorkLinkLabelOrderName.Right + 2;
            } else {
                // A hidden label gives its slot to the next one: the next label takes the hidden
                // label's Left instead of its Right plus the gap.
                this.flexMyWorkLinkLabelNewCreate.Left = this.flexMyWorkLinkLabelOrderName.Left;
            }
            if (this.flexMyWorkLinkLabelNewCreate.Visible) {
                // If the NewCreate label was itself moved onto the bill type label's slot, the
                // Audit label still follows it correctly, because it reads the Left or Right set
                // just above.
                this.flexMyWorkLinkLabelAudit.Left = this.flexMyWorkLinkLabelNewCreate.Right + 2;
            } else {
                this.flexMyWorkLinkLabelAudit.Left = this.flexMyWorkLinkLabelNewCreate.Left;
            }
            // Placed after the Audit label without checking its visibility. SetLinkLabelContent
            // always shows or hides the Audit and NoAudit labels together, so when Audit is hidden
            // this label is hidden too.
            this.flexMyWorkLinkLabelNoAudit.Left = this.flexMyWorkLinkLabelAudit.Right + 2;
        }

        /// <summary>
        /// Fills the labels from the record and sets their visibility from the permission flags.
        /// The out value visible is false only when EditAuth and AuditAuth are both 0. In that case
        /// the NewCreate label is hidden and the Audit and NoAudit labels keep whatever visibility
        /// they had before.
        /// </summary>
        public void SetLinkLabelContent(MyWork MyWorkInfo,out bool visible) {
            visible = true;
            // Only the reference is stored; later changes to the caller's record are not redrawn
            // until this method is called again.
            this.MyWorkInfo = MyWorkInfo;
            // The appended colon is the marker the click handlers cut off to recover the bill type
            // name. For example, OrderName "调拨单" is shown as "调拨单:", and the handlers switch on
            // "调拨单" again.
            this.flexMyWorkLinkLabelOrderName.Text = this.MyWorkInfo.OrderName + ":";
            // Each count goes between a fixed prefix and "张". A NewCreateNum of 5 gives "已新建5张".
            this.flexMyWorkLinkLabelNewCreate.Text = "已新建" + this.MyWorkInfo.NewCreateNum + "张";
            this.flexMyWorkLinkLabelAudit.Text = "已审核" + this.MyWorkInfo.AuditNum + "张" ;
            this.flexMyWorkLinkLabelNoAudit.Text = "未审核" + this.MyWorkInfo.NoAuditNum + "张";

            // Only the value 0 counts as no permission; any other value of EditAuth or AuditAuth
            // turns the matching labels on.
            if (this.MyWorkInfo.EditAuth == 0) {
                this.flexMyWorkLinkLabelNewCreate.Visible = false;
                if (this.MyWorkInfo.AuditAuth == 0) {
                    // Neither count the user may act on is available, so the caller is told
                    // through visible; the labels themselves are not all hidden here.
                    visible = false;
                } else {
                    // Permission to audit alone shows the audited and not-audited counts while the
                    // NewCreate label stays hidden.
                    this.flexMyWorkLinkLabelAudit.Visible = true;
                    this.flexMyWorkLinkLabelNoAudit.Visible = true;
                }
               
            } else {
                // With edit permission the NewCreate label always shows, and AuditAuth alone
                // decides the other two.
                this.flexMyWorkLinkLabelNewCreate.Visible = true;
                if (this.MyWorkInfo.AuditAuth == 0) {
                    this.flexMyWorkLinkLabelAudit.Visible = false;
                    this.flexMyWorkLinkLabelNoAudit.Visible = false;
                } else {
                    this.flexMyWorkLinkLabelAudit.Visible = true;
                    this.flexMyWorkLinkLabelNoAudit.Visible = true;
                }

               
            }
        }

        /// <summary>
        /// Opens the search for today's bills of this type in status 编辑 whose principal or maker is
        /// the current user. The bill type is read back from the bill type label, not from
        /// MyWorkInfo, so the label text must still hold a name followed by one trailing character.
        /// </summary>
        private void flexMyWorkLinkLabelNewCreate_MouseClick(object sender, MouseEventArgs e) {
            string BillTypeName = this.flexMyWorkLinkLabelOrderName.Text;
            // Drops the last character, which is the colon added by SetLinkLabelContent. Before
            // that method runs, the designer text "OrderName" becomes "OrderNam", and no case
            // matches. An empty text makes Substring throw, because the length becomes -1.
            BillTypeName = BillTypeName.Substring(0, BillTypeName.Length - 1);
            // The names must match the case labels character for character. Any bill type not
            // listed reaches the default branch, and the click does nothing.
            switch (BillTypeName) {
                #region 基础单据
                case "调拨单":
                    AllotBillQueryParams param = new AllotBillQueryParams();
                    // Start and end both take only the date part of the server time from
                    // PublicDAO, so the range is the single current day on the server. Each call
                    // fetches the time separately.
                    param.BeginDate = PublicDAO.GetSvcTime().Date;
                    param.EndDate =  PublicDAO.GetSvcTime().Date;
                    // The current user's ID and name from AuthHelper.currentUser fill the
                    // principal filter. Each parameter type names these fields differently, but
                    // they play the same role in every case.
                    param.Pricipal.ObjectID = AuthHelper.currentUser.ObjectID;
                    param.Pricipal.Name = AuthHelper.currentUser.Name;
                    // This parameter type holds the status as an int, so the enum is cast here.
                    // The other cases assign BillStatusType directly.
                    param.BillStatus = (int)BillStatusType.编辑;

                    // Hands the filled parameters to the search chosen by the EnumBillSearch
                    // value; what the search window does with them is up to BillShowHelper.
                    BillShowHelper.ShowBillSearch(EnumBillSearch.调拨单查询, param);
                    //展示调拨单

                    break;
                case "盘点单":
                    CountBillSearchParams pamans = new CountBillSearchParams();
                    pamans.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans.PrincipalName = AuthHelper.currentUser.Name;
                    pamans.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.盘点单查询, pamans);
                    break;
                case "进货到货单":
                    // Same pattern as above, with this bill type's own parameter class and search.
                    AOGAffirmSearchParams pamans2 = new AOGAffirmSearchParams();
                    pamans2.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans2.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans2.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans2.PrincipalName = AuthHelper.currentUser.Name;
                    pamans2.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.进货到货单查询, pamans2);
                    break;
                case "销售订单":
                    SellOrderSearchParams pamans3 = new SellOrderSearchParams();
                    pamans3.BeginDate = PublicDAO.GetSvcTime().Date;
                    pamans3.EndDate = PublicDAO.GetSvcTime().Date;
                    // The sales order filter sets the ObjectID and Name of the MakeReceiptPerson
                    // object. Unlike the purchase order case below, it does not use two separate
                    // fields.
                    pamans3.MakeReceiptPerson.ObjectID = AuthHelper.currentUser.ObjectID;
                    pamans3.MakeReceiptPerson.Name =AuthHelper.currentUser.Name;
                    pamans3.Status = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.销售订单查询, pamans3);
                    break;
                case "进货订单":
                    StockOrderParams pamans4 = new StockOrderParams();
                    pamans4.BeginDate = PublicDAO.GetSvcTime().Date;
                    pamans4.EndDate = PublicDAO.GetSvcTime().Date;
                    // The purchase order parameters keep the maker's ID and name as two plain
                    // fields.
                    pamans4.MakeReceiptID =AuthHelper.currentUser.ObjectID;
                    pamans4.MakeReceiptPerson = AuthHelper.currentUser.Name;
                    pamans4.Status = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.进货订单查询, pamans4);
                    break;
                case "订单发货单":
                    DeliverBillSearchParams pamans5 = new DeliverBillSearchParams();
                    pamans5.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans5.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans5.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans5.PrincipalName = AuthHelper.currentUser.Name;
                    pamans5.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.订单发货单查询, pamans5);
                    break;
                case "收货确认单":
                    SellAffirmBillSearchParams pamans6 = new SellAffirmBillSearchParams();
                    pamans6.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans6.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans6.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans6.PrincipalName = AuthHelper.currentUser.Name;
                    pamans6.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.收货确认单查询, pamans6);
                    break;
                #endregion
                #region  单据生成的对象

                // The five bill types from here down share one parameter class, WareHouseBillInfo,
                // and one search, EnumBillSearch.出入库单查询. Only the BillType value tells them apart.
                case "报溢入库单":
                    WareHouseBillInfo pamer = new WareHouseBillInfo();
                    pamer.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer.Principal = AuthHelper.currentUser.Name;
                    // This value is what separates this bill type from the other four cases that
                    // use the same search.
                    pamer.BillType = BillType.报溢入库;
                    pamer.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer);
                    break;
                case "进货入库单":
                    WareHouseBillInfo pamer2 = new WareHouseBillInfo();
                    pamer2.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer2.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer2.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer2.Principal = AuthHelper.currentUser.Name;
                    pamer2.BillType = BillType.进货入库;
                    pamer2.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer2);
                    break;
                case "销售退货单":
                    WareHouseBillInfo pamer3 = new WareHouseBillInfo();
                    pamer3.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer3.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer3.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer3.Principal = AuthHelper.currentUser.Name;
                    pamer3.BillType = BillType.销售退货;
                    pamer3.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer3);
                    break;
                case "报损出库单":
                    WareHouseBillInfo pamer4 = new WareHouseBillInfo();
                    pamer4.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer4.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer4.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer4.Principal =AuthHelper.currentUser.Name;
                    pamer4.BillType = BillType.报损出库;
                    pamer4.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer4);
                    break;
                case "采购退货单":
                    WareHouseBillInfo pamer5 = new WareHouseBillInfo();
                    pamer5.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer5.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer5.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer5.Principal = AuthHelper.currentUser.Name;
                    pamer5.BillType = BillType.采购退货;
                    pamer5.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer5);
                    break;
                #endregion
                // Unknown bill type names are ignored without a message.
                default:
                    break;
            }

        }

        /// <summary>
        /// Mirrors the NewCreate handler case by case, with the same bill types, current-day range
        /// and current-user filter. It differs only in the status, which is BillStatusType.已审核 in
        /// every case.
        /// </summary>
        private void flexMyWorkLinkLabelAudit_MouseClick(object sender, MouseEventArgs e) {
            string BillTypeName = this.flexMyWorkLinkLabelOrderName.Text;
            // Depends on the same trailing colon as the NewCreate handler.
            BillTypeName = BillTypeName.Substring(0, BillTypeName.Length - 1);
            switch (BillTypeName) {
                case "调拨单":
                    AllotBillQueryParams param = new AllotBillQueryParams();
                    param.BeginDate =  PublicDAO.GetSvcTime().Date;
                    param.EndDate =  PublicDAO.GetSvcTime().Date;
                    param.Pricipal.ObjectID = AuthHelper.currentUser.ObjectID;
                    param.Pricipal.Name = AuthHelper.currentUser.Name;
                    // The Allot parameters still take an int, so the audited status is cast as in
                    // the NewCreate handler.
                    param.BillStatus = (int)BillStatusType.已审核;

                    BillShowHelper.ShowBillSearch(EnumBillSearch.调拨单查询, param);
                    //展示调拨单

                    break;
                case "盘点单":
                    CountBillSearchParams pamans = new CountBillSearchParams();
                    pamans.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans.PrincipalName = AuthHelper.currentUser.Name;
                    pamans.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.盘点单查询, pamans);
                    break;
                case "进货到货单":
                    AOGAffirmSearchParams pamans2 = new AOGAffirmSearchParams();
                    pamans2.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans2.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans2.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans2.PrincipalName = AuthHelper.currentUser.Name;
                    pamans2.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.进货到货单查询, pamans2);
                    break;
                case "销售订单":
                    SellOrderSearchParams pamans3 = new SellOrderSearchParams();
                    pamans3.BeginDate = PublicDAO.GetSvcTime().Date;
                    pamans3.EndDate =  PublicDAO.GetSvcTime().Date;
                    // As in the NewCreate handler, the sales order filter goes through the
                    // MakeReceiptPerson object's ObjectID and Name.
                    pamans3.MakeReceiptPerson.ObjectID = AuthHelper.currentUser.ObjectID;
                    pamans3.MakeReceiptPerson.Name = AuthHelper.currentUser.Name;
                    pamans3.Status = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.销售订单查询, pamans3);
                    break;
                case "进货订单":
                    StockOrderParams pamans4 = new StockOrderParams();
                    pamans4.BeginDate =  PublicDAO.GetSvcTime().Date;
                    pamans4.EndDate =  PublicDAO.GetSvcTime().Date;
                    pamans4.MakeReceiptID = AuthHelper.currentUser.ObjectID;
                    pamans4.MakeReceiptPerson = AuthHelper.currentUser.Name;
                    pamans4.Status = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.进货订单查询, pamans4);
                    break;
                case "订单发货单":
                    DeliverBillSearchParams pamans5 = new DeliverBillSearchParams();
                    pamans5.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans5.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans5.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans5.PrincipalName =AuthHelper.currentUser.Name;
                    pamans5.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.订单发货单查询, pamans5);
                    break;
                case "收货确认单":
                    SellAffirmBillSearchParams pamans6 = new SellAffirmBillSearchParams();
                    pamans6.BenginDateTime = PublicDAO.GetSvcTime().Date;
                    pamans6.EndDateTime = PublicDAO.GetSvcTime().Date;
                    pamans6.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans6.PrincipalName =AuthHelper.currentUser.Name;
                    pamans6.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.收货确认单查询, pamans6);
                    break;
                // From here down, the warehouse bill types again differ only by BillType under the
                // shared EnumBillSearch.出入库单查询 search.
                case "报溢入库单":
                    WareHouseBillInfo pamer = new WareHouseBillInfo();
                    pamer.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer.QueryEndDate =PublicDAO.GetSvcTime().Date;
                    pamer.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer.Principal = AuthHelper.currentUser.Name;
                    pamer.BillType = BillType.报溢入库;
                    pamer.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer);
                    break;
                case "进货入库单":
                    WareHouseBillInfo pamer2 = new WareHouseBillInfo();
                    pamer2.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer2.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer2.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer2.Principal = AuthHelper.currentUser.Name;
                    pamer2.BillType = BillType.进货入库;
                    pamer2.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer2);
                    break;
                case "销售退货单":
                    WareHouseBillInfo pamer3 = new WareHouseBillInfo();
                    pamer3.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer3.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer3.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer3.Principal = AuthHelper.currentUser.Name;
                    pamer3.BillType = BillType.销售退货;
                    pamer3.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer3);
                    break;
                case "报损出库单":
                    WareHouseBillInfo pamer4 = new WareHouseBillInfo();
                    pamer4.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer4.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer4.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer4.Principal = AuthHelper.currentUser.Name;
                    pamer4.BillType = BillType.报损出库;
                    pamer4.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer4);
                    break;
                case "采购退货单":
                    WareHouseBillInfo pamer5 = new WareHouseBillInfo();
                    pamer5.QueryStartDate = PublicDAO.GetSvcTime().Date;
                    pamer5.QueryEndDate = PublicDAO.GetSvcTime().Date;
                    pamer5.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer5.Principal =AuthHelper.currentUser.Name;
                    // Only BillType and the 已审核 status separate this case from the NewCreate
                    // handler's purchase return case.
                    pamer5.BillType = BillType.采购退货;
                    pamer5.BillStatus = BillStatusType.已审核;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer5);
                    break;
                // As in the other handlers, a name with no case opens nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Bound to LinkClicked rather than MouseClick like the other two count labels. It switches
        /// over the same bill types with the same current-user filter.
        /// </summary>
        private void flexMyWorkLinkLabelNoAudit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string BillTypeName = this.flexMyWorkLinkLabelOrderName.Text;
            // The same colon-stripping step as in the other two handlers, with the same result for
            // text that lacks the colon.
            BillTypeName = BillTypeName.Substring(0, BillTypeName.Length - 1);
            switch (BillTypeName)
            {
                case "调拨单":
                    AllotBillQueryParams param = new AllotBillQueryParams();
                    // Both date bounds are set to the same fixed date, 1753-01-01, instead of the
                    // current server day used by the other handlers. PublicDAO is therefore not
                    // called anywhere in this handler.
                    param.BeginDate = new DateTime(1753, 1, 1);
                    param.EndDate = new DateTime(1753, 1, 1);
                    param.Pricipal.ObjectID = AuthHelper.currentUser.ObjectID;
                    param.Pricipal.Name = AuthHelper.currentUser.Name;
                    // The status filter is BillStatusType.编辑, the same value the NewCreate handler
                    // passes. So for each bill type, the two handlers differ only in their dates.
                    param.BillStatus = (int)BillStatusType.编辑;

                    BillShowHelper.ShowBillSearch(EnumBillSearch.调拨单查询, param);
                    //展示调拨单

                    break;
                case "盘点单":
                    CountBillSearchParams pamans = new CountBillSearchParams();
                    pamans.BenginDateTime = new DateTime(1753, 1, 1);
                    pamans.EndDateTime = new DateTime(1753, 1, 1);
                    pamans.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans.PrincipalName = AuthHelper.currentUser.Name;
                    pamans.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.盘点单查询, pamans);
                    break;
                case "进货到货单":
                    AOGAffirmSearchParams pamans2 = new AOGAffirmSearchParams();
                    pamans2.BenginDateTime = new DateTime(1753, 1, 1);
                    pamans2.EndDateTime = new DateTime(1753, 1, 1);
                    pamans2.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans2.PrincipalName = AuthHelper.currentUser.Name;
                    pamans2.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.进货到货单查询, pamans2);
                    break;
                case "销售订单":
                    SellOrderSearchParams pamans3 = new SellOrderSearchParams();
                    // The sales order case again fills the nested MakeReceiptPerson object, here
                    // together with the fixed dates.
                    pamans3.BeginDate = new DateTime(1753, 1, 1);
                    pamans3.EndDate = new DateTime(1753, 1, 1);
                    pamans3.MakeReceiptPerson.ObjectID = AuthHelper.currentUser.ObjectID;
                    pamans3.MakeReceiptPerson.Name = AuthHelper.currentUser.Name;
                    pamans3.Status = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.销售订单查询, pamans3);
                    break;
                case "进货订单":
                    StockOrderParams pamans4 = new StockOrderParams();
                    pamans4.BeginDate = new DateTime(1753, 1, 1);
                    pamans4.EndDate = new DateTime(1753, 1, 1);
                    pamans4.MakeReceiptID = AuthHelper.currentUser.ObjectID;
                    pamans4.MakeReceiptPerson = AuthHelper.currentUser.Name;
                    pamans4.Status = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.进货订单查询, pamans4);
                    break;
                case "订单发货单":
                    DeliverBillSearchParams pamans5 = new DeliverBillSearchParams();
                    pamans5.BenginDateTime = new DateTime(1753, 1, 1);
                    pamans5.EndDateTime = new DateTime(1753, 1, 1);
                    pamans5.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans5.PrincipalName = AuthHelper.currentUser.Name;
                    pamans5.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.订单发货单查询, pamans5);
                    break;
                case "收货确认单":
                    SellAffirmBillSearchParams pamans6 = new SellAffirmBillSearchParams();
                    pamans6.BenginDateTime = new DateTime(1753, 1, 1);
                    pamans6.EndDateTime = new DateTime(1753, 1, 1);
                    pamans6.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamans6.PrincipalName = AuthHelper.currentUser.Name;
                    pamans6.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.收货确认单查询, pamans6);
                    break;
                // The five warehouse bill types repeat the shared-search pattern with the fixed
                // dates and the 编辑 status.
                case "报溢入库单":
                    WareHouseBillInfo pamer = new WareHouseBillInfo();
                    pamer.QueryStartDate = new DateTime(1753, 1, 1);
                    pamer.QueryEndDate = new DateTime(1753, 1, 1);
                    pamer.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer.Principal = AuthHelper.currentUser.Name;
                    pamer.BillType = BillType.报溢入库;
                    pamer.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer);
                    break;
                case "进货入库单":
                    WareHouseBillInfo pamer2 = new WareHouseBillInfo();
                    pamer2.QueryStartDate = new DateTime(1753, 1, 1);
                    pamer2.QueryEndDate = new DateTime(1753, 1, 1);
                    pamer2.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer2.Principal = AuthHelper.currentUser.Name;
                    pamer2.BillType = BillType.进货入库;
                    pamer2.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer2);
                    break;
                case "销售退货单":
                    WareHouseBillInfo pamer3 = new WareHouseBillInfo();
                    pamer3.QueryStartDate = new DateTime(1753, 1, 1);
                    pamer3.QueryEndDate = new DateTime(1753, 1, 1);
                    pamer3.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer3.Principal = AuthHelper.currentUser.Name;
                    pamer3.BillType = BillType.销售退货;
                    pamer3.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer3);
                    break;
                case "报损出库单":
                    WareHouseBillInfo pamer4 = new WareHouseBillInfo();
                    pamer4.QueryStartDate = new DateTime(1753, 1, 1);
                    pamer4.QueryEndDate = new DateTime(1753, 1, 1);
                    pamer4.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer4.Principal = AuthHelper.currentUser.Name;
                    pamer4.BillType = BillType.报损出库;
                    pamer4.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer4);
                    break;
                case "采购退货单":
                    WareHouseBillInfo pamer5 = new WareHouseBillInfo();
                    pamer5.QueryStartDate = new DateTime(1753, 1, 1);
                    pamer5.QueryEndDate = new DateTime(1753, 1, 1);
                    pamer5.PrincipalID = AuthHelper.currentUser.ObjectID;
                    pamer5.Principal = AuthHelper.currentUser.Name;
                    // Only BillType separates this case from the other four warehouse bill types
                    // in this handler.
                    pamer5.BillType = BillType.采购退货;
                    pamer5.BillStatus = BillStatusType.编辑;
                    BillShowHelper.ShowBillSearch(EnumBillSearch.出入库单查询, pamer5);
                    break;
                // Names without a case do nothing here either.
                default:
                    break;
            }
        }
    }
}
