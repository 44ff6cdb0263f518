/*
 * A channel picker form. The left tree holds channel categories and the right grid holds the
 * channels of the selected category. InitialChannelTree loads every category into `strlist` and
 * rebuilds the tree from it, and AddNotes walks the same list recursively to attach children.
 * Selecting a node reloads `list` for that category and rebinds the grid through DataBinding. When
 * hosted as a select dialog, SelectItem and SelectItemS return the bound objects of the selected
 * rows, and a double-click raises the DoubleClickGridRow delegate that the host supplies.
 */
using System;
using System.Windows.Forms;
using CommonUI.BaseForm;
using CommonUI.Model;
using FlexGUI.Common;
using FlexGUI.Service;
using FlexGUI.Controls;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using CommonUI.DAO;
using System.Collections.Generic;
using CommonUI.Authorization;
using FlexGUI.Interface;
using FlexGUI.Helper;

namespace BaseInfo.Forms
{
    [Auth(FunctionKey = "49432088-48E3-4d19-A850-057C47CB9FD7", FunctionSummary = "商品品项查看", FunctionDesc = "商品品项查看")]
    public partial class FrmChannel : FlexGUI.Controls.SimpleBindingForm, FlexGUI.Interface.ISelectServiceDialog
    {
        #region 构造函数   
        public FrmChannel()
        {
            InitializeComponent();
            this.flexTreeView1.ExpandAll();
            GridFormater.SetGridDefaultStyle(dgvChannelInfos);//设置表格默认样式
            // DataBinding passes `fields` to the binding source and to the column styling, so the
            // field list is loaded before any step that binds.
            fields = FieldMetaService.LoadFieldsInfo("ChannelInfo.xml"); //默认字段
            GridFormater.SetFilterUI(dgvChannelInfos);
            InitialChannelTree();
            List<ChannelInfo> strlista = ChannelInfoDao.GetChannelInfo();
        }
        #endregion
        #region IGridOperationControl 成员

        //保存流水
        List<ChannelInfo> strlist=new List<ChannelInfo>();
        //存放列表
        List<ChannelInfo> list = new List<ChannelInfo>();
        
        //列表字段
        List<FieldMetaInfo> fields = null;
        
        /// <summary>
        /// Rebinds the grid to the current contents of `list` and then reapplies column style,
        /// filter operators and column widths, because a new data source resets the layout.
        /// AfterSelect replaces `list`, so it has to call this again.
        /// </summary>
        private void DataBinding()
        {
            dgvChannelInfos.DataSource = new BindingObjects<ChannelInfo>(new System.ComponentModel.BindingList<ChannelInfo>(list), fields);
            GridFormater.ChangeColumnStyle(dgvChannelInfos, fields);
            // Column filters default to "starts with": typing "ab" keeps rows whose value begins
            // with "ab".
            GridFormater.SetColDefaultOperation(dgvChannelInfos, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWith);
            GridFormater.AutoSizeAllCol(dgvChannelInfos);
            dgvChannelInfos.Refresh();
           
        }

        private void DoQuery()
        {
            DataBinding();
        }

        /// <summary>
        /// 刷新品项分类列表
        /// </summary>
        public virtual void GetComByNode()
        {
            // Rebuilding the tree restores the previous active node by key. This marks it selected
            // again and rebinds the grid to whatever `list` already holds. No new category query
            // is made here.
            InitialChannelTree();
           
            UltraTreeNode _PublicNode = this.flexTreeView1.ActiveNode;
            if (_PublicNode != null)
                _PublicNode.Selected = true;
            DataBinding();
        }

       //树加载时的样式
        private void InitialChannelTree()
        {
            
            // This is a flat list of every category. Roots have PObjectID -1, and the other
            // entries point at their parent's ObjectID.
            strlist = ChannelInfoDao.GetChannelTypeInfo();//获取所有的节点
            // The active node is remembered before Nodes.Clear removes it, so that its Key can be
            // looked up again in the rebuilt tree.
            UltraTreeNode previousActiveNode = null;
            if (this.flexTreeView1.ActiveNode != null)
            {
                previousActiveNode = this.flexTreeView1.ActiveNode;
            }
            this.flexTreeView1.Nodes.Clear();
            foreach (ChannelInfo info in strlist)
            {
                if (info.PObjectID == -1)//先选出整理中的一级节点（顶节点）
                {
                    // Root nodes get their ObjectID as Key, like child nodes, so the AfterSelect
                    // handler loads the selected category.
                    UltraTreeNode node = this.flexTreeView1.Nodes.Add(info.ObjectName);
                    node.Tag = info;
                    // The key is the category ObjectID as text. AfterSelect parses it back to a
                    // number, and the restore step below finds the node by it.
                    node.Key = info.ObjectID.ToString();
                    AddNotes(node);
                    this.flexTreeView1.ExpandAll();
                }
            }
            if (previousActiveNode != null)
            {
                // The node whose ObjectID key matches the one active before the rebuild is
                // selected and activated.
                this.flexTreeView1.GetNodeByKey(previousActiveNode.Key).Selected = true;
                this.flexTreeView1.ActiveNode = this.flexTreeView1.GetNodeByKey(previousActiveNode.Key);
            }
            else
            {
                // With no earlier active node, the first visible node becomes active.
                this.flexTreeView1.ActiveNode = this.flexTreeView1.TopNode;
            }


        }

        //查找当前节点的子节点
        private void AddNotes(UltraTreeNode parentNode)
        {
            // Builds the tree depth-first. Each call scans all of `strlist` for entries whose
            // PObjectID equals this node's ObjectID, adds them, and recurses into each one. For
            // example, root 5 gets every entry with PObjectID 5, and each of those then collects
            // its own children.
            ChannelInfo parentProp = (ChannelInfo)parentNode.Tag;
            foreach (ChannelInfo info in strlist)
            {
                if (info.PObjectID == parentProp.ObjectID)
                {
                    UltraTreeNode newNode = parentNode.Nodes.Add(info.ObjectName);
                    newNode.Override.NodeAppearance.Image = Properties.Resources.tag_blue;
                    newNode.Tag = info;
                    newNode.Key = info.ObjectID.ToString();
                    AddNotes(newNode);
                }
            }
        }
        /// <summary>
        /// Hit-tests the mouse position to find the row under the cursor and makes it the active
        /// row, so any button press on a row moves the active row. A press on empty grid area does
        /// nothing.
        /// </summary>
        private void dgvGoods_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement uie = dgvChannelInfos.DisplayLayout.UIElement.ElementFromPoint(point);
            if (uie == null) return;
            UltraGridRow row = (UltraGridRow)uie.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            dgvChannelInfos.ActiveRow = row;
        }


        #endregion
        #region   查询功能

        /// <summary>
        /// Binds whatever `list` holds and switches the grid to whole-row, multi-row selection. If
        /// there are rows, the first one is preselected so that SelectItem has a value.
        /// </summary>
        public void SetForSelectDialog()
        {
            DoQuery();
            dgvChannelInfos.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;//双击行即选择
            dgvChannelInfos.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            if (dgvChannelInfos.Rows.Count > 0)
                dgvChannelInfos.Rows[0].Selected = true;
        }

        #endregion

        #region ISelectServiceDialog 双击选择功能
        /// <summary>
        /// The hosting dialog sets this delegate. It is invoked with the grid as sender and null
        /// event args.
        /// </summary>
        EventHandler doubleClickGridRow;

        public EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }

        public object SelectItem
        {
            // Returns the bound object of the first selected row, or null when no row is selected.
            get { return dgvChannelInfos.Selected.Rows.Count > 0 ? dgvChannelInfos.Selected.Rows[0].ListObject : null; }
        }

        //双击选择行
        private void dgvGoods_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Only real data rows raise the delegate. The add-row and rows without a bound object
            // are ignored.
            if (e.Cell.Row.ListObject != null && e.Cell.Row.Index >= 0 && !e.Cell.Row.IsAddRow)
            {
                if (DoubleClickGridRow != null)
                    DoubleClickGridRow(dgvChannelInfos, null);                            
            }

        }
        //双击选择行
        private void dgvGoods_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            Infragistics.Win.UIElement uie = dgvChannelInfos.DisplayLayout.UIElement.ElementFromPoint(point);
            if (uie == null) return;
            UltraGridRow row = (UltraGridRow)uie.GetContext(typeof(UltraGridRow));
            if (row == null) return;
            dgvChannelInfos.ActiveRow = row;
            // Double-clicks on a cell are handled by dgvGoods_DoubleClickCell.
            if (uie.GetContext(typeof(UltraGridCell)) != null)
                return;
            // Only a left double-click on a row area outside any cell, such as the row selector,
            // raises the selection here.
            if (e.Button == MouseButtons.Left)
            {
                if (row.ListObject != null && row.Index >= 0 && !row.IsAddRow)
                {
                    if (DoubleClickGridRow != null)
                        DoubleClickGridRow(dgvChannelInfos, null);
                }
            }

        }
        //右击鼠标选中节点
        private void flexTreeView1_MouseClick(object sender, MouseEventArgs e)
        {
            //得到当前的节点。   
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            // PublicNode follows every click and becomes null when the click lands on empty tree
            // space.
            UltraTreeNode _node = this.flexTreeView1.GetNodeFromPoint(point);
            PublicNode = _node;
            // A right-click selects and activates the node under the cursor and records its text.
            if (e.Button == MouseButtons.Right && _node != null)
            {
                _node.Selected = true;
                this.flexTreeView1.ActiveNode = _node;
                NodePreText = _node.Text;
            }
        }
        //公共参数
        UltraTreeNode PublicNode = null;
        //参数首名
        string NodePreText;
        //节点点击事件
        private void flexTreeView1_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTreeNode _node=null;
            // The selection is read from SelectedNodes rather than from the event args. When the
            // selection empties, the grid is left as it was.
            if (this.flexTreeView1.SelectedNodes.Count != 0)
            {
                _node = this.flexTreeView1.SelectedNodes[0];
            }
            else
            {
                return;
            } 
            PublicNode = _node;
            _node.Selected = true;
            this.flexTreeView1.ActiveNode = _node;
            string nodeKey= _node.Key.Trim();
            // The node key holds the category ObjectID, so it converts back to the number used for
            // the query.
            Int64 key=SysConvert.TryToInt64(nodeKey);
            // `list` is replaced with the channels of the chosen category, and the grid is then
            // rebound to it.
            list = ChannelInfoDao.GetChannelInfoBySort(key);
            DataBinding();
        }
        #endregion

        #region ISelectDialog 成员

        /// <summary>
        /// Returns the bound objects of all selected rows in selection order. When nothing is
        /// selected it returns null rather than an empty list.
        /// </summary>
        public System.Collections.Generic.List<object> SelectItemS
        {
            get
            {
                //具体值的获取
                List<object> items = new List<object>();
                //选中行
                if (dgvChannelInfos.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in dgvChannelInfos.Selected.Rows)
                    {
                        items.Add(row.ListObject);
                    }
                    return items;
                }
                else
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// 获取焦点且选中第一行
        /// </summary>
        public void getFocus()
        {
            // Moves focus to the grid and makes the first row both active and selected, if there
            // is one.
            dgvChannelInfos.Select();
            if (dgvChannelInfos.Rows.Count > 0)
            {
                UltraGridRow row = dgvChannelInfos.Rows[0];
                dgvChannelInfos.ActiveRow = row;
                row.Selected = true;
            }

        }

        /// <summary>
        /// FDataGridView_KeyDown事件，在此只处理上下键按下时的情况。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"> <see cref="M:System.Windows.Forms.Control.KeyEventArgs">
        /// KeyEventArgs</see> </param>
        private void dgvGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // On Up or Down, the first selected row becomes the active row. Other keys, and the
            // case where no row is selected, are left alone.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (dgvChannelInfos.Selected.Rows.Count == 0)
                    return;
                dgvChannelInfos.Selected.Rows[0].Activate();
            }
        }

        public static List<object> history = new List<object>();
    }
}
