/*
 * A dialog for adding, editing or copying one commodity together with its conversion standards.
 * The constructor loads the grid's field template, fills the combo boxes from the shared history
 * lists and the data dictionaries, and for add or copy puts a previewed code on the bound
 * commodity. It then loads the conversion standards into `list` and binds them to the grid. On
 * commit, the handler validates the commodity and the grid rows and then calls `save`. `save`
 * writes the commodity first, then inserts or updates each grid row, and then deletes the ids
 * queued in `delDetails`. It logs the change and closes only when every row was counted as
 * written.
 */
using System;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Common;
using CommonUI.Model;
using CommonUI.DAO;
using System.Collections.Generic;
using BaseInfo.DAO;
using BaseInfo.Properties;
using System.ComponentModel;
using CommonUI.Authorization;
using FlexGUI.Helper;
using FlexGUI.Controls;
using FlexGUI.Service;
using FlexGUI.Common;


namespace BaseInfo.Forms.SubForms
{
    public partial class GoodsModify : BaseDialog
    {

        /// <summary>
        /// Holds the same list object as FrmGoods.history, so `RecordHistory` appending to
        /// FrmGoods.history[0..4] also changes the sources bound to the brand, sort, scale, origin
        /// and enterprise combos.
        /// </summary>
        private List<object> History = FrmGoods.history;
        /// <summary>
        /// The conversion standards shown in the grid. `DataBinding` wraps this list, and
        /// `HasSameUnit` checks it for repeated units.
        /// </summary>
        private List<ConvertStandardInfo> list = new List<ConvertStandardInfo>();
        /// <summary>
        /// Column metadata from GridGoodsModify.xml. `DataBinding` needs it for both the binding
        /// wrapper and the column styles, so it is loaded before the grid is bound.
        /// </summary>
        private List<FieldMetaInfo> field = null;
        /// <summary>
        /// Ids of stored conversion standards the user removed from the grid. They are deleted from
        /// the database only in `save`, after the add/update loop.
        /// </summary>
        private List<long> delDetails = new List<long>();

        /// <summary>
        /// The new commodity id after an add or copy. In edit mode it is set only on the failure
        /// path, to test for -2.
        /// </summary>
        public long result;           //返回值
        /// <summary>
        /// The raw reply of SaveContactUnit. `save` reads it as the new id when adding, reads a
        /// reply longer than two characters as the new modify date when editing, and treats "-2" as
        /// a conflict.
        /// </summary>
        public string resultTemp;           //返回值
        //0-新增（商品与换算标准同时添加）;1-编辑;2-商品品项复制，保留商品待选标准
        private Int32 EditState;
        /// <summary>
        /// Set to null in the constructor and passed as the image argument to every SaveContactUnit
        /// call.
        /// </summary>
        private System.Drawing.Image PublicImg;

        public GoodsModify(CommodityInfo Commodity, Int32 state)
        {
            InitializeComponent();

            #region 加载自定义模板

            field = FieldMetaService.LoadFieldsInfo("GridGoodsModify.xml");

            #endregion

            EditState = state;

            // In edit mode the code is fixed. In add or copy mode, `SetNoOccupyComCode` decides
            // later whether the code can be typed in.
            if (state == 1)
            {
                FormImage = Resources.编辑商品;
                TxtCommodityCode.ReadOnly = true;
                
            }
            else
            {
                FormImage = Resources.增加商品;
            }
            PublicImg = null;


            // The combos take their item lists straight from the shared history, so values saved
            // in earlier dialogs appear as choices.
            CboBrand.DataSource = History[0];
            CboCommoditySort.DataSource = History[1];
            CboScaleName.DataSource = History[2];
            CboProductorAddr.DataSource = History[3];
            CboEnterprise.DataSource = History[4];

            // For each dictionary-backed combo, both display and value members are DisplayName, so
            // the commodity stores the shown text.
            DataDictionary WeightUnit = DataDictionaryDao.GetDataDictionaryByKeyWord("WeightUnit");

            CboWeightUnit.DataSource = WeightUnit.Detail;
            CboWeightUnit.DisplayMember = "DisplayName";
            CboWeightUnit.ValueMember = "DisplayName";

            DataDictionary DateUnit = DataDictionaryDao.GetDataDictionaryByKeyWord("DateUnit");

            CboShelfLifeUnit.DataSource = DateUnit.Detail;
            CboShelfLifeUnit.DisplayMember = "DisplayName";
            CboShelfLifeUnit.ValueMember = "DisplayName";

            DataDictionary VolUnit = DataDictionaryDao.GetDataDictionaryByKeyWord("VolUnit");

            CboVolumeUnit.DataSource = VolUnit.Detail;
            CboVolumeUnit.DisplayMember = "DisplayName";
            CboVolumeUnit.ValueMember = "DisplayName";


            DataDictionary ItemUnit = DataDictionaryDao.GetDataDictionaryByKeyWord("ItemUnit");

            CboCommodityUOM.DataSource = ItemUnit.Detail;
            CboCommodityUOM.DisplayMember = "DisplayName";
            CboCommodityUOM.ValueMember = "DisplayName";



            // Must be assigned before `SetNoOccupyComCode`, which writes CommodityCode onto
            // BindItem.
            BindItem = Commodity;
            if (EditState != 1)
            {
                // Add and copy get a code preview here. The occupying call that reserves the code
                // runs only in `save`.
                SetNoOccupyComCode();
            }

            if (EditState == 0 || EditState == 2)
            {
                //新增
                FormTitle = "添加商品品项";
            }
            else
            {
                FormTitle = "编辑商品品项";
            }
            // A stored commodity brings its existing conversion standards into the grid.
            if (Commodity.ObjectID != 0)
            {
                list = ConvertStandardDAO.GetConvertStandardInfoByCommodityID(Commodity.ObjectID);
            }
            // In copy mode, standards are read from CopyObjectID. Each ObjectID is reset to 0 so
            // `save` inserts them under the new commodity instead of updating the source's rows.
            if (EditState == 2)
            {
                //复制商品品项时，保留之前待选的换算标准
                list = ConvertStandardDAO.GetConvertStandardInfoByCommodityID(Commodity.CopyObjectID);
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        item.ObjectID = 0;
                    }
                }
            }
            // The default style is applied before binding, and editing is enabled after the
            // columns exist.
            GridFormater.SetGridDefaultStyle(grid);
            DataBinding();
            GridFormater.SetGridEditable(grid);

            BtnCommitClick += new EventHandler(GoodsModify_BtnCommitClick);
            BtnCancelClick += new EventHandler(GoodsModify_BtnCancelClick);
        }

        void GoodsModify_BtnCancelClick(object sender, EventArgs e)
        {
            CloseWithOutSave();
        }

        void GoodsModify_BtnCommitClick(object sender, EventArgs e)
        {
            // An imported commodity (PCenterID > 0) is not saved. The dialog still closes with OK
            // through the base save after the warning.
            CommodityInfo commask = (CommodityInfo)BindItem;
            if (commask.PCenterID > 0)
            {
                MessageService.ShowWarningOK("该商品品项是导入数据，不可修改！");
                DialogResult = DialogResult.OK;
                base.save();
                return;
            }
            if (!ValidateData())
                return;

            if (((CommodityInfo)BindItem).ShelfLife < 0)
            {
                MessageService.ShowWarningOK("产品保质期不能为负数，请重新输入！");
                return;
            }
            // Every row needs a non-blank unit and a Proportion above 1. For example, a Proportion
            // of 1 is rejected and 12 passes. On a bad row, the dialog switches to the second tab
            // so the user sees it.
            if (grid.Rows.Count > 0)
            {
                foreach (var r in grid.Rows)
                {
                    if (SysConvert.TryToString(r.Cells["MUnit"].Value).Trim() == "")
                    {
                        MessageService.ShowWarningOK("单位不能为空，请重新输入！");
                        flexTabControl1.SelectedTab = flexTabControl1.Tabs[1];
                        return;
                    }
                    if (SysConvert.TryToInt32(r.Cells["Proportion"].Value) <= 1)
                    {
                        MessageService.ShowWarningOK("换算标准不能小于或等于1，请重新输入！");
                        flexTabControl1.SelectedTab = flexTabControl1.Tabs[1];
                        return;
                    }
                }
            }
            // Reports its own warning, so the handler only stops here.
            if (HasSameUnit())
            {
                return;
            }
            save();
        }

        protected override void save()
        {
            // The code is reserved only now, just before the commodity is written, so cancelling
            // the dialog does not use up a number.
            if (EditState != 1)
            {
                SetOccupyComCode();
            }

            // The commodity is saved before its standards because new standard rows take their
            // CommodityID from this reply.
            resultTemp = Commodity.SaveContactUnit((CommodityInfo)BindItem, EditState, PublicImg, AuthHelper.currentUser.ObjectID);

            if (EditState == 0 || EditState == 2)
            {
                // When auto-numbering is on ("0"), a "-2" reply makes it reserve the next code and
                // resave, repeating while the reply stays "-2".
                if (GetEncodeType() == "0")
                {
                    while (resultTemp == "-2")
                    {
                        SetOccupyComCode();
                        resultTemp = Commodity.SaveContactUnit((CommodityInfo)BindItem, EditState, PublicImg, AuthHelper.currentUser.ObjectID);
                    }
                }
            }

            // result2 starts at -3, so a row whose insert is skipped is not counted as written.
            string result1 = "";
            long result2 = -3;
            // Their sum is later compared with the grid's row count. For example, with 3 rows, 2
            // inserts plus 1 update give 3, which counts as full success.
            int n1 = 0;   //新增的换算标准数
            int n2 = 0;   //修改的换算标准数

            foreach (var item in grid.Rows)
            {
                ConvertStandardInfo csinfo = item.ListObject as ConvertStandardInfo;
                // Rows with a stored id are updated. A reply longer than two characters counts as
                // success, and "-2" means the row changed elsewhere.
                if (csinfo.ObjectID > 0)
                {
                    result1 = ConvertStandardDAO.UpdateConvertStandard((ConvertStandardInfo)item.ListObject);
                    if (result1.Length > 2)
                        n2++;
                    else if (result1 == "-2")
                    {
                        //数据被修改
                        if (MessageService.ShowWarning("此商品换算标准信息已被他人修改，是否重新加载?") == DialogResult.Yes)
                        {
                            // Reloading rebinds the grid and ends this save. The commodity is
                            // already written, and queued deletions are left for the next commit.
                            list = ConvertStandardDAO.GetConvertStandardInfoByCommodityID(((CommodityInfo)BindItem).ObjectID);
                            DataBinding();
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    ((ConvertStandardInfo)item.ListObject).CreateUserID = AuthHelper.currentUser.ObjectID;
                    // A new commodity's id comes from resultTemp. If that parses to a non-positive
                    // value such as -2, CommodityID stays non-positive and the insert below is
                    // skipped.
                    if (((CommodityInfo)BindItem).ObjectID == 0)
                    {
                        ((ConvertStandardInfo)item.ListObject).CommodityID = SysConvert.TryToInt64(resultTemp);
                    }
                    else
                    {
                        ((ConvertStandardInfo)item.ListObject).CommodityID = ((CommodityInfo)BindItem).ObjectID;
                    }
                    if (((ConvertStandardInfo)item.ListObject).CommodityID > 0)
                        result2 = ConvertStandardDAO.AddConvertStandard((ConvertStandardInfo)item.ListObject);
                    if (result2 > 0)
                        n1++;
                }

            }

            //进行删除换算标准操作
            if (delDetails.Count > 0)
            {
                // Deletions run after the loop, whether or not every row was written.
                foreach (long id in delDetails)
                {
                    ConvertStandardDAO.DelConvertStandard(id);
                }
            }

            if (EditState == 0 || EditState == 2)
            {
                // Add or copy succeeds only with a positive id and every grid row inserted or
                // updated.
                result = SysConvert.TryToInt64(resultTemp);
                if (result > 0 && n1 + n2 == grid.Rows.Count)
                {
                    // Input history is recorded only after a successful add or copy.
                    RecordHistory();
                    ((CommodityInfo)BindItem).ObjectID = result;

                    #region 添加已有数据权限
                    UserInfoDAO.GetDataPopedomList(AuthHelper.currentUser);
                    #endregion
                    #region 添加操作日志
                    OperateLogInfo logInfo = new OperateLogInfo();
                    logInfo.UserID = AuthHelper.currentUser.ObjectID;
                    logInfo.TargetType = OperateTargetType.商品;
                    logInfo.TargetID = this.result;
                    logInfo.TargetCode = ((CommodityInfo)BindItem).CommodityCode;
                    logInfo.OperateType = OperateType.增加;
                    SystemDao.SaveOperateLog(logInfo);
                    #endregion

                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // -2 is reported as a duplicate code. In auto-numbering mode, a fresh code is
                    // reserved first so the next commit uses a different one.
                    if (result == -2)
                    {
                        if (GetEncodeType() == "0")
                        {
                            SetOccupyComCode();
                        }
                        MessageService.ShowWarningOK("存在相同的商品编码,请重新输入!");
                    }
                    else
                    {
                        MessageService.ShowWarningOK("添加失败,与数据库的交互不稳定!");
                    }
                    return;
                }
                base.save();
            }

            if (EditState == 1)
            {
                // A successful edit returns a reply longer than two characters, which is parsed as
                // the commodity's new ModifyDate.
                if (resultTemp.Length > 2 && n1 + n2 == grid.Rows.Count)
                {
                    ((CommodityInfo)BindItem).ModifyDate = SysConvert.TryToDateTime(resultTemp);
                    #region 添加操作日志
                    OperateLogInfo logInfo = new OperateLogInfo();
                    logInfo.UserID = AuthHelper.currentUser.ObjectID;
                    logInfo.TargetType = OperateTargetType.商品;
                    logInfo.TargetID = ((CommodityInfo)BindItem).ObjectID;
                    logInfo.TargetCode = ((CommodityInfo)BindItem).CommodityCode;
                    logInfo.OperateType = OperateType.修改;
                    SystemDao.SaveOperateLog(logInfo);
                    #endregion
                    DialogResult = DialogResult.OK;
                    base.save();
                }
                else
                {
                    // On -2, choosing Yes reloads the commodity into BindItem and then reaches the
                    // base save. Choosing No leaves the dialog open.
                    result = SysConvert.TryToInt64(resultTemp);
                    if (result == -2)
                    {
                        if (MessageService.ShowWarning("此商品已被他人修改，是否重新加载?") == DialogResult.Yes)
                        {
                            BindItem = CommodityDAO.GetCommodityByID(((CommodityInfo)BindItem).ObjectID);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        MessageService.ShowWarningOK("编辑失败,与数据库的交互不稳定!");
                        return;
                    }
                    base.save();
                }
            }
        }

        //单据保存成功，记忆输入历史
        private void RecordHistory()
        {
            // Each combo's current text is added to its history list unless an equal string is
            // already there. An empty text is added like any other value.
            if (!(FrmGoods.history[0] as List<string>).Contains(CboBrand.Text))
            {
                ((List<string>)FrmGoods.history[0]).Add(CboBrand.Text);
            }
            if (!(FrmGoods.history[1] as List<string>).Contains(CboCommoditySort.Text))
            {
                ((List<string>)FrmGoods.history[1]).Add(CboCommoditySort.Text);
            }
            if (!(FrmGoods.history[2] as List<string>).Contains(CboScaleName.Text))
            {
                ((List<string>)FrmGoods.history[2]).Add(CboScaleName.Text);
            }
            if (!(FrmGoods.history[3] as List<string>).Contains(CboProductorAddr.Text))
            {
                ((List<string>)FrmGoods.history[3]).Add(CboProductorAddr.Text);
            }
            if (!(FrmGoods.history[4] as List<string>).Contains(CboEnterprise.Text))
            {
                ((List<string>)FrmGoods.history[4]).Add(CboEnterprise.Text);
            }
            
        }

        //获取编码规则模式
        private string GetEncodeType()
        {
            // An InstallValue of "0" falls back to the parameter's DefaultValue. Callers treat a
            // result of "0" as automatic numbering.
            string value;
            SystemOptionType type = SystemOptionType.商品编码方式;
            SystemParmInfo sysparm = SystemParmDAO.GetSystemParmByType(type);
            if (sysparm.InstallValue == "0")
            {
                value = sysparm.DefaultValue;
            }
            else
            {
                value = sysparm.InstallValue;
            }
            return value;
        }

        //获取非置忙编码
        private void SetNoOccupyComCode()
        {
            // Auto mode fills in a generated code without occupying it and locks the box. Manual
            // mode copies the typed text and unlocks the box.
            string value = GetEncodeType();
            if (value == "0")
            {
                ((CommodityInfo)BindItem).CommodityCode = GetSerialNoDao.GetNoOccupySerialNO(EnumReceiptType.商品);
                this.TxtCommodityCode.ReadOnly = true;
            }
            else
            {
                ((CommodityInfo)BindItem).CommodityCode = TxtCommodityCode.Text;
                this.TxtCommodityCode.ReadOnly = false;
            }
        }

        //获取置忙编码
        private void SetOccupyComCode()
        {
            // Same as `SetNoOccupyComCode`, except that auto mode occupies the serial number, so
            // `save` calls this one.
            string value = GetEncodeType();
            if (value == "0")
            {
                ((CommodityInfo)BindItem).CommodityCode = GetSerialNoDao.GetOccupySerialNO(EnumReceiptType.商品);
                this.TxtCommodityCode.ReadOnly = true;
            }
            else
            {
                ((CommodityInfo)BindItem).CommodityCode = TxtCommodityCode.Text;
                this.TxtCommodityCode.ReadOnly = false;
            }
        }

        private void DataBinding()
        {
            // The BindingList wraps `list` itself rather than a copy.
            BindingObjects<ConvertStandardInfo> bindList = new BindingObjects<ConvertStandardInfo>(
                     new BindingList<ConvertStandardInfo>(list), field);
            grid.DataSource = bindList;

            GridFormater.ChangeColumnStyle(grid, field);
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the click to find the grid row under the pointer, if any.
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement elementUnderMouse = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (elementUnderMouse != null)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow r = (Infragistics.Win.UltraWinGrid.UltraGridRow)
                    elementUnderMouse.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
                if (r != null)
                {
                    // Any mouse button makes the row active. Only a right-click opens the menu.
                    grid.ActiveRow = r;   //让当前焦点切换到当前被右击的行
                    if (e.Button == MouseButtons.Right)
                    {
                        // The menu is not shown for the add-row or rows without a bound object.
                        if (r.ListObject != null && r.Index >= 0 && !r.IsAddRow)
                        {
                            // If the clicked row is already selected, a multi-row selection is
                            // kept. Otherwise the selection is reduced to that row.
                            if (!grid.Selected.Rows.Contains(r))
                            {
                                grid.Selected.Rows.Clear();
                                grid.Rows[r.Index].Selected = true;
                            }

                            contextMenuStrip1.Show(grid, p);
                        }
                    }

                }
            }
        }

        private void 删除_Click(object sender, EventArgs e)
        {
            if (MessageService.ShowQuestion("您确认要删除这条数据?") == DialogResult.Yes)
            {
                // For an unsaved commodity, rows are simply removed. Otherwise, ids of stored rows
                // (ObjectID > 0) are queued for `save` to delete, and unsaved rows just disappear.
                if (((CommodityInfo)BindItem).ObjectID == 0)
                {
                    grid.DeleteSelectedRows(false);
                }
                else
                {
                    for (int i = 0; i < grid.Selected.Rows.Count; i++)
                    {
                        if ((grid.Selected.Rows[i].ListObject as ConvertStandardInfo).ObjectID > 0)
                        {
                            delDetails.Add((grid.Selected.Rows[i].ListObject as ConvertStandardInfo).ObjectID);
                        }
                    }
                    grid.DeleteSelectedRows(false);
                }

            }
        }

        private bool HasSameUnit()
        {
            //检验商品单位和换算标准单位是否存在重复
            long unitCount;
            // Pass 0 counts standards whose unit equals the commodity's own unit, and any match
            // fails. Pass k counts standards whose unit equals list[k-1]'s unit, including itself,
            // so a count above 1 fails. For example, units box, box give a count of 2.
            for (int iCount = 0; iCount < list.Count + 1; iCount++)
            {
                unitCount = 0;
                if (iCount == 0)
                {
                    unitCount = list.FindAll(i => (i.MUnit == (((CommodityInfo)BindItem).CommodityUOM))).Count;
                    if (unitCount > 0)
                    {
                        MessageService.ShowWarningOK("不允许存在两个相同的商品单位，请重新输入！");
                        return true;
                    }
                }
                else
                {
                    unitCount = list.FindAll(i => (i.MUnit == (list[iCount - 1].MUnit))).Count;
                    if (unitCount > 1)
                    {
                        MessageService.ShowWarningOK("不允许存在两个相同的商品单位，请重新输入！");
                        return true;
                    }
                }

            }
            return false;
        }
    }
}
