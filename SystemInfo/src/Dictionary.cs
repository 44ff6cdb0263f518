/*
 * A dialog for viewing and editing data-dictionary entries, with master entries in the left list
 * and the selected entry's detail rows in the right grid. At construction GetDictionaryInfo loads
 * masters and details into ListMainTable, attaching each detail to the master whose ObjectID
 * equals the detail's ID. Selecting a master rebinds the grid to its Detail list, and editing is
 * allowed only when that master's IsFlag is set. Grid edits mark details as IsModified, and grid
 * deletions queue ObjectIDs in ListObjectID. The commit button writes the deletions, then the
 * inserts and updates, and closes the dialog; cancel closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Authorization;
using SystemInfo.Properties;
using FlexGUI.Helper;
using DBLibrary;
using System.Data;
using System.Drawing;
using CommonUI.Model;
using FlexGUI.Controls;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using FlexGUI.Common;
using CommonUI;
using SystemInfo.Dao;
using FlexGUI.Service;

namespace SystemInfo
{
    ///<summary>
    ///功能：数据字典信息
    ///</summary>
    [AuthAttribute(FunctionKey = "D37022ED-9579-4bfc-9713-184B798235AC", FunctionSummary = "数据字典", FunctionDesc = "数据字典")] 
    public class Dictionary : BaseDialog
    {

        /// <summary>
        /// Column metadata loaded from Diction.xml, used both to build the grid's binding and to
        /// style its columns.
        /// </summary>
        private List<FlexGUI.Common.FieldMetaInfo> fields = null;

        /// <summary>
        /// Every master entry together with its details, as loaded from the database. It is the
        /// data source of the list box and the set of rows walked by the save pass.
        /// </summary>
        List<CommonUI.Model.DataDictionary> ListMainTable = new List<CommonUI.Model.DataDictionary>();

        /// <summary>
        /// ObjectIDs of detail rows deleted in the grid but not yet removed from the database;
        /// BtnSave_Click sends them as a single comma-separated string.
        /// </summary>
        List<long> ListObjectID = new List<long>();

        /// <summary>
        /// Size of the most recent delete batch; DgvDictionary_AfterRowsDeleted uses it to find
        /// where the IDs queued before that batch end.
        /// </summary>
        int DelNum = 0;

        /// <summary>
        /// ObjectIDs of the rows in the grid delete batch awaiting confirmation.
        /// </summary>
        List<long> PendingDelIDs = new List<long>();

        #region 私有方法：
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(Dictionary));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.LstDictionary = new FlexGUI.Controls.FlexListBox();
            this.DgvDictionary = new FlexGUI.Controls.FlexDataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDel = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDictionary)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.LstDictionary);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DgvDictionary);
            this.splitContainer1.Size = new System.Drawing.Size(521, 236);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.TabIndex = 20;
            // 
            // LstDictionary
            // 
            this.LstDictionary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.LstDictionary.BindEvents = null;
            this.LstDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LstDictionary.FormattingEnabled = true;
            this.LstDictionary.ItemHeight = 12;
            this.LstDictionary.Location = new System.Drawing.Point(0, 0);
            this.LstDictionary.Name = "LstDictionary";
            this.LstDictionary.Size = new System.Drawing.Size(172, 232);
            this.LstDictionary.TabIndex = 0;
            this.LstDictionary.SelectedIndexChanged += new System.EventHandler(this.LstDictionary_SelectedIndexChanged);
            // 
            // DgvDictionary
            // 
            this.DgvDictionary.BindEvents = null;
            this.DgvDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvDictionary.Location = new System.Drawing.Point(0, 0);
            this.DgvDictionary.Name = "DgvDictionary";
            this.DgvDictionary.Size = new System.Drawing.Size(345, 236);
            this.DgvDictionary.TabIndex = 2;
            this.DgvDictionary.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvDictionary_MouseDown);
            this.DgvDictionary.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.DgvDictionary_BeforeRowsDeleted);
            this.DgvDictionary.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.DgvDictionary_AfterRowUpdate);
            this.DgvDictionary.AfterRowsDeleted += new System.EventHandler(this.DgvDictionary_AfterRowsDeleted);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // miDel
            // 
            this.miDel.Name = "miDel";
            this.miDel.Size = new System.Drawing.Size(100, 22);
            this.miDel.Text = "删除";
            this.miDel.Click += new System.EventHandler(this.miDel_Click);
            // 
            // Dictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 327);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.FormImage = global::SystemInfo.Properties.Resources.数据字典1;
            this.FormTitle = "数据字典";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据字典";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvDictionary)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region 私有成员：
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;
        private FlexGUI.Controls.FlexListBox LstDictionary;
        private FlexGUI.Controls.FlexDataGridView DgvDictionary;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miDel;

        /// <summary>
        /// 默认构造函数：
        /// </summary>
        public Dictionary()
        {
            // The grid must exist before it is styled, and ListMainTable must be filled by
            // GetDictionaryInfo before AddListBoxItem binds the list to it.
            this.InitializeComponent();
            this.BtnCommitClick += new EventHandler(BtnSave_Click);
            this.BtnCancelClick += new EventHandler(BtnOut_Click);

            GridFormater.SetGridDefaultStyle(this.DgvDictionary);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("Diction.xml");

            GetDictionaryInfo();
            AddListBoxItem();
            // Needs at least one master row, because SelectedItem is cast and dereferenced right
            // after.
            this.LstDictionary.SetSelected(0, true);
            // A master whose IsFlag was nonzero in the database gets an editable grid; any other
            // master gets a read-only one.
            if ((this.LstDictionary.SelectedItem as DataDictionary).IsFlag)
            {
                GridFormater.SetGridEditable(this.DgvDictionary);
            }
            else
            {
                GridFormater.SetGridReadOnly(this.DgvDictionary);
            }
        }

        /// <summary>
        /// 将加载完成的DataSet数据构造成实体DataDictionary对象，并绑定到UI
        /// </summary>
        /// <returns></returns>
        private void DataBind()
        {
            // A BindingList built from an existing list wraps that list instead of copying it, so
            // changes made through it reach the master's Detail list, which BtnSave_Click walks
            // later.
            BindingObjects<CommonUI.Model.DataDictionaryDetail> arr = new BindingObjects<CommonUI.Model.DataDictionaryDetail>(new BindingList<DataDictionaryDetail>((this.LstDictionary.SelectedItem as DataDictionary).Detail), fields);
            this.DgvDictionary.DataSource = arr;
            // Column styles are applied after the data source is set, once the grid has columns to
            // style.
            GridFormater.ChangeColumnStyle(this.DgvDictionary, fields);
        }

        private void BtnOut_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 事件和回调函数
        /// <summary>
        /// 点击保存
        /// </summary> 
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Commits any edit still pending in the grid to the bound objects before the lists are
            // read.
            this.DgvDictionary.UpdateData();
            bool isReload = false;
            string sno = "";
            // Joins the queued deletions, for example {5, 9} into "5,9," and then trims it to
            // "5,9". With nothing queued, an empty string is still passed to
            // DelDataDictionaryDetail.
            foreach (long o in ListObjectID)
            {
                sno = sno + o.ToString() + ",";
            }
            if (sno.Length > 0)
            {
                sno = sno.Substring(0, sno.Length - 1);
            }

            // Deletions are sent before any inserts or updates.
            DataDictionaryDao.DelDataDictionaryDetail(sno);

            foreach (CommonUI.Model.DataDictionary dicti in ListMainTable)
            {
                foreach (CommonUI.Model.DataDictionaryDetail dictiDetail in dicti.Detail)
                {
                    // ObjectID 0 marks a row added in the grid that has no database identity yet.
                    // It gets the current user as creator and its master's ObjectID as ID, the
                    // link GetDictionaryInfo uses to regroup details on the next load.
                    if (dictiDetail.ObjectID == 0)
                    {
                        dictiDetail.CreateUserID = SystemInfoModule._context.CurrentUserID;
                        dictiDetail.ID = dicti.ObjectID;
                        DataDictionaryDao.AddDataDictionaryDetail(dictiDetail);
                    }
                    else
                    {
                        // Existing rows are written only when IsModified is set, which
                        // DgvDictionary_AfterRowUpdate does.
                        if (dictiDetail.IsModified)
                        {
                            dictiDetail.ModifyUserID = SystemInfoModule._context.CurrentUserID;
                            long lg = DataDictionaryDao.UpdataDataDictionaryDetail(dictiDetail);

                            // A result of -2 is treated as a change by another user. Answering Yes
                            // schedules a reload after the loop. Answering No reads the stored
                            // ModifyDate, puts it on the row and sends the same update again.
                            if (lg == -2)
                            {
                                string strMessage = "数据字典中的";
                                strMessage = strMessage + dicti.DisplayName + "已被他人修改，是否重新加载？";
                                DialogResult dr = MessageService.ShowQuestion(strMessage);
                                if (dr == DialogResult.Yes)
                                {
                                    isReload = true;
                                }
                                else
                                {
                                    //把表的修改时间读出来
                                    DateTime dt = ReadDicModifyDateTime(dictiDetail.ObjectID);
                                    dictiDetail.ModifyDate = dt;
                                    DataDictionaryDao.UpdataDataDictionaryDetail(dictiDetail);
                                }
                            }
                        }
                    }

                }
            }
            // The reload runs only after every row has been processed, and the dialog closes in
            // both cases.
            if (isReload)
            {
                OverLoad();
            }
            this.Close();
        }

        /// <summary>
        /// 获取数据字典所有数据
        /// </summary>
        private void GetDictionaryInfo()
        {
            // Masters are read before details, because each detail is attached by searching
            // ListMainTable.
            DataSet dstMainDictionary = DataDictionaryDao.ReadDataDictionary();
            if (dstMainDictionary.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow dr in dstMainDictionary.Tables[0].Rows)
                {
                    DataDictionary dataDictionary = BuildDataDictionary(dr);
                    ListMainTable.Add(dataDictionary);
                }
            }
            DataSet dstSubDictionary = DataDictionaryDao.ReadDataDictionaryDetail();
            if (dstSubDictionary.Tables[0].Rows.Count != 0)
            {
                foreach (DataRow dr in dstSubDictionary.Tables[0].Rows)
                {
                    DataDictionaryDetail dictiDetail = BuildFollowDataDictionary(dr);
                    // Each detail goes to the master whose ObjectID equals its ID, and a detail
                    // with no matching master is dropped. Because this method appends to
                    // ListMainTable, OverLoad replaces the list before calling it again.
                    DataDictionary dictiMain = ListMainTable.Find(delegate(CommonUI.Model.DataDictionary i)
                    {
                        return i.ObjectID == dictiDetail.ID;
                    });
                    if (dictiMain != null)
                    {
                        dictiMain.Detail.Add(dictiDetail);
                    }
                }
            }

        }

        /// <summary>
        /// 构造 DataDictionaryDetail 子表
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static DataDictionaryDetail BuildFollowDataDictionary(DataRow row)
        {
            DataDictionaryDetail dataDictionary = new DataDictionaryDetail();

            // Zero IDs are left unset, keeping the model's default. Strings are copied whenever
            // TryToString returns non-null, and both dates are copied unconditionally.
            if (SysConvert.TryToInt64(row["ObjectID"]) != 0)
            {
                dataDictionary.ObjectID = SysConvert.TryToInt64(row["ObjectID"]);
            }
            if (SysConvert.TryToInt64(row["ID"]) != 0)
            {
                dataDictionary.ID = SysConvert.TryToInt64(row["ID"]);
            }
            if (SysConvert.TryToString(row["DisplayName"]) != null)
            {
                dataDictionary.DisplayName = SysConvert.TryToString(row["DisplayName"]);
            }
            if (SysConvert.TryToString(row["Description"]) != null)
            {
                dataDictionary.Description = SysConvert.TryToString(row["Description"]);
            }
            if (SysConvert.TryToInt64(row["CreateUserID"]) != 0)
            {
                dataDictionary.CreateUserID = SysConvert.TryToInt64(row["CreateUserID"].ToString());
            }
            dataDictionary.CreateDate = SysConvert.TryToDateTime(row["CreateDate"]);
            if (SysConvert.TryToInt64(row["ModifyUserID"]) != 0)
            {
                dataDictionary.ModifyUserID = SysConvert.TryToInt64(row["ModifyUserID"]);
            }
            dataDictionary.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"]);

            return dataDictionary;
        }

        /// <summary>
        /// 构造 DataDictionary 主表
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static CommonUI.Model.DataDictionary BuildDataDictionary(DataRow row)
        {
            CommonUI.Model.DataDictionary dataDictionary = new CommonUI.Model.DataDictionary();

            // Each column is copied only when its text is non-empty, so a database null (which
            // renders as "") keeps the default. Non-numeric text in the ID or flag columns would
            // make long.Parse or int.Parse throw a FormatException.
            if (row["ObjectID"].ToString() != "")
            {
                dataDictionary.ObjectID = long.Parse(row["ObjectID"].ToString());
            }
            if (row["DisplayName"].ToString() != "")
            {
                dataDictionary.DisplayName = row["DisplayName"].ToString();
            }
            if (row["IsFlag"].ToString() != "")
            {
                // Any nonzero value, such as 1 or 2, makes the entry editable; 0 makes it
                // read-only.
                int tmp = int.Parse(row["IsFlag"].ToString());
                if (tmp != 0)
                {
                    dataDictionary.IsFlag = true;
                }
                else
                {
                    dataDictionary.IsFlag = false;
                }
            }
            if (row["KeyWord"].ToString() != "")
            {
                dataDictionary.KeyWord = row["KeyWord"].ToString();
            }
            if (row["CreateUserID"].ToString() != "")
            {
                dataDictionary.CreateUserID = long.Parse(row["CreateUserID"].ToString());
            }
            if (row["CreateDate"].ToString() != "")
            {
                dataDictionary.CreateDate = SysConvert.TryToDateTime(row["CreateDate"]);
            }
            if (row["ModifyUserID"].ToString() != "")
            {
                dataDictionary.ModifyUserID = long.Parse(row["ModifyUserID"].ToString());
            }
            if (row["ModifyDate"].ToString() != "")
            {
                dataDictionary.ModifyDate = SysConvert.TryToDateTime(row["ModifyDate"]);
            }
            return dataDictionary;
        }

        /// <summary>
        /// 给左侧的ListBox增加项目
        /// </summary> 
        private void AddListBoxItem()
        {
            // The list items are the DataDictionary objects themselves, shown by DisplayName,
            // which is why the handlers cast SelectedItem to DataDictionary.
            this.LstDictionary.DataSource = ListMainTable;
            this.LstDictionary.DisplayMember = "DisplayName";
            this.LstDictionary.Refresh();
        }

        /// <summary>
        /// 选中改变时
        /// </summary>
        private void LstDictionary_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before rebinding, removes queued deletion IDs from the end of ListObjectID while the
            // last one is still found in the newly selected master's Detail list. For example,
            // with {3, 7} queued and detail 7 present, 7 is removed and then 3 is checked; the
            // loop stops at the first ID that is not found.
            if (ListObjectID.Count > 0)//解决点击不同数据库要删除数据库中所有数据的BUG
            {
                DataDictionaryDetail ddd = (this.LstDictionary.SelectedItem as DataDictionary).Detail.Find(delegate(DataDictionaryDetail i)
                {
                    return i.ObjectID == (ListObjectID[ListObjectID.Count - 1]);
                });
                while (ddd != null)
                {
                    ListObjectID.RemoveAt(ListObjectID.Count - 1);
                    if (ListObjectID.Count > 0)
                    {
                        ddd = (this.LstDictionary.SelectedItem as DataDictionary).Detail.Find(delegate(DataDictionaryDetail i)
                        {
                            return i.ObjectID == (ListObjectID[ListObjectID.Count - 1]);
                        });
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Rebinds the grid to the newly selected master's details and then sets its edit mode.
            DataBind();
            if ((this.LstDictionary.SelectedItem as DataDictionary).IsFlag)
            {
                GridFormater.SetGridEditable(this.DgvDictionary);
            }
            else
            {
                GridFormater.SetGridReadOnly(this.DgvDictionary);
            }
        }

        private void DgvDictionary_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow row = e.Row;

            // Matches on DisplayName, not ObjectID, so every detail of the selected master that
            // shares the updated row's name is marked as modified.
            string str = SysConvert.TryToString(row.GetCellValue("DisplayName"));
            foreach (CommonUI.Model.DataDictionaryDetail dicti in (this.LstDictionary.SelectedItem as DataDictionary).Detail)
            {
                if (dicti.DisplayName == str)
                {
                    dicti.IsModified = true;
                }
            }
        }

        private void DgvDictionary_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Appends the batch collected in BeforeRowsDeleted to the queue and records its size.
            // The entry just before the batch sits at index Count - DelNum - 1. For example, with
            // {4} queued and batch {8}, the queue becomes {4, 8} with DelNum 1, so 4 is checked;
            // if detail 4 is still present it is removed and the loop stops.
            DelNum = PendingDelIDs.Count;
            ListObjectID.AddRange(PendingDelIDs);
            PendingDelIDs.Clear();
            if (ListObjectID.Count > DelNum)
            {
                DataDictionaryDetail ddd = (this.LstDictionary.SelectedItem as DataDictionary).Detail.Find(delegate(DataDictionaryDetail i)
                {
                    return i.ObjectID == (ListObjectID[ListObjectID.Count - DelNum - 1]);
                });
                while (ddd != null)
                {
                    ListObjectID.RemoveAt(ListObjectID.Count - DelNum - 1);
                    if (ListObjectID.Count > DelNum)
                    {
                        ddd = (this.LstDictionary.SelectedItem as DataDictionary).Detail.Find(delegate(DataDictionaryDetail i)
                        {
                            return i.ObjectID == (ListObjectID[ListObjectID.Count - DelNum - 1]);
                        });
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        private void DgvDictionary_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            UltraGridRow[] rows = e.Rows;
            // Collects the IDs of the rows in this batch; they are queued only once the delete
            // has actually happened.
            PendingDelIDs = new List<long>();
            foreach (UltraGridRow row in rows)
            {
                // Only rows bound to a DataDictionaryDetail add an ID; any other row in the batch
                // is skipped.
                CommonUI.Model.DataDictionaryDetail dicti = row.ListObject as CommonUI.Model.DataDictionaryDetail;
                if (dicti != null)
                {
                    PendingDelIDs.Add(dicti.ObjectID);
                }
            }
        }

        private void DgvDictionary_MouseDown(object sender, MouseEventArgs e)
        {
            // Read-only dictionaries get no row activation and no context menu, so rows can be
            // deleted only from editable ones.
            if (!(this.LstDictionary.SelectedItem as DataDictionary).IsFlag)
            {
                return;
            }
            Point point = new Point(e.X, e.Y);

            // Hit-tests the click point. A click on empty space or on an element with no row
            // context gives no row, and the method returns.
            Infragistics.Win.UIElement element = DgvDictionary.DisplayLayout.UIElement.ElementFromPoint(point);

            if (element == null)
                return;

            UltraGridRow row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));

            if (row == null)
                return;

            //激活活动行
            DgvDictionary.ActiveRow = row;
            if (e.Button == MouseButtons.Right)
            {
                // The add-row template and rows with no bound object are excluded from the delete
                // menu.
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    // Right-clicking a row outside the current selection replaces the selection
                    // with just that row, so Delete acts on what was clicked. Right-clicking
                    // inside a multi-row selection keeps that selection.
                    if (!this.DgvDictionary.Selected.Rows.Contains(row))
                    {
                        this.DgvDictionary.Selected.Rows.Clear();
                        this.DgvDictionary.Rows[row.Index].Selected = true;
                    }

                    contextMenuStrip1.Show(DgvDictionary, point);
                }
            }
        }

        private void miDel_Click(object sender, EventArgs e)
        {
            // Deleting through the grid means the BeforeRowsDeleted and AfterRowsDeleted handlers
            // run and queue the removed IDs for the save.
            DgvDictionary.DeleteSelectedRows();
        }

        #endregion

        /// <summary>
        /// Returns the ModifyDate currently stored for a detail; BtnSave_Click uses it to resend an
        /// update that reported a conflict.
        /// </summary>
        private DateTime ReadDicModifyDateTime(long ObjectID)
        {
           return DataDictionaryDao.ReadDicModifyDateTime(ObjectID);
        }

        /// <summary>
        /// 重新读取数据库中的数据
        /// </summary>
        private void OverLoad()
        {
            // Clears all pending state, including queued deletions and the batch size.
            // ListMainTable is replaced with a new list because GetDictionaryInfo appends and
            // would otherwise duplicate every entry. The list box is then bound to the new list.
            DelNum = 0;
            ListObjectID = new List<long>();
            ListMainTable = new List<CommonUI.Model.DataDictionary>();
            GetDictionaryInfo();
            AddListBoxItem();
            this.LstDictionary.SetSelected(0, true);
            if ((this.LstDictionary.SelectedItem as DataDictionary).IsFlag)
            {
                GridFormater.SetGridEditable(this.DgvDictionary);
            }
            else
            {
                GridFormater.SetGridReadOnly(this.DgvDictionary);
            }
            // Binds the grid to the refreshed details of the first master.
            DataBind();
        }
    }
}
