namespace BaseInfo.Forms.SubForms
{
    partial class GoodsModify
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodsModify));
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.CboVolumeUnit = new FlexGUI.Controls.FlexComboBox();
            this.CboShelfLifeUnit = new FlexGUI.Controls.FlexComboBox();
            this.flexLabel20 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel19 = new FlexGUI.Controls.FlexLabel();
            this.TxtWeight = new FlexGUI.Controls.FlexTextBox();
            this.TxtVolume = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.CboScaleName = new FlexGUI.Controls.FlexComboBox();
            this.TxtBarCode = new FlexGUI.Controls.FlexTextBox();
            this.TxtCommodityNickName = new FlexGUI.Controls.FlexTextBox();
            this.TxtCommodityName = new FlexGUI.Controls.FlexTextBox();
            this.TxtShelfLife = new FlexGUI.Controls.FlexTextBox();
            this.TxtMinSafetyStock = new FlexGUI.Controls.FlexTextBox();
            this.CboCommodityUOM = new FlexGUI.Controls.FlexComboBox();
            this.TxtMaxSafetyStock = new FlexGUI.Controls.FlexTextBox();
            this.TxtDescription = new FlexGUI.Controls.FlexTextBox();
            this.TxtPurchaseLeadTime = new FlexGUI.Controls.FlexTextBox();
            this.TxtCommodityCode = new FlexGUI.Controls.FlexTextBox();
            this.CboCommoditySort = new FlexGUI.Controls.FlexComboBox();
            this.CboWeightUnit = new FlexGUI.Controls.FlexComboBox();
            this.CboEnterprise = new FlexGUI.Controls.FlexComboBox();
            this.CboProductorAddr = new FlexGUI.Controls.FlexComboBox();
            this.CboBrand = new FlexGUI.Controls.FlexComboBox();
            this.flexLabel10 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel11 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel12 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel13 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel14 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel15 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel16 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel18 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel8 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel17 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel23 = new FlexGUI.Controls.FlexLabel();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid = new FlexGUI.Controls.FlexDataGridView();
            this.flexLabel22 = new FlexGUI.Controls.FlexLabel();
            this.TxtConversion = new FlexGUI.Controls.FlexTextBox();
            this.TxtSubsetCommodity = new FlexGUI.Controls.FlexTextBox();
            this.flexLabel21 = new FlexGUI.Controls.FlexLabel();
            this.flexTabControl1 = new FlexGUI.Controls.FlexTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除 = new System.Windows.Forms.ToolStripMenuItem();
            ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CboVolumeUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboShelfLifeUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboScaleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBarCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCommodityNickName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCommodityName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtShelfLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMinSafetyStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCommodityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMaxSafetyStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurchaseLeadTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCommodityCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCommoditySort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboWeightUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboEnterprise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboProductorAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboBrand)).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSubsetCommodity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl1)).BeginInit();
            this.flexTabControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(this.CboVolumeUnit);
            ultraTabPageControl1.Controls.Add(this.CboShelfLifeUnit);
            ultraTabPageControl1.Controls.Add(this.flexLabel20);
            ultraTabPageControl1.Controls.Add(this.flexLabel19);
            ultraTabPageControl1.Controls.Add(this.TxtWeight);
            ultraTabPageControl1.Controls.Add(this.TxtVolume);
            ultraTabPageControl1.Controls.Add(this.flexLabel4);
            ultraTabPageControl1.Controls.Add(this.flexLabel3);
            ultraTabPageControl1.Controls.Add(this.CboScaleName);
            ultraTabPageControl1.Controls.Add(this.TxtBarCode);
            ultraTabPageControl1.Controls.Add(this.TxtCommodityNickName);
            ultraTabPageControl1.Controls.Add(this.TxtCommodityName);
            ultraTabPageControl1.Controls.Add(this.TxtShelfLife);
            ultraTabPageControl1.Controls.Add(this.TxtMinSafetyStock);
            ultraTabPageControl1.Controls.Add(this.CboCommodityUOM);
            ultraTabPageControl1.Controls.Add(this.TxtMaxSafetyStock);
            ultraTabPageControl1.Controls.Add(this.TxtDescription);
            ultraTabPageControl1.Controls.Add(this.TxtPurchaseLeadTime);
            ultraTabPageControl1.Controls.Add(this.TxtCommodityCode);
            ultraTabPageControl1.Controls.Add(this.CboCommoditySort);
            ultraTabPageControl1.Controls.Add(this.CboWeightUnit);
            ultraTabPageControl1.Controls.Add(this.CboEnterprise);
            ultraTabPageControl1.Controls.Add(this.CboProductorAddr);
            ultraTabPageControl1.Controls.Add(this.CboBrand);
            ultraTabPageControl1.Controls.Add(this.flexLabel10);
            ultraTabPageControl1.Controls.Add(this.flexLabel11);
            ultraTabPageControl1.Controls.Add(this.flexLabel12);
            ultraTabPageControl1.Controls.Add(this.flexLabel13);
            ultraTabPageControl1.Controls.Add(this.flexLabel14);
            ultraTabPageControl1.Controls.Add(this.flexLabel15);
            ultraTabPageControl1.Controls.Add(this.flexLabel16);
            ultraTabPageControl1.Controls.Add(this.flexLabel18);
            ultraTabPageControl1.Controls.Add(this.flexLabel9);
            ultraTabPageControl1.Controls.Add(this.flexLabel8);
            ultraTabPageControl1.Controls.Add(this.flexLabel7);
            ultraTabPageControl1.Controls.Add(this.flexLabel6);
            ultraTabPageControl1.Controls.Add(this.flexLabel5);
            ultraTabPageControl1.Controls.Add(this.flexLabel2);
            ultraTabPageControl1.Controls.Add(this.flexLabel1);
            ultraTabPageControl1.Controls.Add(this.flexLabel17);
            ultraTabPageControl1.Controls.Add(this.flexLabel23);
            ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(633, 259);
            // 
            // CboVolumeUnit
            // 
            this.CboVolumeUnit.BindEvents = null;
            this.CboVolumeUnit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboVolumeUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboVolumeUnit.Location = new System.Drawing.Point(495, 102);
            this.CboVolumeUnit.Name = "CboVolumeUnit";
            this.CboVolumeUnit.Size = new System.Drawing.Size(115, 21);
            this.CboVolumeUnit.TabIndex = 111;
            this.CboVolumeUnit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboShelfLifeUnit
            // 
            this.CboShelfLifeUnit.BindEvents = null;
            this.CboShelfLifeUnit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboShelfLifeUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboShelfLifeUnit.Location = new System.Drawing.Point(495, 234);
            this.CboShelfLifeUnit.Name = "CboShelfLifeUnit";
            this.CboShelfLifeUnit.Size = new System.Drawing.Size(115, 21);
            this.CboShelfLifeUnit.TabIndex = 118;
            this.CboShelfLifeUnit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel20
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel20.Appearance = appearance1;
            this.flexLabel20.AutoSize = true;
            this.flexLabel20.BindEvents = null;
            this.flexLabel20.Location = new System.Drawing.Point(407, 239);
            this.flexLabel20.Name = "flexLabel20";
            this.flexLabel20.Size = new System.Drawing.Size(79, 16);
            this.flexLabel20.TabIndex = 139;
            this.flexLabel20.Text = "保质期单位：";
            // 
            // flexLabel19
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel19.Appearance = appearance2;
            this.flexLabel19.AutoSize = true;
            this.flexLabel19.BindEvents = null;
            this.flexLabel19.Location = new System.Drawing.Point(407, 142);
            this.flexLabel19.Name = "flexLabel19";
            this.flexLabel19.Size = new System.Drawing.Size(66, 16);
            this.flexLabel19.TabIndex = 138;
            this.flexLabel19.Text = "商品重量：";
            // 
            // TxtWeight
            // 
            this.TxtWeight.BindEvents = null;
            this.TxtWeight.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtWeight.Location = new System.Drawing.Point(495, 137);
            this.TxtWeight.MaxLength = 14;
            this.TxtWeight.Name = "TxtWeight";
            this.TxtWeight.Required = false;
            this.TxtWeight.Size = new System.Drawing.Size(115, 21);
            this.TxtWeight.TabIndex = 114;
            this.TxtWeight.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtVolume
            // 
            this.TxtVolume.BindEvents = null;
            this.TxtVolume.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtVolume.Location = new System.Drawing.Point(495, 71);
            this.TxtVolume.MaxLength = 14;
            this.TxtVolume.Name = "TxtVolume";
            this.TxtVolume.Required = false;
            this.TxtVolume.Size = new System.Drawing.Size(115, 21);
            this.TxtVolume.TabIndex = 108;
            this.TxtVolume.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel4
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance3;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(407, 108);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(91, 16);
            this.flexLabel4.TabIndex = 136;
            this.flexLabel4.Text = "商品体积单位：";
            // 
            // flexLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance4;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(407, 76);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 137;
            this.flexLabel3.Text = "商品体积：";
            // 
            // CboScaleName
            // 
            this.CboScaleName.BindEvents = null;
            this.CboScaleName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboScaleName.Location = new System.Drawing.Point(94, 71);
            this.CboScaleName.Name = "CboScaleName";
            this.CboScaleName.Size = new System.Drawing.Size(94, 21);
            this.CboScaleName.TabIndex = 106;
            this.CboScaleName.TabStop = false;
            this.CboScaleName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtBarCode
            // 
            this.TxtBarCode.BindEvents = null;
            this.TxtBarCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtBarCode.Location = new System.Drawing.Point(284, 39);
            this.TxtBarCode.Name = "TxtBarCode";
            this.TxtBarCode.Required = false;
            this.TxtBarCode.Size = new System.Drawing.Size(94, 21);
            this.TxtBarCode.TabIndex = 104;
            this.TxtBarCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtCommodityNickName
            // 
            this.TxtCommodityNickName.BindEvents = null;
            this.TxtCommodityNickName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtCommodityNickName.Location = new System.Drawing.Point(495, 39);
            this.TxtCommodityNickName.Name = "TxtCommodityNickName";
            this.TxtCommodityNickName.Required = false;
            this.TxtCommodityNickName.Size = new System.Drawing.Size(115, 21);
            this.TxtCommodityNickName.TabIndex = 105;
            this.TxtCommodityNickName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtCommodityName
            // 
            this.TxtCommodityName.BindEvents = null;
            this.TxtCommodityName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtCommodityName.Location = new System.Drawing.Point(495, 4);
            this.TxtCommodityName.Name = "TxtCommodityName";
            this.TxtCommodityName.Required = false;
            this.TxtCommodityName.Size = new System.Drawing.Size(115, 21);
            this.TxtCommodityName.TabIndex = 102;
            this.TxtCommodityName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtShelfLife
            // 
            this.TxtShelfLife.BindEvents = null;
            this.TxtShelfLife.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtShelfLife.Location = new System.Drawing.Point(495, 202);
            this.TxtShelfLife.MaxLength = 14;
            this.TxtShelfLife.Name = "TxtShelfLife";
            this.TxtShelfLife.Required = false;
            this.TxtShelfLife.Size = new System.Drawing.Size(115, 21);
            this.TxtShelfLife.TabIndex = 117;
            this.TxtShelfLife.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtMinSafetyStock
            // 
            this.TxtMinSafetyStock.BindEvents = null;
            this.TxtMinSafetyStock.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtMinSafetyStock.Location = new System.Drawing.Point(117, 137);
            this.TxtMinSafetyStock.MaxLength = 14;
            this.TxtMinSafetyStock.Name = "TxtMinSafetyStock";
            this.TxtMinSafetyStock.Required = false;
            this.TxtMinSafetyStock.Size = new System.Drawing.Size(71, 21);
            this.TxtMinSafetyStock.TabIndex = 112;
            this.TxtMinSafetyStock.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboCommodityUOM
            // 
            this.CboCommodityUOM.BindEvents = null;
            this.CboCommodityUOM.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboCommodityUOM.Location = new System.Drawing.Point(284, 71);
            this.CboCommodityUOM.Name = "CboCommodityUOM";
            this.CboCommodityUOM.Size = new System.Drawing.Size(94, 21);
            this.CboCommodityUOM.TabIndex = 107;
            this.CboCommodityUOM.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtMaxSafetyStock
            // 
            this.TxtMaxSafetyStock.BindEvents = null;
            this.TxtMaxSafetyStock.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtMaxSafetyStock.Location = new System.Drawing.Point(305, 137);
            this.TxtMaxSafetyStock.MaxLength = 14;
            this.TxtMaxSafetyStock.Name = "TxtMaxSafetyStock";
            this.TxtMaxSafetyStock.Required = false;
            this.TxtMaxSafetyStock.Size = new System.Drawing.Size(73, 21);
            this.TxtMaxSafetyStock.TabIndex = 113;
            this.TxtMaxSafetyStock.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtDescription
            // 
            this.TxtDescription.BindEvents = null;
            this.TxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtDescription.Location = new System.Drawing.Point(94, 202);
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Required = false;
            this.TxtDescription.Size = new System.Drawing.Size(282, 53);
            this.TxtDescription.TabIndex = 119;
            this.TxtDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtPurchaseLeadTime
            // 
            this.TxtPurchaseLeadTime.BindEvents = null;
            this.TxtPurchaseLeadTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtPurchaseLeadTime.Location = new System.Drawing.Point(117, 103);
            this.TxtPurchaseLeadTime.MaxLength = 14;
            this.TxtPurchaseLeadTime.Name = "TxtPurchaseLeadTime";
            this.TxtPurchaseLeadTime.Required = false;
            this.TxtPurchaseLeadTime.Size = new System.Drawing.Size(71, 21);
            this.TxtPurchaseLeadTime.TabIndex = 109;
            this.TxtPurchaseLeadTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtCommodityCode
            // 
            this.TxtCommodityCode.BindEvents = null;
            this.TxtCommodityCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtCommodityCode.Location = new System.Drawing.Point(94, 39);
            this.TxtCommodityCode.MaxLength = 20;
            this.TxtCommodityCode.Name = "TxtCommodityCode";
            this.TxtCommodityCode.Required = false;
            this.TxtCommodityCode.Size = new System.Drawing.Size(94, 21);
            this.TxtCommodityCode.TabIndex = 103;
            this.TxtCommodityCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboCommoditySort
            // 
            this.CboCommoditySort.BindEvents = null;
            this.CboCommoditySort.DisplayMember = "Text";
            this.CboCommoditySort.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboCommoditySort.Location = new System.Drawing.Point(284, 4);
            this.CboCommoditySort.MaxLength = 50;
            this.CboCommoditySort.Name = "CboCommoditySort";
            this.CboCommoditySort.Size = new System.Drawing.Size(94, 21);
            this.CboCommoditySort.TabIndex = 101;
            this.CboCommoditySort.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboWeightUnit
            // 
            this.CboWeightUnit.BindEvents = null;
            this.CboWeightUnit.DisplayMember = "Text";
            this.CboWeightUnit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboWeightUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboWeightUnit.Location = new System.Drawing.Point(495, 169);
            this.CboWeightUnit.Name = "CboWeightUnit";
            this.CboWeightUnit.Size = new System.Drawing.Size(115, 21);
            this.CboWeightUnit.TabIndex = 116;
            this.CboWeightUnit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboEnterprise
            // 
            this.CboEnterprise.BindEvents = null;
            this.CboEnterprise.DisplayMember = "Text";
            this.CboEnterprise.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboEnterprise.Location = new System.Drawing.Point(94, 169);
            this.CboEnterprise.Name = "CboEnterprise";
            this.CboEnterprise.Size = new System.Drawing.Size(282, 21);
            this.CboEnterprise.TabIndex = 115;
            this.CboEnterprise.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboProductorAddr
            // 
            this.CboProductorAddr.BindEvents = null;
            this.CboProductorAddr.DisplayMember = "Text";
            this.CboProductorAddr.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboProductorAddr.Location = new System.Drawing.Point(284, 103);
            this.CboProductorAddr.Name = "CboProductorAddr";
            this.CboProductorAddr.Size = new System.Drawing.Size(94, 21);
            this.CboProductorAddr.TabIndex = 110;
            this.CboProductorAddr.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // CboBrand
            // 
            this.CboBrand.BindEvents = null;
            this.CboBrand.DisplayMember = "Text";
            this.CboBrand.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.CboBrand.Location = new System.Drawing.Point(94, 4);
            this.CboBrand.MaxLength = 50;
            this.CboBrand.Name = "CboBrand";
            this.CboBrand.Size = new System.Drawing.Size(94, 21);
            this.CboBrand.TabIndex = 100;
            this.CboBrand.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel10
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel10.Appearance = appearance5;
            this.flexLabel10.AutoSize = true;
            this.flexLabel10.BindEvents = null;
            this.flexLabel10.Location = new System.Drawing.Point(22, 142);
            this.flexLabel10.Name = "flexLabel10";
            this.flexLabel10.Size = new System.Drawing.Size(91, 16);
            this.flexLabel10.TabIndex = 135;
            this.flexLabel10.Text = "安全库存下限：";
            // 
            // flexLabel11
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel11.Appearance = appearance6;
            this.flexLabel11.AutoSize = true;
            this.flexLabel11.BindEvents = null;
            this.flexLabel11.Location = new System.Drawing.Point(22, 108);
            this.flexLabel11.Name = "flexLabel11";
            this.flexLabel11.Size = new System.Drawing.Size(103, 16);
            this.flexLabel11.TabIndex = 134;
            this.flexLabel11.Text = "采购提前期(天)：";
            // 
            // flexLabel12
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel12.Appearance = appearance7;
            this.flexLabel12.AutoSize = true;
            this.flexLabel12.BindEvents = null;
            this.flexLabel12.Location = new System.Drawing.Point(22, 174);
            this.flexLabel12.Name = "flexLabel12";
            this.flexLabel12.Size = new System.Drawing.Size(66, 16);
            this.flexLabel12.TabIndex = 133;
            this.flexLabel12.Text = "生产厂商：";
            // 
            // flexLabel13
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel13.Appearance = appearance8;
            this.flexLabel13.AutoSize = true;
            this.flexLabel13.BindEvents = null;
            this.flexLabel13.Location = new System.Drawing.Point(219, 44);
            this.flexLabel13.Name = "flexLabel13";
            this.flexLabel13.Size = new System.Drawing.Size(54, 16);
            this.flexLabel13.TabIndex = 132;
            this.flexLabel13.Text = "条形码：";
            // 
            // flexLabel14
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel14.Appearance = appearance9;
            this.flexLabel14.AutoSize = true;
            this.flexLabel14.BindEvents = null;
            this.flexLabel14.Location = new System.Drawing.Point(219, 142);
            this.flexLabel14.Name = "flexLabel14";
            this.flexLabel14.Size = new System.Drawing.Size(91, 16);
            this.flexLabel14.TabIndex = 131;
            this.flexLabel14.Text = "安全库存上限：";
            // 
            // flexLabel15
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel15.Appearance = appearance10;
            this.flexLabel15.AutoSize = true;
            this.flexLabel15.BindEvents = null;
            this.flexLabel15.Location = new System.Drawing.Point(407, 174);
            this.flexLabel15.Name = "flexLabel15";
            this.flexLabel15.Size = new System.Drawing.Size(91, 16);
            this.flexLabel15.TabIndex = 130;
            this.flexLabel15.Text = "商品重量单位：";
            // 
            // flexLabel16
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel16.Appearance = appearance11;
            this.flexLabel16.AutoSize = true;
            this.flexLabel16.BindEvents = null;
            this.flexLabel16.Location = new System.Drawing.Point(22, 207);
            this.flexLabel16.Name = "flexLabel16";
            this.flexLabel16.Size = new System.Drawing.Size(66, 16);
            this.flexLabel16.TabIndex = 129;
            this.flexLabel16.Text = "备    注：";
            // 
            // flexLabel18
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel18.Appearance = appearance12;
            this.flexLabel18.AutoSize = true;
            this.flexLabel18.BindEvents = null;
            this.flexLabel18.Location = new System.Drawing.Point(22, 76);
            this.flexLabel18.Name = "flexLabel18";
            this.flexLabel18.Size = new System.Drawing.Size(66, 16);
            this.flexLabel18.TabIndex = 127;
            this.flexLabel18.Text = "规    格：";
            // 
            // flexLabel9
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance13;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(407, 207);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(79, 16);
            this.flexLabel9.TabIndex = 126;
            this.flexLabel9.Text = "产品保质期：";
            // 
            // flexLabel8
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel8.Appearance = appearance14;
            this.flexLabel8.AutoSize = true;
            this.flexLabel8.BindEvents = null;
            this.flexLabel8.Location = new System.Drawing.Point(219, 108);
            this.flexLabel8.Name = "flexLabel8";
            this.flexLabel8.Size = new System.Drawing.Size(66, 16);
            this.flexLabel8.TabIndex = 125;
            this.flexLabel8.Text = "商品产地：";
            // 
            // flexLabel7
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance15;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(407, 9);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(66, 16);
            this.flexLabel7.TabIndex = 124;
            this.flexLabel7.Text = "商品名称：";
            // 
            // flexLabel6
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = appearance16;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(407, 44);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(66, 16);
            this.flexLabel6.TabIndex = 123;
            this.flexLabel6.Text = "商品简称：";
            // 
            // flexLabel5
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance17;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(22, 44);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(66, 16);
            this.flexLabel5.TabIndex = 122;
            this.flexLabel5.Text = "商品编码：";
            // 
            // flexLabel2
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance18;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(219, 9);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 121;
            this.flexLabel2.Text = "品    类：";
            // 
            // flexLabel1
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance19;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(22, 9);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 120;
            this.flexLabel1.Text = "品    牌：";
            // 
            // flexLabel17
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel17.Appearance = appearance20;
            this.flexLabel17.AutoSize = true;
            this.flexLabel17.BindEvents = null;
            this.flexLabel17.Location = new System.Drawing.Point(219, 76);
            this.flexLabel17.Name = "flexLabel17";
            this.flexLabel17.Size = new System.Drawing.Size(66, 16);
            this.flexLabel17.TabIndex = 128;
            this.flexLabel17.Text = "单    位：";
            // 
            // flexLabel23
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel23.Appearance = appearance21;
            this.flexLabel23.AutoSize = true;
            this.flexLabel23.BindEvents = null;
            this.flexLabel23.Location = new System.Drawing.Point(11, 256);
            this.flexLabel23.Name = "flexLabel23";
            this.flexLabel23.Size = new System.Drawing.Size(79, 16);
            this.flexLabel23.TabIndex = 140;
            this.flexLabel23.Text = "商品缩略图：";
            this.flexLabel23.Visible = false;
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(this.grid);
            ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new System.Drawing.Size(633, 259);
            // 
            // grid
            // 
            this.grid.BindEvents = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(633, 259);
            this.grid.TabIndex = 4;
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            // 
            // flexLabel22
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel22.Appearance = appearance22;
            this.flexLabel22.AutoSize = true;
            this.flexLabel22.BindEvents = null;
            this.flexLabel22.Location = new System.Drawing.Point(280, 377);
            this.flexLabel22.Name = "flexLabel22";
            this.flexLabel22.Size = new System.Drawing.Size(202, 16);
            this.flexLabel22.TabIndex = 99;
            this.flexLabel22.Text = "相对元商品单位换算关系（1：?）：";
            this.flexLabel22.Visible = false;
            // 
            // TxtConversion
            // 
            this.TxtConversion.BindEvents = null;
            this.TxtConversion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtConversion.Location = new System.Drawing.Point(482, 372);
            this.TxtConversion.Name = "TxtConversion";
            this.TxtConversion.Required = false;
            this.TxtConversion.Size = new System.Drawing.Size(145, 21);
            this.TxtConversion.TabIndex = 90;
            this.TxtConversion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtConversion.Visible = false;
            // 
            // TxtSubsetCommodity
            // 
            this.TxtSubsetCommodity.BindEvents = null;
            this.TxtSubsetCommodity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Generic;
            this.TxtSubsetCommodity.Location = new System.Drawing.Point(341, 334);
            this.TxtSubsetCommodity.Name = "TxtSubsetCommodity";
            this.TxtSubsetCommodity.Required = false;
            this.TxtSubsetCommodity.Size = new System.Drawing.Size(73, 21);
            this.TxtSubsetCommodity.TabIndex = 90;
            this.TxtSubsetCommodity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtSubsetCommodity.Visible = false;
            // 
            // flexLabel21
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel21.Appearance = appearance23;
            this.flexLabel21.AutoSize = true;
            this.flexLabel21.BindEvents = null;
            this.flexLabel21.Location = new System.Drawing.Point(255, 339);
            this.flexLabel21.Name = "flexLabel21";
            this.flexLabel21.Size = new System.Drawing.Size(79, 16);
            this.flexLabel21.TabIndex = 99;
            this.flexLabel21.Text = "集合元商品：";
            this.flexLabel21.Visible = false;
            // 
            // flexTabControl1
            // 
            this.flexTabControl1.BindEvents = null;
            this.flexTabControl1.Controls.Add(ultraTabSharedControlsPage1);
            this.flexTabControl1.Controls.Add(ultraTabPageControl1);
            this.flexTabControl1.Controls.Add(ultraTabPageControl2);
            this.flexTabControl1.Location = new System.Drawing.Point(0, 55);
            this.flexTabControl1.Name = "flexTabControl1";
            this.flexTabControl1.SharedControlsPage = ultraTabSharedControlsPage1;
            this.flexTabControl1.Size = new System.Drawing.Size(637, 285);
            this.flexTabControl1.TabIndex = 101;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "基础信息";
            ultraTab2.TabPage = ultraTabPageControl2;
            ultraTab2.Text = "换算标准";
            this.flexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new System.Drawing.Size(633, 259);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 26);
            // 
            // 删除
            // 
            this.删除.Name = "删除";
            this.删除.Size = new System.Drawing.Size(116, 22);
            this.删除.Text = "删    除";
            this.删除.Click += new System.EventHandler(this.删除_Click);
            // 
            // GoodsModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 376);
            this.Controls.Add(this.flexTabControl1);
            this.Controls.Add(this.flexLabel21);
            this.Controls.Add(this.TxtConversion);
            this.Controls.Add(this.TxtSubsetCommodity);
            this.Controls.Add(this.flexLabel22);
            this.DoubleBuffered = true;
            this.FormTitle = "GoodsModify";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodsModify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GoodsModify";
            this.Controls.SetChildIndex(this.flexLabel22, 0);
            this.Controls.SetChildIndex(this.TxtSubsetCommodity, 0);
            this.Controls.SetChildIndex(this.TxtConversion, 0);
            this.Controls.SetChildIndex(this.flexLabel21, 0);
            this.Controls.SetChildIndex(this.flexTabControl1, 0);
            ultraTabPageControl1.ResumeLayout(false);
            ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CboVolumeUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboShelfLifeUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboScaleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBarCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCommodityNickName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCommodityName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtShelfLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMinSafetyStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCommodityUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMaxSafetyStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPurchaseLeadTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCommodityCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCommoditySort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboWeightUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboEnterprise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboProductorAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboBrand)).EndInit();
            ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSubsetCommodity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexTabControl1)).EndInit();
            this.flexTabControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        FlexGUI.Controls.FlexLabel flexLabel22;
        private FlexGUI.Controls.FlexTextBox TxtConversion;
        private FlexGUI.Controls.FlexTextBox TxtSubsetCommodity;
        private FlexGUI.Controls.FlexLabel flexLabel21;
        private FlexGUI.Controls.FlexTabControl flexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private FlexGUI.Controls.FlexComboBox CboVolumeUnit;
        private FlexGUI.Controls.FlexComboBox CboShelfLifeUnit;
        private FlexGUI.Controls.FlexLabel flexLabel20;
        private FlexGUI.Controls.FlexLabel flexLabel19;
        private FlexGUI.Controls.FlexTextBox TxtWeight;
        private FlexGUI.Controls.FlexTextBox TxtVolume;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexComboBox CboScaleName;
        private FlexGUI.Controls.FlexTextBox TxtBarCode;
        private FlexGUI.Controls.FlexTextBox TxtCommodityNickName;
        private FlexGUI.Controls.FlexTextBox TxtCommodityName;
        private FlexGUI.Controls.FlexTextBox TxtShelfLife;
        private FlexGUI.Controls.FlexTextBox TxtMinSafetyStock;
        private FlexGUI.Controls.FlexComboBox CboCommodityUOM;
        private FlexGUI.Controls.FlexTextBox TxtMaxSafetyStock;
        private FlexGUI.Controls.FlexTextBox TxtDescription;
        private FlexGUI.Controls.FlexTextBox TxtPurchaseLeadTime;
        private FlexGUI.Controls.FlexTextBox TxtCommodityCode;
        private FlexGUI.Controls.FlexComboBox CboCommoditySort;
        private FlexGUI.Controls.FlexComboBox CboWeightUnit;
        private FlexGUI.Controls.FlexComboBox CboEnterprise;
        private FlexGUI.Controls.FlexComboBox CboProductorAddr;
        private FlexGUI.Controls.FlexComboBox CboBrand;
        private FlexGUI.Controls.FlexLabel flexLabel10;
        private FlexGUI.Controls.FlexLabel flexLabel11;
        private FlexGUI.Controls.FlexLabel flexLabel12;
        private FlexGUI.Controls.FlexLabel flexLabel13;
        private FlexGUI.Controls.FlexLabel flexLabel14;
        private FlexGUI.Controls.FlexLabel flexLabel15;
        private FlexGUI.Controls.FlexLabel flexLabel16;
        private FlexGUI.Controls.FlexLabel flexLabel18;
        private FlexGUI.Controls.FlexLabel flexLabel9;
        private FlexGUI.Controls.FlexLabel flexLabel8;
        private FlexGUI.Controls.FlexLabel flexLabel7;
        private FlexGUI.Controls.FlexLabel flexLabel6;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel17;
        private FlexGUI.Controls.FlexLabel flexLabel23;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        protected FlexGUI.Controls.FlexDataGridView grid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除;

    }
}
