/*
 * Lets a caller look up users by keyword and pick one from a single-select grid. Query fetches the
 * matches, rebinds the grid against the column metadata from UserInfo.xml and preselects the first
 * row. UserCount reports how many matches the last query found, which a caller can check before
 * showing the form. SelectItem reads the first selected row, and a left double-click on a data row
 * raises the DoubleClickGridRow callback.
 */
namespace BaseInfo.SelectService.SelectDialog
{
    public class BlurryQueryUsers : System.Windows.Forms.Form, FlexGUI.Interface.ISelectServiceDialog
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlurryQueryUsers));
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // grid
            this.grid.BindEvents = null;
            this.grid.DefaultFields = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(344, 266);
            this.grid.TabIndex = 5;
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            // BlurryQueryUsers
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 266);
            this.Controls.Add(this.grid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BlurryQueryUsers";
            this.Text = "选择用户";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected FlexGUI.Controls.FlexDataGridView grid;
        /// <summary>
        /// grid exists only after InitializeComponent, and fields must be loaded before DataBinding
        /// reads it. Because list starts empty, this first binding shows no rows until Query runs.
        /// </summary>
        public BlurryQueryUsers()
        {
            InitializeComponent();
            FlexGUI.Helper.GridFormater.SetGridDefaultStyle(grid);
            fields = FlexGUI.Service.FieldMetaService.LoadFieldsInfo("UserInfo.xml");
            FlexGUI.Helper.GridFormater.SetFilterUI(grid);
            // With single row selection and a click selecting the whole row, Selected holds at
            // most one row, and that row is what SelectItem returns.
            grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            DataBinding();
        }
        private System.Collections.Generic.List<FlexGUI.Common.FieldMetaInfo> fields = null;
        /// <summary>
        /// Holds the matches from the last Query. It is protected, so a derived form can fill it
        /// and then call DataBinding.
        /// </summary>
        protected System.Collections.Generic.List<CommonUI.Model.UserInfo> list = new System.Collections.Generic.List<CommonUI.Model.UserInfo>();
        /// <summary>
        /// Replaces the list with the keyword matches and preselects the first row, so SelectItem
        /// has a value at once when anything matched. If the lookup returns null, the list is
        /// treated as empty and no rows stay bound.
        /// </summary>
        public void Query(string keyword)
        {
            list = CommonUI.Model.UserInfo.GetUsersByKeyWord(keyword) ?? new System.Collections.Generic.List<CommonUI.Model.UserInfo>();
            DataBinding();
            if (grid.Rows.Count > 0)
                grid.Rows[0].Selected = true;
        }

        /// <summary>
        /// Counts the list, not the grid rows. Before any Query it returns 0, because list starts
        /// as an empty list.
        /// </summary>
        public int UserCount()
        {
            return list.Count;
        }
        /// <summary>
        /// 数据源绑定.
        /// </summary>
        protected void DataBinding()
        {
            // Query never leaves list null, so this guard only applies when a derived form sets
            // list to null; in that case the previous binding stays.
            if (list == null)
                return;
            grid.DataSource = new FlexGUI.Controls.BindingObjects<CommonUI.Model.UserInfo>(new System.ComponentModel.BindingList<CommonUI.Model.UserInfo>(list), fields);
            FlexGUI.Helper.GridFormater.ChangeColumnStyle(grid, fields);
            FlexGUI.Helper.GridFormater.SetColDefaultOperation(grid, Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains);
            // InitializeComponent has already subscribed this handler, and each call here removes
            // one subscription before adding one. That keeps exactly one handler no matter how
            // many times Query rebinds the grid.
            this.grid.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
            this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
        }

        private System.EventHandler doubleClickGridRow;
        /// <summary>
        /// Hit-tests the mouse point to find the row under the cursor and activates it. Only a
        /// left-button double-click on a bound row that is not the add-row raises
        /// DoubleClickGridRow, with the grid as sender and null args.
        /// </summary>
        void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);

            Infragistics.Win.UIElement aUIElement = grid.DisplayLayout.UIElement.ElementFromPoint(p);
            if (aUIElement == null)
                return;

            Infragistics.Win.UltraWinGrid.UltraGridRow aRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)aUIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
            if (aRow == null)
                return;

            grid.ActiveRow = aRow;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                object aBindingObj = aRow.ListObject;
                if (aBindingObj != null)
                {
                    if (aRow.Index >= 0 && !aRow.IsAddRow)
                    {
                        if (DoubleClickGridRow != null)
                        {
                            DoubleClickGridRow(this.grid, null);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Because this is a delegate property, assigning it replaces any previous handler rather
        /// than adding another.
        /// </summary>
        public System.EventHandler DoubleClickGridRow
        {
            get { return doubleClickGridRow; }
            set { doubleClickGridRow = value; }
        }
        /// <summary>
        /// Returns the first selected row's bound UserInfo object, or null when nothing is
        /// selected, for example after a query with no matches.
        /// </summary>
        public object SelectItem
        {
            get
            {
                if (grid.Selected.Rows.Count > 0)
                    return grid.Selected.Rows[0].ListObject;
                return null;
            }
        }

        public System.Collections.Generic.List<object> SelectItemS
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Focuses the grid and both activates and selects row 0. When there are no rows, it only
        /// moves focus.
        /// </summary>
        public void getFocus()
        {
            grid.Select();
            if (grid.Rows.Count > 0)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow aRow = grid.Rows[0];
                grid.ActiveRow = aRow;
                aRow.Selected = true;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. On Up or Down, it activates the first selected row, and it
        /// returns early when nothing is selected.
        /// </summary>
        private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                if (grid.Selected.Rows.Count == 0)
                    return;

                grid.Selected.Rows[0].Activate();
            }
        }

    }
}
