#pragma warning disable 1591

namespace SystemInfo.Forms
{
	partial class DataLimitFrm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.components = new System.ComponentModel.Container();
			this.flexToolbarsManager1 = new FlexGUI.Controls.FlexToolbarsManager();
			this.flexListViewEx1 = new FlexGUI.Controls.FlexListViewEx();
			this.gridWareHouse = new FlexGUI.Controls.FlexDataGridView();
			this.gridContactU1 = new FlexGUI.Controls.FlexDataGridView();
			this.gridContactU2 = new FlexGUI.Controls.FlexDataGridView();
			this.gridCommodity = new FlexGUI.Controls.FlexDataGridView();
			this.customTab1 = new FlexGUI.Controls.CustomTab();
			this.tabStorage = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tabContactU1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tabContactU2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tabCommodity = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridWareHouse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridContactU1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridContactU2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCommodity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customTab1)).BeginInit();
			this.customTab1.SuspendLayout();
			this.tabStorage.SuspendLayout();
			this.tabContactU1.SuspendLayout();
			this.tabContactU2.SuspendLayout();
			this.tabCommodity.SuspendLayout();
			this.SuspendLayout();
			// 
			// flexToolbarsManager1
			// 
			this.flexToolbarsManager1.ContainingControl = this;
			this.flexToolbarsManager1.DesignerFlags = 1;
			this.flexToolbarsManager1.Enabled = true;
			this.flexToolbarsManager1.LockToolbars = true;
			this.flexToolbarsManager1.TextCommaSubstitute = "、";
			// 
			// flexListViewEx1
			// 
			this.flexListViewEx1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.flexListViewEx1.Dock = System.Windows.Forms.DockStyle.Left;
			this.flexListViewEx1.Location = new System.Drawing.Point(0, 27);
			this.flexListViewEx1.Name = "flexListViewEx1";
			this.flexListViewEx1.Size = new System.Drawing.Size(156, 338);
			this.flexListViewEx1.ViewSettingsTiles.ItemSettings.ImageSpacing = 10;
			this.flexListViewEx1.ViewSettingsTiles.ItemSettings.ShowImage = Infragistics.Win.DefaultableBoolean.True;
			this.flexListViewEx1.ViewSettingsTiles.ItemSettings.TextAlignment = Infragistics.Win.UltraWinListView.TextAlignment.TopLeft;
			this.flexListViewEx1.ViewSettingsTiles.ItemSettings.TextPosition = Infragistics.Win.UltraWinListView.ItemTextPosition.Right;
			this.flexListViewEx1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.srcGridRight_ItemSelectionChanged);
			// 
			// gridWareHouse
			// 
			this.flexToolbarsManager1.SetContextMenuUltra(this.gridWareHouse, "contextMenuEditCell");
			this.gridWareHouse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridWareHouse.Location = new System.Drawing.Point(0, 0);
			this.gridWareHouse.Name = "gridWareHouse";
			this.gridWareHouse.Size = new System.Drawing.Size(647, 314);
			// 
			// gridContactU1
			// 
			this.flexToolbarsManager1.SetContextMenuUltra(this.gridContactU1, "contextMenuEditCell");
			this.gridContactU1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridContactU1.Location = new System.Drawing.Point(0, 0);
			this.gridContactU1.Name = "gridContactU1";
			this.gridContactU1.Size = new System.Drawing.Size(647, 314);
			// 
			// gridContactU2
			// 
			this.flexToolbarsManager1.SetContextMenuUltra(this.gridContactU2, "contextMenuEditCell");
			this.gridContactU2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridContactU2.Location = new System.Drawing.Point(0, 0);
			this.gridContactU2.Name = "gridContactU2";
			this.gridContactU2.Size = new System.Drawing.Size(647, 314);
			// 
			// gridCommodity
			// 
			this.flexToolbarsManager1.SetContextMenuUltra(this.gridCommodity, "contextMenuEditCell");
			this.gridCommodity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCommodity.Location = new System.Drawing.Point(0, 0);
			this.gridCommodity.Name = "gridCommodity";
			this.gridCommodity.Size = new System.Drawing.Size(647, 314);
			// 
			// customTab1
			// 
			this.customTab1.Controls.Add(this.tabStorage);
			this.customTab1.Controls.Add(this.tabContactU1);
			this.customTab1.Controls.Add(this.tabContactU2);
			this.customTab1.Controls.Add(this.tabCommodity);
			this.customTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customTab1.Location = new System.Drawing.Point(156, 27);
			this.customTab1.Name = "customTab1";
			this.customTab1.Size = new System.Drawing.Size(648, 338);
			appearance10.FontData.SizeInPoints = 9F;
			this.customTab1.TabButtonAppearance = appearance10;
			this.customTab1.TabPageCustomFrame = false;
			this.customTab1.TabPageHeaderVisible = Infragistics.Win.DefaultableBoolean.False;
			this.customTab1.TabPageController = null;
			ultraTab1.Key = "tabStorageCode";
			ultraTab1.TabPage = this.tabStorage;
			ultraTab1.Text = "仓  库";
			ultraTab2.Key = "tabContactU1Code";
			ultraTab2.TabPage = this.tabContactU1;
			ultraTab2.Text = "供应商";
			ultraTab3.Key = "tabContactU2Code";
			ultraTab3.TabPage = this.tabContactU2;
			ultraTab3.Text = "客  户";
			ultraTab4.Key = "tabCommodity";
			ultraTab4.TabPage = this.tabCommodity;
			ultraTab4.Text = "商  品";
			this.customTab1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
			this.customTab1.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.customTab1_ActiveTabChanged);
			// 
			// tabStorage
			// 
			this.tabStorage.Controls.Add(this.gridWareHouse);
			this.tabStorage.Location = new System.Drawing.Point(1, 18);
			this.tabStorage.Name = "tabStorage";
			this.tabStorage.Size = new System.Drawing.Size(647, 314);
			// 
			// tabContactU1
			// 
			this.tabContactU1.Controls.Add(this.gridContactU1);
			this.tabContactU1.Location = new System.Drawing.Point(1, 18);
			this.tabContactU1.Name = "tabContactU1";
			this.tabContactU1.Size = new System.Drawing.Size(647, 314);
			// 
			// tabContactU2
			// 
			this.tabContactU2.Controls.Add(this.gridContactU2);
			this.tabContactU2.Location = new System.Drawing.Point(1, 18);
			this.tabContactU2.Name = "tabContactU2";
			this.tabContactU2.Size = new System.Drawing.Size(647, 314);
			// 
			// tabCommodity
			// 
			this.tabCommodity.Controls.Add(this.gridCommodity);
			this.tabCommodity.Location = new System.Drawing.Point(1, 18);
			this.tabCommodity.Name = "tabCommodity";
			this.tabCommodity.Size = new System.Drawing.Size(647, 314);
			// 
			// DataLimitFrm
			// 
			appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Appearance = appearance11;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 365);
			this.Controls.Add(this.customTab1);
			this.Controls.Add(this.flexListViewEx1);
			this.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.Name = "DataLimitFrm";
			this.ShowSaveAs = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "数据权限";
			this.Title = "数据权限";
			((System.ComponentModel.ISupportInitialize)(this.flexToolbarsManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexListViewEx1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridWareHouse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridContactU1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridContactU2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCommodity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customTab1)).EndInit();
			this.customTab1.ResumeLayout(false);
			this.tabStorage.ResumeLayout(false);
			this.tabContactU1.ResumeLayout(false);
			this.tabContactU2.ResumeLayout(false);
			this.tabCommodity.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private FlexGUI.Controls.FlexToolbarsManager flexToolbarsManager1;
		private FlexGUI.Controls.FlexListViewEx flexListViewEx1;
		private FlexGUI.Controls.FlexDataGridView gridWareHouse;
		private FlexGUI.Controls.FlexDataGridView gridContactU1;
		private FlexGUI.Controls.FlexDataGridView gridContactU2;
		private FlexGUI.Controls.FlexDataGridView gridCommodity;
		private FlexGUI.Controls.CustomTab customTab1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabStorage;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabContactU1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabContactU2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabCommodity;
	}
}

#pragma warning restore 1591
