/*
 * Edits the ordered parts of each document kind's code (year, month, day, wildcard text and serial
 * number) and writes changes back through ReceiptEncodeDao. Loading fills MainTbl from the main
 * and part tables, moves stored date parts up to the server date, and builds a tree whose node
 * texts match each table's Identify. Selecting a node makes lst the very list that table owns, so
 * toolbar, grid and context-menu edits change MainTbl directly, while TxtLook shows the parts'
 * values joined in order. Saving requires every code to end in a serial number. It then renumbers
 * parts, rebuilds each flagged LastBillHead, deletes queued parts, inserts or updates the rest,
 * and finally closes the dialog or reloads everything through OverLoad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonInterface;
using CommonUI;
using CommonUI.Authorization;
using CommonUI.BaseForm;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using CommonUI.DAO;
using System.Text;
using DBLibrary;

namespace SystemInfo
{
    [Auth(FunctionKey = "02B7D312-A9B3-46a1-8E1A-692EEF52A00C"
        , FunctionSummary = "系统编码"
        , FunctionDesc = "系统编码")]
    public partial class ReceiptSet : BaseDialog
    {
        /// <summary>
        /// Every code definition read by ReadDataBase; each entry owns its ordered part list in
        /// FollowTbl1.Type. ReadDataBase only appends, so this list must be cleared before a
        /// reload, as OverLoad does.
        /// </summary>
        private List<ReceiptEncodeMainTbl> MainTbl = new List<ReceiptEncodeMainTbl>();
        /// <summary>
        /// Part list shown in the grid. After a tree selection it is the same list object as the
        /// matching table's FollowTbl1.Type, so adding, removing or reordering here edits MainTbl;
        /// when no table matches the node it is a detached empty list.
        /// </summary>
        private List<ReceiptType> lst;
        private List<ReceiptType> AddGridItem = new List<ReceiptType>();
        /// <summary>
        /// ObjectIDs of stored parts removed in the grid; DabaBaseDel deletes them at save time,
        /// before any new part is inserted.
        /// </summary>
        private List<long> DelObjectID = new List<long>();
        /// <summary>
        /// Grid column metadata loaded once from CodeGrid.xml and reused by every rebind.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        private UltraGridRow ActiveRow = null;
        /// <summary>
        /// Cache built by GetEditorsValueList that holds the year and serial-number length editors;
        /// OverLoad clears it so it is rebuilt.
        /// </summary>
        ValueList editorsValueList = null;
        /// <summary>
        /// Node that was active after the latest accepted selection, kept so the selection can be
        /// moved back to it.
        /// </summary>
        private UltraTreeNode PreNode;
        private bool IsStart = false;
        /// <summary>
        /// Set when the selection is moved back to PreNode, so the next AfterSelect call returns at
        /// once instead of checking again; that call clears it.
        /// </summary>
        private bool ListBoxItemBackUp = false;
        /// <summary>
        /// Upper limit on the preview length that the add buttons check before appending a part.
        /// </summary>
        int MaxLength = 20;
        /// <summary>
        /// True while the shown code has no year part, so one may be added; Month, Day and
        /// StreamNum work the same way for their kinds. IfHasDate clears them for parts already
        /// present, ToolClick clears them after an add, and BtnDeleteClick flips them back.
        /// </summary>
        bool Year = true;
        bool Month = true;
        bool Day = true;
        bool StreamNum = true;

        /// <summary>
        /// Runs the same load sequence that OverLoad repeats later: root node, data, date refresh,
        /// tree, then binding. The dialog's commit and cancel events are routed to BtnSave_Click
        /// and ReceiptSet_BtnCancelClick.
        /// </summary>
        public ReceiptSet()
        {
            InitializeComponent();
            InitTreeView();
            BtnCommitClick += BtnSave_Click;
            BtnCancelClick += ReceiptSet_BtnCancelClick;
            GridFormater.SetGridDefaultStyle(DgvReceipt);
            GridFormater.SetUpDownKey(DgvReceipt);
            fields = FieldMetaService.LoadFieldsInfo("CodeGrid.xml");
            DgvReceipt.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            ReadDataBase();
            UpdateDate();
            AddTreeNodes();
            // Nodes[0] is the root added by InitTreeView. Selecting it lets
            // flexTreeView1_AfterSelect load a part list when that event fires, and the DataBind
            // that follows creates an empty list if lst is still null.
            if (MainTbl.Count != 0)
            {
                flexTreeView1.SelectedNodes.Clear();
                flexTreeView1.ActiveNode = flexTreeView1.Nodes[0];
                flexTreeView1.Nodes[0].Selected = true;
            }
            DataBind();
        }

        /// <summary>
        /// 读取数据库
        /// </summary>
        private void ReadDataBase()
        {
            //获取所有编码主表
            DataSet ds = ReceiptEncodeDao.ReadReceiptEncodeTbl();

            // Each row becomes one ReceiptEncodeMainTbl, with the column values converted by
            // SysConvert.TryTo*.
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var MainTblMessge = new ReceiptEncodeMainTbl();
                    MainTblMessge.ObjectID = SysConvert.TryToInt64(row["ObjectID"]);//objectID
                    MainTblMessge.Identify = SysConvert.TryToString(row["Identify"]); //编码所对应的单据名
                    MainTblMessge.DisplayName = SysConvert.TryToString(row["DisplayName"]);//编码名
                    MainTblMessge.Memo = SysConvert.TryToString(row["Memo"]);//备注
                    MainTblMessge.LastBillHead = SysConvert.TryToString(row["LastBillHead"]);
                    MainTblMessge.LastSerialNO = SysConvert.TryToInt64(row["LastSerialNO"]);
                    MainTblMessge.CreateUserID = SysConvert.TryToInt64(row["CreateUserID"]);
                    MainTblMessge.CreateDate = SysConvert.TryToDateTime(row["CreateDate"]);
                    MainTblMessge.ModifyUserID = SysConvert.TryToInt64(row["ModifyUserID"]);
                    MainTblMessge.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"]);


                    this.MainTbl.Add(MainTblMessge);
                }
            }
            // Second pass: each part row is attached to its main table by CodeID, and rows whose
            // CodeID matches no loaded table are skipped.
            ds = ReceiptEncodeDao.ReadFollowTbl1();
            if (ds.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {

                    ReceiptEncodeMainTbl MainTblMessge = MainTbl.Find(i => i.ObjectID == SysConvert.TryToInt64(row["CodeID"]));
                    if (MainTblMessge == null)
                    { continue; }
                    // Parts go into the existing FollowTbl1 of the main table, so all rows that
                    // share a CodeID collect in one list.
                    ReceiptEncodeFollowTbl1 followtbl = MainTblMessge.FollowTbl1;
                    followtbl.CodeID = SysConvert.TryToInt64(row["CodeID"]);
                    ReceiptType Column1 = new ReceiptType();
                    Column1.ObjectID = SysConvert.TryToInt64(row["ObjectID"]);
                    Column1.CodeID = SysConvert.TryToInt64(row["CodeID"]);//为分类表格提供ID
                    Column1.OrderNumber = SysConvert.TryToInt32(row["OrderNumber"]);
                    Column1.Name = SysConvert.TryToString(row["BType"]);//类型
                    Column1.NameLength = SysConvert.TryToString(row["Length"]);//类型长度
                    Column1.SetValue = SysConvert.TryToString(row["BValue"]);//预览值
                    Column1.Memo = SysConvert.TryToString(row["Memo"]);//备注
                    Column1.CreateUserID = SysConvert.TryToInt64(row["CreateUserID"]);
                    Column1.CreateDate = SysConvert.TryToDateTime(row["CreateDate"]);
                    Column1.ModifyUserID = SysConvert.TryToInt64(row["ModifyUserID"]);
                    Column1.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"]);

                    followtbl.Type.Add(Column1);
                }

                //对入库的数据进行排序
                foreach (ReceiptEncodeMainTbl DB in MainTbl)
                {
                    // Rows may arrive in any order, so each list is sorted by OrderNumber. This
                    // sort runs only when at least one part row was read, and OrderNumUpdata later
                    // compares list positions against these numbers.
                    DB.FollowTbl1.Type.Sort(
                        delegate(ReceiptType a, ReceiptType b)
                        {
                            return a.OrderNumber.CompareTo(b.OrderNumber);
                        });
                }
            }
        }
        /// <summary>
        /// 初始化时刷新日期
        /// </summary>
        private void UpdateDate()
        {
            // Moves stored year, month and day parts up to the server date. When a value changes,
            // the part is marked modified, the table's LastBillHead is flagged for rebuild and
            // LastSerialNO is reset to 0, so numbering restarts under the new date prefix at the
            // next save.
            foreach (var mMainTbl in MainTbl)
            {
                foreach (ReceiptType mType in mMainTbl.FollowTbl1.Type)
                {
                    //刷新2位年数据
                    if (mType.Name == "年")
                    {
                        // A two-digit year stores the year minus 2000 and a four-digit year stores
                        // the full year; a year part with any other length is left as it is. Each
                        // continue moves on to the next part once this one is handled.
                        if (mType.NameLength == "2"
                            && mType.SetValue != (PublicDAO.GetSvcTime().Date.Year - 2000).ToString())
                        {
                            mType.SetValue = (PublicDAO.GetSvcTime().Date.Year - 2000).ToString();
                            mType.IsModified = true;
                            mMainTbl.FollowTbl1.IsModifyLastBillHead = true;
                            mMainTbl.LastSerialNO = 0;
                            continue;
                        }
                        if (mType.NameLength == "4"
                            && mType.SetValue != PublicDAO.GetSvcTime().Date.Year.ToString())
                        {
                            mType.SetValue = PublicDAO.GetSvcTime().Date.Year.ToString();
                            mType.IsModified = true;
                            mMainTbl.FollowTbl1.IsModifyLastBillHead = true;
                            mMainTbl.LastSerialNO = 0;
                            continue;
                        }
                        continue;
                    }

                    // Month and day are compared as two-digit strings, e.g. month 3 gives "03", so
                    // a stored "03" counts as current and is left untouched.
                    if (mType.Name == "月"
                        && mType.SetValue != (PublicDAO.GetSvcTime().Date.Month.ToString("D2")))
                    {
                        mType.SetValue = (PublicDAO.GetSvcTime().Date.Month.ToString("D2"));
                        mType.IsModified = true;
                        mMainTbl.FollowTbl1.IsModifyLastBillHead = true;
                        mMainTbl.LastSerialNO = 0;
                        continue;
                    }

                    if (mType.Name == "日"
                        && mType.SetValue != (PublicDAO.GetSvcTime().Date.Day.ToString("D2")))
                    {
                        mType.SetValue = (PublicDAO.GetSvcTime().Date.Day.ToString("D2"));
                        mType.IsModified = true;
                        mMainTbl.FollowTbl1.IsModifyLastBillHead = true;
                        mMainTbl.LastSerialNO = 0;
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// 判断编码中是否有年,月,日,流水号组件
        /// </summary>
        /// <param name="lst"></param>
        private void IfHasDate(List<ReceiptType> lst)
        {
            // Only clears flags. The caller sets all four to true first, so afterwards each flag
            // is true exactly when that kind is absent from lst.
            foreach (ReceiptType item in lst)
            {
                if (item.Name == "年")
                {
                    Year = false;
                }
                else if (item.Name == "月")
                {
                    Month = false;
                }
                else if (item.Name == "日")
                {
                    Day = false;
                }
                else if (item.Name == "流水号")
                {
                    StreamNum = false;
                }
            }
        }
        /// <summary>
        /// 将子节点添加到节点树上
        /// </summary>
        private void AddTreeNodes()
        {
            // Documents "商品" and "批次" become top-level nodes beside the root, and every other
            // Identify becomes a child of Nodes[0], the "单据" root that InitTreeView must have
            // added. Keys are fresh GUIDs, so the rest of the form matches nodes to tables only by
            // their text.
            foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
            {
                if (mainTbl.Identify == "商品")
                    flexTreeView1.Nodes.Add(new UltraTreeNode(Guid.NewGuid().ToString(), "商品"));
                else if (mainTbl.Identify == "批次")
                    flexTreeView1.Nodes.Add(new UltraTreeNode(Guid.NewGuid().ToString(), "批次"));
                else
                    flexTreeView1.Nodes[0].Nodes.Add(
                        new UltraTreeNode(Guid.NewGuid().ToString(), mainTbl.Identify));
            }
            flexTreeView1.Refresh();
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still in edit mode into the bound objects before validation reads
            // them.
            DgvReceipt.UpdateData();

            #region 检查单据编码是否合法

            string message;
            bool TipBox = false;
            List<long> ObjectIDList = new List<long>();

            // Validation covers every table, not just the shown one. If any code lacks a serial
            // number or has it anywhere but last, nothing at all is saved.
            if (!CheckSerialNumLast(out message))
            {
                MessageService.ShowWarningOK(message);
                return;//流水号未置于最后
            }
            #endregion
            // Renumbering runs before the header loop because it sets IsModifyLastBillHead on
            // every table whose parts were added or moved.
            OrderNumUpdata();
            foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
            {
                if (mainTbl.FollowTbl1.IsModifyLastBillHead)
                {
                    string strLastBillHead = "";
                    int iCount = mainTbl.FollowTbl1.Type.Count;
                    // LastBillHead joins the values of all parts except the last, which validation
                    // has made the serial number. For parts "_", "03" and "0001" the header
                    // becomes "_03".
                    for (int i = 0; i < iCount - 1; i++)
                    {
                        strLastBillHead = strLastBillHead + mainTbl.FollowTbl1.Type[i].SetValue;
                    }
                    mainTbl.LastBillHead = strLastBillHead;

                    int iresult = ReceiptEncodeDao.UpdateMainTbl(mainTbl);

                    // A result of -2 is treated as the row having been changed by someone else.
                    // Yes queues the table for a reload after saving. No reads the stored
                    // ModifyDate and resends the update with it in place of the loaded timestamp.
                    if (iresult == -2)
                    {
                        string quest = "单据编码已被他人修改，是否重新加载？";
                        quest = mainTbl.Identify + quest;
                        DialogResult dr = MessageService.ShowQuestion(quest);
                        if (dr == DialogResult.Yes)
                        {
                            TipBox = true;
                            ObjectIDList.Add(mainTbl.ObjectID);
                        }
                        else
                        {
                            DateTime dTime = ReadMainModifyDateTime(mainTbl.ObjectID);
                            mainTbl.ModifyDate = dTime;
                            ReceiptEncodeDao.UpdateMainTbl(mainTbl);
                        }
                    }
                    
                    // Cleared here whether the update succeeded or not.
                    mainTbl.FollowTbl1.IsModifyLastBillHead = false;
                }

            }

            // Deletions run first, so removed parts are gone before new ones are inserted.
            DabaBaseDel();


            foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
            {
                foreach (ReceiptType Col in mainTbl.FollowTbl1.Type)
                {

                    // New parts are inserted even though OrderNumUpdata also set IsModified on
                    // them, because IsNew is tested first.
                    if (Col.IsNew)
                    {

                        ReceiptEncodeDao.AddFollowTbl(Col);
                    }
                    else if (Col.IsModified)
                    {
                        int iresult = ReceiptEncodeDao.UpdateFollowTbl(Col);
                        if (iresult == -2)
                        {
                            // Find returns 0 when this table's CodeID was not queued, so a
                            // non-zero result means the user already chose to reload the table and
                            // the conflict only asks for that reload. Otherwise the part's stored
                            // timestamp is read and the update resent.
                            long iObjectID = ObjectIDList.Find(i => i == mainTbl.FollowTbl1.CodeID);
                            if(iObjectID != 0)
                            {
                                TipBox = true;
                            }
                            else
                            {
                                DateTime dTime = ReadFollowModifyDateTime(Col.ObjectID);
                                Col.ModifyDate = dTime;
                                ReceiptEncodeDao.UpdateFollowTbl(Col);
                            }
                        }
                    }
                }
            }

            // An accepted reload discards all unsaved state through OverLoad and keeps the dialog
            // open; otherwise the dialog closes.
            if(TipBox)
            {
                OverLoad();
            }
            else
            {
                base.Close();
                this.LblState.Text = "";
            }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiptSet_BtnCancelClick(object sender, EventArgs e)
        {
            base.Close();
        }
        /// <summary>
        /// 绑定文本框
        /// </summary>
        private void DataBind()
        {
            // lst can still be null when nothing has been selected yet. The BindingList wraps lst
            // instead of copying it, so grid changes reach lst and through it the selected table.
            // Column styles and the per-row NameLength editors must be applied again after every
            // new data source.
            if (lst == null)
                lst = new List<ReceiptType>();
            BindingObjects<ReceiptType> reciptlist =
               new BindingObjects<ReceiptType>(new BindingList<ReceiptType>(lst), fields);

            DgvReceipt.DataSource = reciptlist;
            GridFormater.ChangeColumnStyle(DgvReceipt, fields);
            this.SetEditer();
            DgvReceipt.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;


        }

        #region SplitContainer2


        #region ButtonClick

        /// <summary>
        /// 添加年
        /// </summary>
        private void BtnYearClick()
        {
            // Parts can only be added under a table node, never on the "单据" root. The length check
            // counts the four characters this part adds to the preview.
            if (flexTreeView1.ActiveNode == null || flexTreeView1.ActiveNode.Text == "单据")
            {
                LblState.Text = "请选择有效项再添加";
            }

            else if (TxtLook.Text.Length + 4 > MaxLength)
            {
                LblState.Text = "超出了长度上限值";
            }
            else
            {
                var type = new ReceiptType();

                type.Name = "年";
                type.SetValue = PublicDAO.GetSvcTime().Date.Year.ToString();

                // Links the part to the table whose Identify equals the node text; if several
                // match the last one wins, and if none match CodeID keeps its default.
                foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
                {
                    if (mainTbl.Identify == flexTreeView1.ActiveNode.Text)
                        type.CodeID = mainTbl.ObjectID;
                }

                // OrderNumber 0 never equals a renumbered position, since those start at 1, so
                // OrderNumUpdata always marks the new part at save.
                type.OrderNumber = 0;
                type.NameLength = "4";
                type.CreateUserID = SystemInfoModule._context.CurrentUserID;
                // The part is appended at the end, and because lst is the table's own list it is
                // now part of MainTbl as well.
                lst.Add(type);

                DataBind();                                             //重新绑定
                TxtLook.Text = TxtLook.Text + type.SetValue;            //预览值
            }
        }
        /// <summary>
        /// 添加月
        /// </summary>
        private void BtnMonthClick()
        {
            if (flexTreeView1.ActiveNode == null || flexTreeView1.ActiveNode.Text == "单据")
            {
                LblState.Text = "请选择有效项再添加";
            }
            else if (TxtLook.Text.Length + 2 > MaxLength)
            {
                LblState.Text = "超出了长度上限值";
            }
            else
            {
                var type = new ReceiptType();

                type.Name = "月";
                // Month.ToString() has no padding, so a single digit gets a leading zero, e.g. 3
                // becomes "03", matching the two-digit format that UpdateDate compares against.
                type.SetValue = PublicDAO.GetSvcTime().Date.Month.ToString();

                if (!(type.SetValue.Length == 2))
                { type.SetValue = "0" + type.SetValue; }

                type.NameLength = "2";

                foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
                {
                    if (mainTbl.Identify == flexTreeView1.ActiveNode.Text)
                        type.CodeID = mainTbl.ObjectID;
                }

                type.CreateUserID = SystemInfoModule._context.CurrentUserID;
                type.OrderNumber = 0;
                lst.Add(type);

                DataBind();                                             //重新绑定
                TxtLook.Text = TxtLook.Text + type.SetValue;            //预览值
            }
        }
        /// <summary>
        /// 添加日
        /// </summary>
        private void BtnDayClick()
        {
            if (flexTreeView1.ActiveNode == null || flexTreeView1.ActiveNode.Text == "单据")
            {
                LblState.Text = "请选择有效项再添加";
            }

            else if (TxtLook.Text.Length + 2 > MaxLength)
            {
                LblState.Text = "超出了长度上限值";
            }

            else
            {
                var type = new ReceiptType();

                type.Name = "日";
                // Same padding as the month, e.g. day 7 becomes "07".
                type.SetValue = PublicDAO.GetSvcTime().Date.Day.ToString();

                if (!(type.SetValue.Length == 2))
                { type.SetValue = "0" + type.SetValue; }

                type.NameLength = "2";

                foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
                {
                    if (mainTbl.Identify == flexTreeView1.ActiveNode.Text)
                        type.CodeID = mainTbl.ObjectID;
                }

                type.OrderNumber = 0;
                lst.Add(type);

                DataBind();                                             //重新绑定
                TxtLook.Text = TxtLook.Text + type.SetValue;            //预览值
            }
        }


        /// <summary>
        /// 添加通配符
        /// </summary>
        private void BtnWildClick()
        {
            if (flexTreeView1.ActiveNode == null || flexTreeView1.ActiveNode.Text == "单据")
            {
                LblState.Text = "请选择有效项再添加";
            }

            else if (TxtLook.Text.Length + 1 > MaxLength)
            {
                LblState.Text = "超出了长度上限值";
            }

            else
            {
                var type = new ReceiptType();    //新建一个节点

                type.Name = "通配符";
                // A wildcard part starts as one underscore of length 1. Its text can be edited in
                // the grid, and ToolClick lets any number of wildcards be added.
                type.SetValue = "_";
                type.NameLength = "1";

                foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
                {
                    if (mainTbl.Identify == flexTreeView1.ActiveNode.Text)
                        type.CodeID = mainTbl.ObjectID;
                }
                type.CreateUserID = SystemInfoModule._context.CurrentUserID;
                type.OrderNumber = 0;
                lst.Add(type);

                DataBind();
                TxtLook.Text = TxtLook.Text + type.SetValue;            //预览值
            }
        }
        /// <summary>
        /// 添加流水号
        /// </summary>
        private void BtnNumClick()
        {
            if (flexTreeView1.ActiveNode == null || flexTreeView1.ActiveNode.Text == "单据")
            {
                LblState.Text = "请选择有效项再添加";
            }

            else if (TxtLook.Text.Length + 4 > MaxLength)
            {
                LblState.Text = "超出了长度上限值";
            }

            else
            {
                var type = new ReceiptType();

                type.Name = "流水号";
                // A new serial part starts at "0001" with length 4; DgvReceipt_CellListSelect
                // rebuilds the value when another length is picked.
                type.SetValue = "0001";
                type.NameLength = "4";

                foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
                {
                    if (mainTbl.Identify == flexTreeView1.ActiveNode.Text)
                        type.CodeID = mainTbl.ObjectID;
                }
                type.CreateUserID = SystemInfoModule._context.CurrentUserID;
                type.OrderNumber = 0;
                lst.Add(type);

                DataBind();                                             //重新绑定
                TxtLook.Text = TxtLook.Text + type.SetValue;            //预览值
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        private void BtnUpClick()
        {
            // Moves the active part one place earlier in lst, rebinds, and rebuilds the preview
            // from the grid rows in their new order. The top row stays where it is.
            if (DgvReceipt.ActiveRow == null)
            {
                LblState.Text = "请选择一行";//提示请选择一行
            }
            else
            {
                ReceiptType rep = (ReceiptType)DgvReceipt.ActiveRow.ListObject;
                int Count = DgvReceipt.Rows.Count;
                if (DgvReceipt.ActiveRow.Index == 0)
                {
                    return;//已是最上一行，不再上移
                }
                // The grid row index and the position in lst agree because the grid is bound to
                // lst. The part is removed and reinserted one slot earlier, e.g. from index 2 to
                // 1.
                int index = lst.IndexOf(rep, 0);
                this.lst.Remove(rep);
                this.lst.Insert(index - 1, rep);
                BindingObjects<ReceiptType> repList =
            new BindingObjects<ReceiptType>(new BindingList<ReceiptType>(lst), fields);
                DgvReceipt.DataSource = repList;
                TxtLook.Text = "";
                // Count was read before the rebind; a move keeps the number of rows, so it still
                // matches the new grid.
                for (int i = 0; i < Count; i++)
                {
                    ReceiptType pocor = (ReceiptType)DgvReceipt.Rows[i].ListObject;
                    TxtLook.Text += pocor.SetValue;
                }
            }
        }
        /// <summary>
        /// 下移
        /// </summary>
        private void BtnDownClick()
        {
            // Mirror of BtnUpClick: reinserts the active part one slot later, and returns when it
            // is already the last row.
            if (DgvReceipt.ActiveRow == null)
            {
                LblState.Text = "请选择一行";//提示请选择一行
            }
            else
            {
                ReceiptType rep = (ReceiptType)DgvReceipt.ActiveRow.ListObject;
                int Count = DgvReceipt.Rows.Count;
                ReceiptType rep2 = (ReceiptType)DgvReceipt.Rows[Count - 1].ListObject;

                if (DgvReceipt.ActiveRow.Index == Count - 1)
                {
                    return;//已是最下一行，不再下移
                }
                int index = lst.IndexOf(rep, 0);
                this.lst.Remove(rep);
                this.lst.Insert(index + 1, rep);
                BindingObjects<ReceiptType> repList =
            new BindingObjects<ReceiptType>(new BindingList<ReceiptType>(lst), fields);
                DgvReceipt.DataSource = repList;
                TxtLook.Text = "";
                for (int i = 0; i < Count; i++)
                {
                    ReceiptType pocor = (ReceiptType)DgvReceipt.Rows[i].ListObject;
                    TxtLook.Text += pocor.SetValue;
                }
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void BtnDeleteClick()
        {
            if (DgvReceipt.ActiveRow == null)
            {
                LblState.Text = "请选择一行";//提示请选择一行
            }
            else
            {
                ReceiptType code = (ReceiptType)DgvReceipt.ActiveRow.ListObject;
                int Int = DgvReceipt.ActiveRow.Index;

                // Only stored parts need a database delete, while a new part simply leaves lst.
                // The table owning a stored part gets its header rebuilt and its serial number
                // reset at save.
                if (!(code.IsNew))
                {
                    DelObjectID.Add(code.ObjectID);
                    foreach (ReceiptEncodeMainTbl item in MainTbl)
                    {
                        ReceiptType element = item.FollowTbl1.Type.Find(i => i.ObjectID == code.ObjectID);
                        if (element != null)
                        {
                            item.FollowTbl1.IsModifyLastBillHead = true;
                            item.LastSerialNO = 0;
                            break;
                        }
                    }
                }

                this.lst.Remove(code);
                // Flipping the flag of the deleted kind lets that kind be added again, since
                // ToolClick allows at most one year, month, day or serial part.
                switch (code.Name)
                {
                    case "年": { Year = !Year; break; }
                    case "月": { Month = !Month; break; }
                    case "日": { Day = !Day; break; }
                    case "流水号": { StreamNum = !StreamNum; break; }
                }

                BindingObjects<ReceiptType> reciptList =
                    new BindingObjects<ReceiptType>(new BindingList<ReceiptType>(lst), fields);
                DgvReceipt.DataSource = reciptList;
                // Keeps the cursor near the deleted row: the same index if a row moved into it,
                // else the previous row. With three rows and the last one deleted, Int 2 exceeds
                // the new last index 1, so row 1 becomes active; deleting the only row leaves none
                // active.
                if (Int > DgvReceipt.Rows.Count - 1)
                {
                    if (Int != 0)
                    {
                        DgvReceipt.ActiveRow = DgvReceipt.Rows[Int - 1];
                    }
                }
                else
                {
                    DgvReceipt.ActiveRow = DgvReceipt.Rows[Int];
                }
                int Count = DgvReceipt.Rows.Count;
                TxtLook.Text = "";
                for (int i = 0; i < Count; i++)
                {
                    ReceiptType pocor = (ReceiptType)DgvReceipt.Rows[i].ListObject;
                    TxtLook.Text += pocor.SetValue;
                }
            }
        }
        /// <summary>
        /// 检查单据编码是否合法
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckSerialNumLast(out string message)
        {
            // Collects the DisplayName of every failing table into one of two lists, each entry
            // followed by "、". The trailing separator is cut before the suffix is added, so tables
            // A and B without serials give "A、B无流水号! \n". If both lists stay empty, every table
            // passed and message is null.
            string NoSerialNumText = "";//保存无流水号的单据名称
            string SerialNotLast = "";//保存流水号不在最后的单据名称

            foreach (var mMainTbl in this.MainTbl)
            {
                if (IfHasSerialNum(mMainTbl.FollowTbl1.Type))
                {
                    if (!IfSerialNumLast(mMainTbl.FollowTbl1.Type))
                    {
                        SerialNotLast = SerialNotLast + mMainTbl.DisplayName + "、";
                    }
                }
                else
                {
                    NoSerialNumText = NoSerialNumText + mMainTbl.DisplayName + "、";
                }
            }

            if (NoSerialNumText.Length > 0)
            {
                NoSerialNumText = NoSerialNumText.Substring(0, NoSerialNumText.Length - 1) + "无流水号! \n";
            }
            if (SerialNotLast.Length > 0)
            {
                SerialNotLast = SerialNotLast.Substring(0, SerialNotLast.Length - 1) + "流水号未位于最后! ";
            }

            string messageBuilder = NoSerialNumText + SerialNotLast;
            if (messageBuilder.Length > 0)
            {
                message = messageBuilder;
                return false;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// 判断流水号有没有位于最后
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private bool IfSerialNumLast(List<ReceiptType> lst)
        {
            // An empty part list passes; otherwise only the last part's name is checked.
            int iCount = lst.Count;
            if (iCount == 0)
                return true;
            if (lst[iCount - 1].Name == "流水号")
                return true;

            return false;
        }

        /// <summary>
        /// 判断编码中有没有流水号
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        private bool IfHasSerialNum(List<ReceiptType> lst)
        {
            // flag starts true, so an empty list counts as having a serial number. A non-empty
            // list returns true only on finding a serial part, and false otherwise.
            bool flag = true;

            foreach (var item in lst)
            {
                if (item.Name == "流水号")
                    return true;
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 检查流水号是否位于最后，弹出提示
        /// </summary>
        /// <returns></returns>
        private int QuerySerialNoLast()
        {
            // Checks only the shown list and shows the warning itself. Returns 1 for an empty list
            // or when the last part is a serial number, and 0 otherwise.
            int Count = lst.Count;
            if (Count > 0)
            {

                if (lst[Count - 1].Name != "流水号")
                {
                    MessageService.ShowWarningOK("请将流水号置于最后");
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
                return 1;
        }

        private void GetGridItems()
        {
            // Shares the matching table's list rather than copying it, which is what lets grid
            // edits reach MainTbl; ActiveNode must not be null. Nodes with no matching table, such
            // as the root, get a detached empty list.
            var type = MainTbl.Find(i => i.Identify == flexTreeView1.ActiveNode.Text);
            if (type == null)
            {
                lst = new List<ReceiptType>();
            }
            else
            {
                lst = type.FollowTbl1.Type;
            }
        }
        #endregion

        #endregion

        #region Control_Event

        private void flexToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Year, month, day and serial buttons act only while their flag is true and clear it
            // afterwards, so each of these kinds is added at most once per code. Wildcard, move
            // and delete buttons are not gated.
            switch (e.Tool.Key)
            {
                case "btnAddYear":
                    {
                        if (Year)
                        {
                            BtnYearClick();
                            Year = !Year;
                        }
                        break;
                    }
                case "btnAddMonth":
                    {
                        if (Month)
                        {
                            BtnMonthClick();
                            Month = !Month;
                        }
                        break;
                    }
                case "btnAddDay":
                    {
                        if (Day)
                        {
                            BtnDayClick();
                            Day = !Day;
                        }
                        break;
                    }
                case "btnAddEmblem":
                    BtnWildClick(); break;
                case "BtnAddNum":
                    {
                        if (StreamNum)
                        {
                            BtnNumClick();
                            StreamNum = !StreamNum;
                        }
                        break;
                    }
                case "btnUp":
                    BtnUpClick(); break;
                case "btnDown":
                    BtnDownClick(); break;
                case "btnDel":
                    BtnDeleteClick(); break;
            }
        }
        /// <summary>
        /// 数据库删除数据
        /// </summary>
        private void DabaBaseDel()
        {
            // Deletes every queued part by ObjectID; the queue is emptied only by OverLoad.
            foreach (long vel in DelObjectID)
            {
                ReceiptEncodeDao.DelFollowTbl(vel);
            }
        }
        /// <summary>
        /// 顺序在变化时，改变OrderNumber，便于数据库修改
        /// </summary>
        private void OrderNumUpdata()
        {
            // Numbers each table's parts 1, 2, 3 in list order. A part whose stored number
            // differs, or that is new, marks itself and its table as modified, resets LastSerialNO
            // and records the current user. Swapping a year at 1 with a serial at 2 makes both
            // mismatch, so both rows are updated.
            foreach (ReceiptEncodeMainTbl mainTbl in MainTbl)
            {
                int i = 1;
                foreach (ReceiptType Col in mainTbl.FollowTbl1.Type)
                {
                    if (Col.OrderNumber != i || Col.IsNew)
                    {
                        mainTbl.FollowTbl1.IsModifyLastBillHead = true;
                        mainTbl.LastSerialNO = 0;
                        mainTbl.ModifyUserID = SystemInfoModule._context.CurrentUserID;
                        Col.IsModified = true;
                        Col.ModifyUserID = SystemInfoModule._context.CurrentUserID;
                    }
                    Col.OrderNumber = i;
                    i = i + 1;
                }
            }
        }
        #region 第二个gridview变化事件
        /*第二个gridview变化事件*/
        /// <summary>
        /// 执行更新之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvReceipt_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Blocks every grid edit except the value of a wildcard part and the length of a year
            // or serial part. All other cells stay read-only even though the grid itself allows
            // updates.
            if (!(e.Cell.Column.Key == "SetValue" && (e.Cell.Row.ListObject as ReceiptType).Name == "通配符")
              && !(e.Cell.Column.Key == "NameLength" && ((e.Cell.Row.ListObject as ReceiptType).Name == "年"
              || (e.Cell.Row.ListObject as ReceiptType).Name == "流水号")))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 执行完
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvReceipt_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Marks the edited wildcard part so the save loop sends it as an update.
            if (e.Cell.Column.Key == "SetValue" && (e.Cell.Row.ListObject as ReceiptType).Name == "通配符")
            {
                ((DgvReceipt.ActiveCell.Row.ListObject as ReceiptType)).IsModified = true;
            }
        }

        private void DgvReceipt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The drop-down style only makes the cell a list; the choices come from the per-row
            // editors that SetEditer assigns.
            e.Layout.Bands[0].Columns["NameLength"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
        }
        /// <summary>
        /// 去年和月编辑datagridview单元格样式
        /// </summary>
        private ValueList GetEditorsValueList()
        {
            // Returns the cached list on later calls. Each entry's display text is a lookup name
            // and its Tag is a combo editor: "YearRangeValueList" offers lengths 2 and 4,
            // "NumberRangeValueList" offers 2, 4, 6 and 8, and both are typed as int.
            if (null != editorsValueList)
                return editorsValueList;

            EmbeddableEditorBase editorWithCombo;
            DefaultEditorOwnerSettings editorsSettings;
            ValueList valuelist;

            this.editorsValueList = new ValueList();

            editorsSettings = new DefaultEditorOwnerSettings();
            valuelist = new ValueList();
            valuelist.ValueListItems.Add(2, "2");
            valuelist.ValueListItems.Add(4, "4");
            editorsSettings.ValueList = valuelist;
            editorsSettings.DataType = typeof(int);
            editorWithCombo = new EditorWithCombo(new DefaultEditorOwner(editorsSettings));

            var valueListItem = editorsValueList.ValueListItems.Add(editorWithCombo, "YearRangeValueList");
            valueListItem.Tag = editorWithCombo;

            editorsSettings = new DefaultEditorOwnerSettings();
            valuelist = new ValueList();
            valuelist.ValueListItems.Add(2, "2");
            valuelist.ValueListItems.Add(4, "4");
            valuelist.ValueListItems.Add(6, "6");
            valuelist.ValueListItems.Add(8, "8");
            editorsSettings.ValueList = valuelist;
            editorsSettings.DataType = typeof(int);
            editorWithCombo = new EditorWithCombo(new DefaultEditorOwner(editorsSettings));

            valueListItem = editorsValueList.ValueListItems.Add(editorWithCombo, "NumberRangeValueList");
            valueListItem.Tag = editorWithCombo;

            return editorsValueList;
        }
        /// <summary>
        /// 设置编辑类型
        /// </summary>
        private void SetEditer()
        {
            // Runs after each rebind because editors are set per row. Year rows get the 2/4 combo,
            // serial rows the 2/4/6/8 combo, and every other row a plain text editor, whose
            // changes BeforeCellUpdate cancels.
            ValueList customValueList = GetEditorsValueList();

            foreach (UltraGridRow row in DgvReceipt.Rows)
            {
                EmbeddableEditorBase editor = null;
                int index = -1;
                switch ((row.ListObject as ReceiptType).Name)
                {
                    case "年":
                        {
                            index = customValueList.FindStringExact("YearRangeValueList");
                            if (index >= 0)
                                editor = (EmbeddableEditorBase)customValueList.ValueListItems[index].Tag;
                            break;
                        }
                    case "流水号":
                        {
                            index = customValueList.FindStringExact("NumberRangeValueList");
                            if (index >= 0)
                                editor = (EmbeddableEditorBase)customValueList.ValueListItems[index].Tag;
                            break;
                        }
                    default:
                        {
                            editor = new Infragistics.Win.EditorWithText();
                            break;
                        }
                }
                row.Cells["NameLength"].Editor = editor;
            }
        }
        /// <summary>
        /// 去年和月的下拉点击事件（备用）
        /// </summary>
        /// <returns></returns>
        private ValueList YearItemBind()
        {
            // Builds a standalone list of the two year lengths, "2" and "4".
            ValueList vl = new ValueList();

            vl.ValueListItems.Add("2");
            vl.ValueListItems.Add("4");

            return vl;
        }

        private void DgvReceipt_CellListSelect(object sender, CellEventArgs e)
        {
            #region 年和月
            // A year length pick stores the chosen text in NameLength, then rebuilds SetValue only
            // when its length no longer matches: 2 gives the year minus 2000, 4 gives the full
            // year. lst.Find returns the first year part, which is the active row since only one
            // year part can be added.
            if (DgvReceipt.ActiveCell.Column.ToString() == "NameLength"
                && (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).Name == "年")
            {
                (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).NameLength = e.Cell.Text;
                ReceiptType element = lst.Find(i => i.Name == "年");
                if (element.NameLength == "2")
                {
                    if (!(element.SetValue.Length == 2))
                    {
                        element.SetValue = (PublicDAO.GetSvcTime().Date.Year - 2000).ToString();
                        DgvReceipt.ActiveCell.Row.Update();
                        TxtLook.Text = "";
                        foreach (ReceiptType item in lst)
                        {
                            ReceiptType m = item;
                            TxtLook.Text = TxtLook.Text + m.SetValue;
                        }
                        // The owning table is found through the part's ObjectID. It gets its
                        // header flagged and LastSerialNO reset, and the row is marked modified.
                        foreach (var mainTbl in MainTbl)
                        {
                            ReceiptType mType = mainTbl.FollowTbl1.Type.Find(i => i.ObjectID == element.ObjectID);
                            if (mType != null)
                            {
                                mainTbl.FollowTbl1.IsModifyLastBillHead = true;
                                mainTbl.LastSerialNO = 0;
                                (this.DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).IsModified = true;
                                break;
                            }
                        }
                    }
                }
                if (element.NameLength == "4")
                {
                    if (!(element.SetValue.Length == 4))
                    {
                        element.SetValue = PublicDAO.GetSvcTime().Date.Year.ToString();
                        DgvReceipt.ActiveCell.Row.Update();
                        TxtLook.Text = "";
                        foreach (ReceiptType item in lst)
                        {
                            ReceiptType m = item;
                            TxtLook.Text = TxtLook.Text + m.SetValue;
                        }
                        foreach (var mainTbl in MainTbl)
                        {
                            ReceiptType mType = mainTbl.FollowTbl1.Type.Find(i => i.ObjectID == element.ObjectID);
                            if (mType != null)
                            {
                                mainTbl.FollowTbl1.IsModifyLastBillHead = true;
                                mainTbl.LastSerialNO = 0;
                                (this.DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).IsModified = true;
                                break;
                            }
                        }
                    }
                }
            }
            #endregion
            #region 流水号
            // A serial length pick restarts the value at 1, padded to the chosen width with a "D"
            // format, e.g. "6" gives "000001". It then refreshes the preview and flags the owning
            // table the same way as a year change.
            if (DgvReceipt.ActiveCell.Column.ToString() == "NameLength"
              && (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).Name == "流水号")
            {
                (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).NameLength = e.Cell.Text;
                var element = DgvReceipt.ActiveCell.Row.ListObject as ReceiptType;
                string str = "D" + e.Cell.Text;
                element.SetValue = 1.ToString(str);
                DgvReceipt.ActiveCell.Row.Update();
                TxtLook.Text = "";
                foreach (ReceiptType item in lst)
                {
                    ReceiptType m = item;
                    TxtLook.Text = TxtLook.Text + m.SetValue;
                }
                foreach (var mainTbl in MainTbl)
                {
                    ReceiptType mType = mainTbl.FollowTbl1.Type.Find(i => i.ObjectID == element.ObjectID);
                    if (mType != null)
                    {
                        mainTbl.FollowTbl1.IsModifyLastBillHead = true;
                        mainTbl.ModifyUserID = SystemInfoModule._context.CurrentUserID;
                        mainTbl.LastSerialNO = 0;
                        (this.DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).IsModified = true;
                        break;
                    }
                }
            }
            #endregion
        }

        private void DgvReceipt_CellChange(object sender, CellEventArgs e)
        {
            // Runs as a wildcard value is typed: the length follows the text length, the part and
            // its table are flagged, and the preview is rebuilt. The table is found by reference
            // equality between its part list and lst.
            if (e.Cell.Column.Key == "SetValue" && (e.Cell.Row.ListObject as ReceiptType).Name == "通配符")
            {
                (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).NameLength = e.Cell.Text.Length.ToString();
                DgvReceipt.ActiveCell.Row.Update();
                ReceiptEncodeMainTbl mainTbl = MainTbl.Find(i => i.FollowTbl1.Type == lst);
                (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).IsModified = true;
                mainTbl.FollowTbl1.IsModifyLastBillHead = true;
                mainTbl.LastSerialNO = 0;
                TxtLook.Text = "";
                foreach (ReceiptType item in lst)
                {
                    ReceiptType outr = item;
                    TxtLook.Text = TxtLook.Text + outr.SetValue;
                }
                // Over the same 20-character limit, the wildcard is cut by the overflow. With a
                // 22-character preview and cell text "ABCDE", 5 − 2 = 3 characters remain, giving
                // "ABC"; Math.Max keeps the length from going negative.
                if (TxtLook.Text.Length > 20)
                {
                    LblState.Text = "编码超过20位。";
                    (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).SetValue =
                        e.Cell.Text.Substring(0, Math.Max(0, e.Cell.Text.Length - (TxtLook.Text.Length - 20)));
                    (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).NameLength =
                        (DgvReceipt.ActiveCell.Row.ListObject as ReceiptType).SetValue.Length.ToString();
                    // Rebinding shows the shortened value in the grid before the preview is
                    // rebuilt again.
                    DataBind();
                    TxtLook.Text = "";
                    foreach (ReceiptType item in lst)
                    {
                        ReceiptType outr = item;
                        TxtLook.Text = TxtLook.Text + outr.SetValue;
                    }
                }
            }
        }
        #endregion
        #region 右键菜单
        private void UpMenuItem_Click(object sender, EventArgs e)
        {
            BtnUpClick();
        }

        private void DownpMenuItem_Click(object sender, EventArgs e)
        {
            BtnDownClick();
        }

        private void DelMenuItem_Click(object sender, EventArgs e)
        {
            BtnDeleteClick();
        }

        private void DgvReceipt_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the click point to find the grid row under the mouse, so a press of any
            // button makes that row active for the move and delete actions.
            Point pt = new Point(e.X, e.Y);
            UIElement element = DgvReceipt.DisplayLayout.UIElement.ElementFromPoint(pt);
            if (element == null) return;
            // 判断是否选中行对象
            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
            if (row == null)
                return;

            // 清除所有被选中的行
            DgvReceipt.Selected.Rows.Clear();
            DgvReceipt.ActiveRow = row;

            // 判断是不是点击鼠标右键
            if (e.Button == MouseButtons.Right)
            {
                DgvReceipt.ActiveRow.Selected = true;
                // The context menu opens only for rows bound to a part, never for the add row.
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    contextMenuStrip1.Show(DgvReceipt, pt);
                }
            }
        }
        #endregion
        #region Control_FormClosed
        /// <summary>
        /// 重置控件
        /// </summary>
        private void InitTreeView()
        {
            // The root "单据" must sit at Nodes[0]: AddTreeNodes hangs most tables under it, and the
            // add buttons refuse to act on it.
            flexTreeView1.Nodes.Clear();
            UltraTreeNode Node = new UltraTreeNode(Guid.NewGuid().ToString(), "单据");
            flexTreeView1.Nodes.Add(Node);
        }
        /// <summary>
        /// 数据刷新重置清空变量
        /// </summary>
        private void OverLoad()
        {
            // Resets every piece of form state to its initial value, including the cached editors
            // and the deletion queue. It then repeats the constructor's load sequence, so the form
            // shows the database as it is now.
            this.MainTbl.Clear();
            this.lst = null;
            this.AddGridItem.Clear();
            this.DelObjectID.Clear();
            editorsValueList = null;
            PreNode = null;
            IsStart = false;
            ListBoxItemBackUp = false;
            ActiveRow = null;
            MaxLength= 20;
            Year = true;
            Month = true;
            Day = true;
            StreamNum = true;

            InitTreeView();
            ReadDataBase();
            UpdateDate();
            AddTreeNodes();
            if (MainTbl.Count != 0)
            {
                flexTreeView1.SelectedNodes.Clear();
                flexTreeView1.ActiveNode = flexTreeView1.Nodes[0];
                flexTreeView1.Nodes[0].Selected = true;
            }
            DataBind();
        }

        /// <summary>
        /// 读取编码主表的修改时间
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        private DateTime ReadMainModifyDateTime(long ObjectID)
        {
            // Runs the stored procedure for one main table, with the numeric ID formatted into the
            // command text. Consts.NullDate is returned when no row comes back.
            DateTime dTimeZero = Consts.NullDate;
            //执行存储过程
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRMpGet_BillCodeMDateByOID {0}", ObjectID);

            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());

            if (ds != null && ds.Tables[0].Rows.Count != 0)
            {
                dTimeZero = SysConvert.TryToDateTime(ds.Tables[0].Rows[0]["ModifyDate"]);
            }

            return dTimeZero;
        }

        /// <summary>
        /// 读取编码字段的修改时间
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        private DateTime ReadFollowModifyDateTime(long ObjectID)
        {
            // Same as ReadMainModifyDateTime, but for a single part; it is called when updating
            // that part returned -2.
            DateTime dTimeZero = Consts.NullDate;
            //执行存储过程
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("exec CRMpGet_BillCodeMDateByBID {0}", ObjectID);

            DataSet ds = DatabaseHelper.GetTableNoName(sb.ToString());

            if (ds != null && ds.Tables[0].Rows.Count != 0)
            {
                dTimeZero = SysConvert.TryToDateTime(ds.Tables[0].Rows[0]["ModifyDate"]);
            }

            return dTimeZero;
        }
        #endregion
        #endregion

        private void flexTreeView1_AfterSelect(object sender, SelectEventArgs e)
        {

            // LblState holds the text of the node loaded last, so selecting that node again leaves
            // the grid and the flags untouched.
            if (LblState.Text == flexTreeView1.ActiveNode.Text)
            {

            }
            else
            {
                // Flags are reset here so that IfHasDate can clear only those whose kinds exist in
                // the newly loaded list.
                Year = true;
                Month = true;
                Day = true;
                StreamNum = true;

                if (IsStart)
                {
                    if (lst != null)
                    {
                        if (ListBoxItemBackUp)
                        {
                            ListBoxItemBackUp = false;
                            return;
                        }
                        int SerialNo = QuerySerialNoLast();
                        if (SerialNo == 0)
                        {
                            ListBoxItemBackUp = true;
                            flexTreeView1.ActiveNode = PreNode;
                            return;
                        }
                    }
                }
                // Remembered before loading, so a later selection that is turned back can return
                // here.
                PreNode = flexTreeView1.ActiveNode;

                GetGridItems();
                IfHasDate(lst);
                DataBind();
                // Storing the node text here is what the equality test at the top of this handler
                // compares against.
                LblState.Text = flexTreeView1.ActiveNode.Text;
                TxtLook.Text = "";


                // The preview is the parts' values joined in list order.
                foreach (ReceiptType type in lst)
                {
                    TxtLook.Text = TxtLook.Text + type.SetValue;
                }
            }
        }
    }
}
