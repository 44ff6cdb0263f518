/*
 * Keeps the warehouse list: a grid of every warehouse the current user may see beside an edit
 * panel. DataBinding reloads the list into the grid and passes one warehouse to ShowWareHouse,
 * which puts a copy of it into BindItem and the controls. SaveWareHouse and DeleteWareHouse read
 * BindItem and the check boxes, call the WareHouse DAO, log the change and call DataBinding again,
 * so the grid and the panel always show fresh data after a change. The field list must be loaded
 * before the first DataBinding, because each rebind reuses it for the grid columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUI.Authorization;
using CommonUI.Common;
using CommonUI.DAO;
using CommonUI.Helper;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Controls;
using FlexGUI.Helper;
using FlexGUI.Interface;
using FlexGUI.Service;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using BaseInfo.DAO;

namespace BaseInfo.Forms
{
    /// <summary>
    /// 仓库信息: the warehouses in a list; the one picked is edited in the fields beside it and
    /// stored with 保存 (增加 starts a new one), 删除 deletes the one in the fields.
    /// </summary>
    public class FrmStorageMsg : SimpleBindingForm
    {
        private IContainer components = null;
        private FlexToolbarsManager flexToolbarsManager1;
        private UltraToolbarsDockArea _FrmStorageMsg_Toolbars_Dock_Area_Top;
        private SplitContainer splitContainer1;
        private FlexDataGridView dgvStorage;
        private FlexLabel LblCName;
        private FlexLabel LblCode;
        private FlexLabel LblBusinessMan;
        private FlexLabel LblDescription;
        private FlexTextBox TxtCName;
        private FlexTextBox TxtCode;
        private ReferenceQueryTextBox RqtBusinessMan;
        private FlexTextBox TxtDescription;
        private FlexCheckBox ChkBatchFlag;
        private FlexCheckBox ChkQualityFlag;
        private FlexCheckBox ChkCarFlag;

        /// <summary>
        /// The warehouses last loaded by DataBinding; the name check in SaveWareHouse and the
        /// lookup in DeleteWareHouse read this list, not the grid.
        /// </summary>
        private List<WareHouseInfo> list = new List<WareHouseInfo>();
        /// <summary>
        /// Column metadata read once in the constructor and passed to the grid binding and column
        /// styling on every rebind.
        /// </summary>
        private List<FieldMetaInfo> fields = null;
        /// <summary>
        /// Created on the first click of the salesman button and reused after that.
        /// </summary>
        private ISelectService UserService = null;

        public FrmStorageMsg()
        {
            InitializeComponent();
            GridFormater.SetGridDefaultStyle(dgvStorage);
            fields = FieldMetaService.LoadFieldsInfo("WareHouseInfo.xml");
            GridFormater.SetFilterUI(dgvStorage);
            dgvStorage.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            dgvStorage.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            DataBinding(0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            UltraToolbar ultraToolbar1 = new UltraToolbar("工具");
            ButtonTool buttonTool1 = new ButtonTool("增  加");
            ButtonTool buttonTool2 = new ButtonTool("保  存");
            ButtonTool buttonTool3 = new ButtonTool("删  除");
            ButtonTool buttonTool4 = new ButtonTool("导出Excel");
            ButtonTool buttonTool5 = new ButtonTool("增  加");
            ButtonTool buttonTool6 = new ButtonTool("保  存");
            ButtonTool buttonTool7 = new ButtonTool("删  除");
            ButtonTool buttonTool8 = new ButtonTool("导出Excel");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmStorageMsg));
            this.components = new Container();
            this.flexToolbarsManager1 = new FlexToolbarsManager();
            this._FrmStorageMsg_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.splitContainer1 = new SplitContainer();
            this.dgvStorage = new FlexDataGridView();
            this.LblCName = new FlexLabel();
            this.LblCode = new FlexLabel();
            this.LblBusinessMan = new FlexLabel();
            this.LblDescription = new FlexLabel();
            this.TxtCName = new FlexTextBox();
            this.TxtCode = new FlexTextBox();
            this.RqtBusinessMan = new ReferenceQueryTextBox();
            this.TxtDescription = new FlexTextBox();
            this.ChkBatchFlag = new FlexCheckBox();
            this.ChkQualityFlag = new FlexCheckBox();
            this.ChkCarFlag = new FlexCheckBox();
            ((ISupportInitialize)this.flexToolbarsManager1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.dgvStorage).BeginInit();
            this.SuspendLayout();
            // 
            // flexToolbarsManager1
            // 
            this.flexToolbarsManager1.BindEvents = null;
            this.flexToolbarsManager1.DockWithinContainer = this;
            this.flexToolbarsManager1.DockWithinContainerBaseType = typeof(SimpleBindingForm);
            this.flexToolbarsManager1.LockToolbars = true;
            this.flexToolbarsManager1.ShowQuickCustomizeButton = false;
            this.flexToolbarsManager1.Style = ToolbarStyle.Office2010;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1, buttonTool2, buttonTool3, buttonTool4 });
            ultraToolbar1.Text = "工具";
            this.flexToolbarsManager1.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            this.flexToolbarsManager1.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            buttonTool5.SharedPropsInternal.Caption = "增  加";
            buttonTool6.SharedPropsInternal.Caption = "保  存";
            buttonTool7.SharedPropsInternal.Caption = "删  除";
            appearance1.Image = Properties.Resources.导出Excel;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool8.SharedPropsInternal.Caption = "导出Excel";
            buttonTool8.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            this.flexToolbarsManager1.Tools.AddRange(new ToolBase[] { buttonTool5, buttonTool6, buttonTool7, buttonTool8 });
            this.flexToolbarsManager1.ToolClick += new ToolClickEventHandler(this.flexToolbarsManager1_ToolClick);
            // 
            // _FrmStorageMsg_Toolbars_Dock_Area_Top
            // 
            this._FrmStorageMsg_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(223, 233, 245);
            this._FrmStorageMsg_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FrmStorageMsg_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._FrmStorageMsg_Toolbars_Dock_Area_Top.Name = "_FrmStorageMsg_Toolbars_Dock_Area_Top";
            this._FrmStorageMsg_Toolbars_Dock_Area_Top.Size = new Size(810, 29);
            this._FrmStorageMsg_Toolbars_Dock_Area_Top.ToolbarsManager = this.flexToolbarsManager1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 29);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.dgvStorage);
            this.splitContainer1.Panel2.Controls.Add(this.LblCName);
            this.splitContainer1.Panel2.Controls.Add(this.TxtCName);
            this.splitContainer1.Panel2.Controls.Add(this.LblCode);
            this.splitContainer1.Panel2.Controls.Add(this.TxtCode);
            this.splitContainer1.Panel2.Controls.Add(this.LblBusinessMan);
            this.splitContainer1.Panel2.Controls.Add(this.RqtBusinessMan);
            this.splitContainer1.Panel2.Controls.Add(this.ChkBatchFlag);
            this.splitContainer1.Panel2.Controls.Add(this.ChkQualityFlag);
            this.splitContainer1.Panel2.Controls.Add(this.ChkCarFlag);
            this.splitContainer1.Panel2.Controls.Add(this.LblDescription);
            this.splitContainer1.Panel2.Controls.Add(this.TxtDescription);
            this.splitContainer1.Size = new Size(810, 373);
            this.splitContainer1.SplitterDistance = 530;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvStorage
            // 
            this.dgvStorage.BindEvents = null;
            this.dgvStorage.DefaultFields = null;
            this.dgvStorage.Dock = DockStyle.Fill;
            this.dgvStorage.Name = "dgvStorage";
            this.dgvStorage.TabIndex = 0;
            this.dgvStorage.MouseClick += new MouseEventHandler(this.dgvStorage_MouseClick);
            this.dgvStorage.KeyUp += new KeyEventHandler(this.dgvStorage_KeyUp);
            // 
            // fields of the picked warehouse
            // 
            this.LblCName.Location = new Point(12, 18);
            this.LblCName.Size = new Size(60, 21);
            this.LblCName.Text = "仓库名称";
            this.TxtCName.Location = new Point(80, 15);
            this.TxtCName.Name = "TxtCName";
            this.TxtCName.Size = new Size(180, 21);
            this.TxtCName.TabIndex = 1;
            this.LblCode.Location = new Point(12, 48);
            this.LblCode.Size = new Size(60, 21);
            this.LblCode.Text = "仓库编码";
            this.TxtCode.Location = new Point(80, 45);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.Size = new Size(180, 21);
            this.TxtCode.TabIndex = 2;
            this.LblBusinessMan.Location = new Point(12, 78);
            this.LblBusinessMan.Size = new Size(60, 21);
            this.LblBusinessMan.Text = "业务员";
            this.RqtBusinessMan.BindEvents = null;
            this.RqtBusinessMan.Location = new Point(80, 75);
            this.RqtBusinessMan.Name = "RqtBusinessMan";
            this.RqtBusinessMan.ReadOnly = true;
            this.RqtBusinessMan.Size = new Size(180, 21);
            this.RqtBusinessMan.TabIndex = 3;
            this.RqtBusinessMan.Value = null;
            this.RqtBusinessMan.ButtonClick += new EventHandler(this.RqtBusinessMan_ButtonClick);
            this.RqtBusinessMan.TextBoxKeyDown += new KeyEventHandler(this.RqtBusinessMan_TextBoxKeyDown);
            this.ChkBatchFlag.Location = new Point(80, 105);
            this.ChkBatchFlag.Size = new Size(180, 21);
            this.ChkBatchFlag.TabIndex = 4;
            this.ChkBatchFlag.Text = "批次管理";
            this.ChkQualityFlag.Location = new Point(80, 130);
            this.ChkQualityFlag.Size = new Size(180, 21);
            this.ChkQualityFlag.TabIndex = 5;
            this.ChkQualityFlag.Text = "保质期管理";
            this.ChkCarFlag.Location = new Point(80, 155);
            this.ChkCarFlag.Size = new Size(180, 21);
            this.ChkCarFlag.TabIndex = 6;
            this.ChkCarFlag.Text = "车销仓库";
            this.LblDescription.Location = new Point(12, 188);
            this.LblDescription.Size = new Size(60, 21);
            this.LblDescription.Text = "备注";
            this.TxtDescription.Location = new Point(80, 185);
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Size = new Size(180, 80);
            this.TxtDescription.TabIndex = 7;
            // 
            // FrmStorageMsg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(810, 402);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._FrmStorageMsg_Toolbars_Dock_Area_Top);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmStorageMsg";
            this.Text = "仓库信息";
            ((ISupportInitialize)this.flexToolbarsManager1).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.dgvStorage).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lists the warehouses anew and edits the one with the given ObjectID, or a new one.
        /// </summary>
        private void DataBinding(long objectID)
        {
            list = WareHouseDAO.GetAllWareHouse(AuthHelper.currentUser);
            // Wraps the loaded list with the field metadata, so each rebind replaces the grid's
            // whole data source.
            dgvStorage.DataSource = new BindingObjects<WareHouseInfo>(new BindingList<WareHouseInfo>(list), fields);
            GridFormater.ChangeColumnStyle(dgvStorage, fields);
            GridFormater.SetColDefaultOperation(dgvStorage, FilterOperatorDefaultValue.Contains);
            GridFormater.AutoSizeAllCol(dgvStorage);
            // An ID that is not in the list, such as 0 or a deleted warehouse, gives a blank new
            // warehouse, so the panel is ready for input.
            WareHouseInfo ware = list.Find(i => i.ObjectID == objectID) ?? new WareHouseInfo();
            dgvStorage.Selected.Rows.Clear();
            foreach (UltraGridRow row in dgvStorage.Rows)
            {
                // The row is matched by reference, so a blank new warehouse leaves no row active.
                if (row.ListObject == ware)
                    dgvStorage.ActiveRow = row;
            }
            ShowWareHouse(ware);
        }

        /// <summary>
        /// Edits a copy of the warehouse, so the list keeps its values until they are saved.
        /// </summary>
        private void ShowWareHouse(WareHouseInfo ware)
        {
            // The panel edits a clone, so typing never changes the listed item until a save and
            // rebind replace it.
            BindItem = ware.Clone(false);
            // A salesman ID of 0 means none, so Value is set to null and the box shows empty.
            RqtBusinessMan.Value = ware.BusinessManID == 0 ? null : ware.BusinessManID.ToString();
            RqtBusinessMan.Text = ware.BusinessMan;
            ChkBatchFlag.Checked = ware.BatchFlag == 1;
            ChkQualityFlag.Checked = ware.QualityFlag == 1;
            ChkCarFlag.Checked = ware.CarFlag == 1;
        }

        private void dgvStorage_MouseClick(object sender, MouseEventArgs e)
        {
            if (dgvStorage.ActiveRow != null && dgvStorage.ActiveRow.ListObject is WareHouseInfo)
                ShowWareHouse((WareHouseInfo)dgvStorage.ActiveRow.ListObject);
        }

        private void dgvStorage_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys that move the active row refresh the panel the same way a click does; the
            // event args are never read, so passing null is harmless.
            dgvStorage_MouseClick(sender, null);
        }

        private void flexToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Tool keys are the captions with their double space, so a case must match them
                // exactly.
                case "增  加":
                    DataBinding(0);
                    TxtCName.Focus();
                    break;
                case "保  存":
                    SaveWareHouse();
                    break;
                case "删  除":
                    DeleteWareHouse();
                    break;
                case "导出Excel":
                    dgvStorage.ExportToExcel();
                    break;
            }
        }

        private void SaveWareHouse()
        {
            if (!ValidateData())
                return;
            // BindItem holds the clone from ShowWareHouse, with the typed text fields already
            // bound into it.
            WareHouseInfo ware = (WareHouseInfo)BindItem;
            if ((ware.CName ?? "").Trim() == "")
            {
                MessageService.ShowWarningOK("仓库名称不能为空！");
                TxtCName.Focus();
                return;
            }
            // The duplicate-name check runs only for a new warehouse or a renamed one, so saving
            // an unchanged name does not match the warehouse itself.
            WareHouseInfo old = list.Find(i => i.ObjectID == ware.ObjectID);
            if ((old == null || old.CName != ware.CName) && WareHouse.HasSameWare(ware.CName))
            {
                MessageService.ShowWarningOK("已存在相同名称的仓库，请重新输入！");
                return;
            }
            // The salesman comes from the reference box, not from binding; when the ID is 0 the
            // stored name is set empty too.
            ware.BusinessManID = SysConvert.TryToInt64(RqtBusinessMan.Value);
            ware.BusinessMan = ware.BusinessManID == 0 ? "" : RqtBusinessMan.Text;
            // The warehouse's own ID is passed, so a salesman already on this warehouse does not
            // count as used elsewhere.
            if (ware.BusinessManID != 0 && WareHouse.IsBusinessManUsed(ware.BusinessManID, ware.ObjectID))
            {
                MessageService.ShowWarningOK("该业务员已负责其他仓库，请重新选择！");
                return;
            }
            ware.BatchFlag = ChkBatchFlag.Checked ? 1 : 0;
            ware.QualityFlag = ChkQualityFlag.Checked ? 1 : 0;
            ware.CarFlag = ChkCarFlag.Checked ? 1 : 0;
            OperateLogInfo logInfo = new OperateLogInfo();
            if (ware.ObjectID == 0)
            {
                // A result of 0 or less means the add failed; a positive result is the new
                // ObjectID, which the log and the rebind below need.
                long result = WareHouse.AddWareHouse(ware);
                if (result <= 0)
                {
                    MessageService.ShowWarningOK("增加仓库失败！");
                    return;
                }
                ware.ObjectID = result;
                logInfo.OperateType = OperateType.增加;
            }
            else
            {
                string result = WareHouse.EditWareHouse(ware);
                // The edit result "-2" is a save clash. On Yes, the cache time is reset and the
                // list reloads, showing the current data and dropping the user's edits.
                if (result == "-2")
                {
                    if (MessageService.ShowWarning("此仓库已被他人修改，是否重新加载?") == DialogResult.Yes)
                    {
                        CacheHelper.ResetCacheTime(OperateTargetType.仓库);
                        DataBinding(ware.ObjectID);
                    }
                    return;
                }
                // Any result of two characters or fewer, such as "-1" or "0", is treated as
                // failure; only a longer result counts as success.
                if (result.Length <= 2)
                {
                    MessageService.ShowWarningOK("编辑仓库失败！");
                    return;
                }
                logInfo.OperateType = OperateType.修改;
            }
            base.save();
            logInfo.UserID = AuthHelper.currentUser.ObjectID;
            logInfo.TargetType = OperateTargetType.仓库;
            logInfo.TargetID = ware.ObjectID;
            logInfo.TargetCode = ware.Code;
            SystemDao.SaveOperateLog(logInfo);
            // Rebinding with the saved ID keeps that warehouse picked and loads its stored values
            // back into the panel.
            DataBinding(ware.ObjectID);
        }

        private void DeleteWareHouse()
        {
            // BindItem is a clone, so the original is found in the list by ObjectID; when no
            // listed warehouse matches, nothing is deleted.
            WareHouseInfo ware = list.Find(i => i.ObjectID == ((WareHouseInfo)BindItem).ObjectID);
            if (ware == null)
            {
                MessageService.ShowInformation("请选择仓库！");
                return;
            }
            if (MessageService.ShowWarning("删除选中仓库后不可恢复，您确定要删除？") != DialogResult.Yes)
                return;
            // When HasVerifed returns false, deletion stops and the user is warned that the
            // warehouse is used in a bill.
            if (!WareHouse.HasVerifed(ware.ObjectID))
            {
                MessageService.ShowWarningOK("该仓库已在单据中使用，无法删除！");
                return;
            }
            if (WareHouse.DelWareHouse(ware.ObjectID.ToString()) < 0)
            {
                MessageService.ShowWarningOK("删除失败！");
                return;
            }
            SystemDao.SaveOperateLog(new OperateLogInfo
            {
                UserID = AuthHelper.currentUser.ObjectID,
                TargetType = OperateTargetType.仓库,
                TargetID = ware.ObjectID,
                TargetCode = ware.Code,
                OperateType = OperateType.删除
            });
            // After a delete the panel is reset to a blank new warehouse.
            DataBinding(0);
            MessageService.ShowWarningOK("删除成功！");
        }

        private void RqtBusinessMan_ButtonClick(object sender, EventArgs e)
        {
            if (UserService == null)
                UserService = AddinFactory.TryCreateAddin<ISelectService>("UserSelectService");
            // When no select service can be created, or nothing is picked, the current salesman
            // stays as it is.
            UserInfo user = UserService == null ? null : UserService.SelectSingleItem() as UserInfo;
            if (user != null)
            {
                RqtBusinessMan.Value = user.ObjectID.ToString();
                RqtBusinessMan.Text = user.Name;
            }
        }

        private void RqtBusinessMan_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears the salesman at once.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // The box is read-only, so these keys are the only way to clear a picked salesman;
                // the null Value makes SaveWareHouse store no salesman.
                RqtBusinessMan.Text = "";
                RqtBusinessMan.Value = null;
            }
        }
    }
}
