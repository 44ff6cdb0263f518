namespace SystemInfo
{
    partial class SystemFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFrm));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GrpCode = new FlexGUI.Controls.FlexGroupBox();
            this.RdoAuto = new FlexGUI.Controls.FlexRadioButton();
            this.RdoHand = new FlexGUI.Controls.FlexRadioButton();
            this.GrpRead = new FlexGUI.Controls.FlexGroupBox();
            this.RdoMonth = new FlexGUI.Controls.FlexRadioButton();
            this.NcdRead = new FlexGUI.Controls.FlexNumericUpDown();
            this.RdoWeek = new FlexGUI.Controls.FlexRadioButton();
            this.RdoSet = new FlexGUI.Controls.FlexRadioButton();
            this.LblUnit = new FlexGUI.Controls.FlexLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GrpGoodRead = new FlexGUI.Controls.FlexGroupBox();
            this.RdoGoodAuto = new FlexGUI.Controls.FlexRadioButton();
            this.RdoGoodHand = new FlexGUI.Controls.FlexRadioButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GrpMonth = new FlexGUI.Controls.FlexGroupBox();
            this.RdoFirst = new FlexGUI.Controls.FlexRadioButton();
            this.NcdDay = new FlexGUI.Controls.FlexNumericUpDown();
            this.RdoLast = new FlexGUI.Controls.FlexRadioButton();
            this.LblDay = new FlexGUI.Controls.FlexLabel();
            this.RdoSetDay = new FlexGUI.Controls.FlexRadioButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GrpCache = new FlexGUI.Controls.FlexGroupBox();
            this.NcdCache = new FlexGUI.Controls.FlexNumericUpDown();
            this.LblDay1 = new FlexGUI.Controls.FlexLabel();
            this.GrpOutSearch = new FlexGUI.Controls.FlexGroupBox();
            this.RdoYes = new FlexGUI.Controls.FlexRadioButton();
            this.RdoNo = new FlexGUI.Controls.FlexRadioButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flexGroupBox1 = new FlexGUI.Controls.FlexGroupBox();
            this.LblAlert = new FlexGUI.Controls.FlexLabel();
            this.NcdAlertTime = new FlexGUI.Controls.FlexNumericUpDown();
            this.GrpWarm = new FlexGUI.Controls.FlexGroupBox();
            this.RdoWarmYes = new FlexGUI.Controls.FlexRadioButton();
            this.RdoWarmNo = new FlexGUI.Controls.FlexRadioButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.LstAllCom = new FlexGUI.Controls.FlexListBox();
            this.TabCom = new FlexGUI.Controls.FlexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.flexRibbonCustomizationProvider1 = new FlexGUI.Controls.FlexRibbonCustomizationProvider();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpCode)).BeginInit();
            this.GrpCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpRead)).BeginInit();
            this.GrpRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdRead)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpGoodRead)).BeginInit();
            this.GrpGoodRead.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpMonth)).BeginInit();
            this.GrpMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdDay)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpCache)).BeginInit();
            this.GrpCache.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdCache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOutSearch)).BeginInit();
            this.GrpOutSearch.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGroupBox1)).BeginInit();
            this.flexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdAlertTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpWarm)).BeginInit();
            this.GrpWarm.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabCom)).BeginInit();
            this.TabCom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GrpCode);
            this.ultraTabPageControl1.Controls.Add(this.GrpRead);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(362, 245);
            // 
            // GrpCode
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.GrpCode.Appearance = appearance1;
            this.GrpCode.BindEvents = null;
            this.GrpCode.Controls.Add(this.RdoAuto);
            this.GrpCode.Controls.Add(this.RdoHand);
            this.GrpCode.Location = new System.Drawing.Point(23, 130);
            this.GrpCode.Name = "GrpCode";
            this.GrpCode.Size = new System.Drawing.Size(256, 90);
            this.GrpCode.TabIndex = 19;
            this.GrpCode.Text = "单据编码方式";
            // 
            // RdoAuto
            // 
            this.RdoAuto.AutoSize = true;
            this.RdoAuto.BackColor = System.Drawing.Color.Transparent;
            this.RdoAuto.BindEvents = null;
            this.RdoAuto.Location = new System.Drawing.Point(43, 30);
            this.RdoAuto.Name = "RdoAuto";
            this.RdoAuto.Size = new System.Drawing.Size(71, 16);
            this.RdoAuto.TabIndex = 10;
            this.RdoAuto.TabStop = true;
            this.RdoAuto.Text = "自动编码";
            this.RdoAuto.UseVisualStyleBackColor = false;
            // 
            // RdoHand
            // 
            this.RdoHand.AutoSize = true;
            this.RdoHand.BackColor = System.Drawing.Color.Transparent;
            this.RdoHand.BindEvents = null;
            this.RdoHand.Location = new System.Drawing.Point(43, 60);
            this.RdoHand.Name = "RdoHand";
            this.RdoHand.Size = new System.Drawing.Size(71, 16);
            this.RdoHand.TabIndex = 11;
            this.RdoHand.TabStop = true;
            this.RdoHand.Text = "手动编码";
            this.RdoHand.UseVisualStyleBackColor = false;
            // 
            // GrpRead
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.GrpRead.Appearance = appearance2;
            this.GrpRead.BindEvents = null;
            this.GrpRead.Controls.Add(this.RdoMonth);
            this.GrpRead.Controls.Add(this.NcdRead);
            this.GrpRead.Controls.Add(this.RdoWeek);
            this.GrpRead.Controls.Add(this.RdoSet);
            this.GrpRead.Controls.Add(this.LblUnit);
            this.GrpRead.Location = new System.Drawing.Point(22, 3);
            this.GrpRead.Name = "GrpRead";
            this.GrpRead.Size = new System.Drawing.Size(257, 118);
            this.GrpRead.TabIndex = 18;
            this.GrpRead.Text = "单据预读方式";
            // 
            // RdoMonth
            // 
            this.RdoMonth.AutoSize = true;
            this.RdoMonth.BackColor = System.Drawing.Color.Transparent;
            this.RdoMonth.BindEvents = null;
            this.RdoMonth.Location = new System.Drawing.Point(46, 21);
            this.RdoMonth.Name = "RdoMonth";
            this.RdoMonth.Size = new System.Drawing.Size(71, 16);
            this.RdoMonth.TabIndex = 4;
            this.RdoMonth.TabStop = true;
            this.RdoMonth.Text = "本月单据";
            this.RdoMonth.UseVisualStyleBackColor = false;
            // 
            // NcdRead
            // 
            this.NcdRead.BindEvents = null;
            this.NcdRead.Location = new System.Drawing.Point(117, 78);
            this.NcdRead.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NcdRead.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NcdRead.Name = "NcdRead";
            this.NcdRead.Size = new System.Drawing.Size(73, 21);
            this.NcdRead.TabIndex = 17;
            this.NcdRead.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RdoWeek
            // 
            this.RdoWeek.AutoSize = true;
            this.RdoWeek.BackColor = System.Drawing.Color.Transparent;
            this.RdoWeek.BindEvents = null;
            this.RdoWeek.Location = new System.Drawing.Point(46, 51);
            this.RdoWeek.Name = "RdoWeek";
            this.RdoWeek.Size = new System.Drawing.Size(71, 16);
            this.RdoWeek.TabIndex = 3;
            this.RdoWeek.TabStop = true;
            this.RdoWeek.Text = "本周单据";
            this.RdoWeek.UseVisualStyleBackColor = false;
            // 
            // RdoSet
            // 
            this.RdoSet.AutoSize = true;
            this.RdoSet.BackColor = System.Drawing.Color.Transparent;
            this.RdoSet.BindEvents = null;
            this.RdoSet.Location = new System.Drawing.Point(46, 82);
            this.RdoSet.Name = "RdoSet";
            this.RdoSet.Size = new System.Drawing.Size(71, 16);
            this.RdoSet.TabIndex = 5;
            this.RdoSet.TabStop = true;
            this.RdoSet.Text = "指定数量";
            this.RdoSet.UseVisualStyleBackColor = false;
            // 
            // LblUnit
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblUnit.Appearance = appearance3;
            this.LblUnit.AutoSize = true;
            this.LblUnit.BindEvents = null;
            this.LblUnit.ImageTransparentColor = System.Drawing.Color.White;
            this.LblUnit.Location = new System.Drawing.Point(194, 84);
            this.LblUnit.Name = "LblUnit";
            this.LblUnit.Size = new System.Drawing.Size(17, 16);
            this.LblUnit.TabIndex = 7;
            this.LblUnit.Text = "张";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.GrpGoodRead);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(362, 245);
            // 
            // GrpGoodRead
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.GrpGoodRead.Appearance = appearance4;
            this.GrpGoodRead.BindEvents = null;
            this.GrpGoodRead.Controls.Add(this.RdoGoodAuto);
            this.GrpGoodRead.Controls.Add(this.RdoGoodHand);
            this.GrpGoodRead.Location = new System.Drawing.Point(26, 5);
            this.GrpGoodRead.Name = "GrpGoodRead";
            this.GrpGoodRead.Size = new System.Drawing.Size(256, 90);
            this.GrpGoodRead.TabIndex = 20;
            this.GrpGoodRead.Text = "商品编码方式";
            // 
            // RdoGoodAuto
            // 
            this.RdoGoodAuto.AutoSize = true;
            this.RdoGoodAuto.BackColor = System.Drawing.Color.Transparent;
            this.RdoGoodAuto.BindEvents = null;
            this.RdoGoodAuto.Location = new System.Drawing.Point(43, 30);
            this.RdoGoodAuto.Name = "RdoGoodAuto";
            this.RdoGoodAuto.Size = new System.Drawing.Size(71, 16);
            this.RdoGoodAuto.TabIndex = 10;
            this.RdoGoodAuto.TabStop = true;
            this.RdoGoodAuto.Text = "自动编码";
            this.RdoGoodAuto.UseVisualStyleBackColor = false;
            // 
            // RdoGoodHand
            // 
            this.RdoGoodHand.AutoSize = true;
            this.RdoGoodHand.BackColor = System.Drawing.Color.Transparent;
            this.RdoGoodHand.BindEvents = null;
            this.RdoGoodHand.Location = new System.Drawing.Point(43, 60);
            this.RdoGoodHand.Name = "RdoGoodHand";
            this.RdoGoodHand.Size = new System.Drawing.Size(71, 16);
            this.RdoGoodHand.TabIndex = 11;
            this.RdoGoodHand.TabStop = true;
            this.RdoGoodHand.Text = "手动编码";
            this.RdoGoodHand.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GrpMonth);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(362, 245);
            // 
            // GrpMonth
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.GrpMonth.Appearance = appearance5;
            this.GrpMonth.BindEvents = null;
            this.GrpMonth.Controls.Add(this.RdoFirst);
            this.GrpMonth.Controls.Add(this.NcdDay);
            this.GrpMonth.Controls.Add(this.RdoLast);
            this.GrpMonth.Controls.Add(this.LblDay);
            this.GrpMonth.Controls.Add(this.RdoSetDay);
            this.GrpMonth.Location = new System.Drawing.Point(22, 5);
            this.GrpMonth.Name = "GrpMonth";
            this.GrpMonth.Size = new System.Drawing.Size(254, 133);
            this.GrpMonth.TabIndex = 17;
            this.GrpMonth.Text = "月结时间";
            // 
            // RdoFirst
            // 
            this.RdoFirst.AutoSize = true;
            this.RdoFirst.BackColor = System.Drawing.Color.Transparent;
            this.RdoFirst.BindEvents = null;
            this.RdoFirst.Location = new System.Drawing.Point(48, 33);
            this.RdoFirst.Name = "RdoFirst";
            this.RdoFirst.Size = new System.Drawing.Size(65, 16);
            this.RdoFirst.TabIndex = 10;
            this.RdoFirst.TabStop = true;
            this.RdoFirst.Text = "下月1日";
            this.RdoFirst.UseVisualStyleBackColor = false;
            // 
            // NcdDay
            // 
            this.NcdDay.BindEvents = null;
            this.NcdDay.Location = new System.Drawing.Point(94, 91);
            this.NcdDay.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.NcdDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NcdDay.Name = "NcdDay";
            this.NcdDay.Size = new System.Drawing.Size(73, 21);
            this.NcdDay.TabIndex = 16;
            this.NcdDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RdoLast
            // 
            this.RdoLast.AutoSize = true;
            this.RdoLast.BackColor = System.Drawing.Color.Transparent;
            this.RdoLast.BindEvents = null;
            this.RdoLast.Location = new System.Drawing.Point(48, 63);
            this.RdoLast.Name = "RdoLast";
            this.RdoLast.Size = new System.Drawing.Size(95, 16);
            this.RdoLast.TabIndex = 11;
            this.RdoLast.TabStop = true;
            this.RdoLast.Text = "本月最后一天";
            this.RdoLast.UseVisualStyleBackColor = false;
            // 
            // LblDay
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblDay.Appearance = appearance6;
            this.LblDay.AutoSize = true;
            this.LblDay.BindEvents = null;
            this.LblDay.ImageTransparentColor = System.Drawing.Color.White;
            this.LblDay.Location = new System.Drawing.Point(167, 96);
            this.LblDay.Name = "LblDay";
            this.LblDay.Size = new System.Drawing.Size(17, 16);
            this.LblDay.TabIndex = 14;
            this.LblDay.Text = "日";
            // 
            // RdoSetDay
            // 
            this.RdoSetDay.AutoSize = true;
            this.RdoSetDay.BackColor = System.Drawing.Color.Transparent;
            this.RdoSetDay.BindEvents = null;
            this.RdoSetDay.Location = new System.Drawing.Point(48, 93);
            this.RdoSetDay.Name = "RdoSetDay";
            this.RdoSetDay.Size = new System.Drawing.Size(47, 16);
            this.RdoSetDay.TabIndex = 12;
            this.RdoSetDay.TabStop = true;
            this.RdoSetDay.Text = "下月";
            this.RdoSetDay.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.GrpCache);
            this.ultraTabPageControl3.Controls.Add(this.GrpOutSearch);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(362, 245);
            // 
            // GrpCache
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.GrpCache.Appearance = appearance7;
            this.GrpCache.BindEvents = null;
            this.GrpCache.Controls.Add(this.NcdCache);
            this.GrpCache.Controls.Add(this.LblDay1);
            this.GrpCache.Location = new System.Drawing.Point(23, 116);
            this.GrpCache.Name = "GrpCache";
            this.GrpCache.Size = new System.Drawing.Size(242, 58);
            this.GrpCache.TabIndex = 18;
            this.GrpCache.Text = "单据缓存天数";
            // 
            // NcdCache
            // 
            this.NcdCache.BindEvents = null;
            this.NcdCache.Location = new System.Drawing.Point(52, 25);
            this.NcdCache.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NcdCache.Name = "NcdCache";
            this.NcdCache.Size = new System.Drawing.Size(96, 21);
            this.NcdCache.TabIndex = 15;
            this.NcdCache.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LblDay1
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblDay1.Appearance = appearance8;
            this.LblDay1.AutoSize = true;
            this.LblDay1.BindEvents = null;
            this.LblDay1.ImageTransparentColor = System.Drawing.Color.White;
            this.LblDay1.Location = new System.Drawing.Point(153, 33);
            this.LblDay1.Name = "LblDay1";
            this.LblDay1.Size = new System.Drawing.Size(17, 16);
            this.LblDay1.TabIndex = 16;
            this.LblDay1.Text = "天";
            // 
            // GrpOutSearch
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.GrpOutSearch.Appearance = appearance9;
            this.GrpOutSearch.BindEvents = null;
            this.GrpOutSearch.Controls.Add(this.RdoYes);
            this.GrpOutSearch.Controls.Add(this.RdoNo);
            this.GrpOutSearch.Location = new System.Drawing.Point(23, 4);
            this.GrpOutSearch.Name = "GrpOutSearch";
            this.GrpOutSearch.Size = new System.Drawing.Size(242, 97);
            this.GrpOutSearch.TabIndex = 17;
            this.GrpOutSearch.Text = "是否允许离线查询操作";
            // 
            // RdoYes
            // 
            this.RdoYes.AutoSize = true;
            this.RdoYes.BackColor = System.Drawing.Color.Transparent;
            this.RdoYes.BindEvents = null;
            this.RdoYes.Location = new System.Drawing.Point(49, 32);
            this.RdoYes.Name = "RdoYes";
            this.RdoYes.Size = new System.Drawing.Size(35, 16);
            this.RdoYes.TabIndex = 12;
            this.RdoYes.TabStop = true;
            this.RdoYes.Text = "是";
            this.RdoYes.UseVisualStyleBackColor = false;
            // 
            // RdoNo
            // 
            this.RdoNo.AutoSize = true;
            this.RdoNo.BackColor = System.Drawing.Color.Transparent;
            this.RdoNo.BindEvents = null;
            this.RdoNo.Location = new System.Drawing.Point(49, 62);
            this.RdoNo.Name = "RdoNo";
            this.RdoNo.Size = new System.Drawing.Size(35, 16);
            this.RdoNo.TabIndex = 13;
            this.RdoNo.TabStop = true;
            this.RdoNo.Text = "否";
            this.RdoNo.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.flexGroupBox1);
            this.ultraTabPageControl4.Controls.Add(this.GrpWarm);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(362, 245);
            // 
            // flexGroupBox1
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexGroupBox1.Appearance = appearance10;
            this.flexGroupBox1.BindEvents = null;
            this.flexGroupBox1.Controls.Add(this.LblAlert);
            this.flexGroupBox1.Controls.Add(this.NcdAlertTime);
            this.flexGroupBox1.Location = new System.Drawing.Point(22, 120);
            this.flexGroupBox1.Name = "flexGroupBox1";
            this.flexGroupBox1.Size = new System.Drawing.Size(242, 77);
            this.flexGroupBox1.TabIndex = 19;
            this.flexGroupBox1.Text = "报警间隔时间";
            // 
            // LblAlert
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.LblAlert.Appearance = appearance11;
            this.LblAlert.AutoSize = true;
            this.LblAlert.BindEvents = null;
            this.LblAlert.ImageTransparentColor = System.Drawing.Color.White;
            this.LblAlert.Location = new System.Drawing.Point(138, 39);
            this.LblAlert.Name = "LblAlert";
            this.LblAlert.Size = new System.Drawing.Size(29, 16);
            this.LblAlert.TabIndex = 8;
            this.LblAlert.Text = "分钟";
            // 
            // NcdAlertTime
            // 
            this.NcdAlertTime.BindEvents = null;
            this.NcdAlertTime.Location = new System.Drawing.Point(49, 34);
            this.NcdAlertTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.NcdAlertTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NcdAlertTime.Name = "NcdAlertTime";
            this.NcdAlertTime.Size = new System.Drawing.Size(83, 21);
            this.NcdAlertTime.TabIndex = 0;
            this.NcdAlertTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // GrpWarm
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.GrpWarm.Appearance = appearance12;
            this.GrpWarm.BindEvents = null;
            this.GrpWarm.Controls.Add(this.RdoWarmYes);
            this.GrpWarm.Controls.Add(this.RdoWarmNo);
            this.GrpWarm.Location = new System.Drawing.Point(22, 3);
            this.GrpWarm.Name = "GrpWarm";
            this.GrpWarm.Size = new System.Drawing.Size(242, 97);
            this.GrpWarm.TabIndex = 18;
            this.GrpWarm.Text = "是否报警";
            // 
            // RdoWarmYes
            // 
            this.RdoWarmYes.AutoSize = true;
            this.RdoWarmYes.BackColor = System.Drawing.Color.Transparent;
            this.RdoWarmYes.BindEvents = null;
            this.RdoWarmYes.Location = new System.Drawing.Point(49, 32);
            this.RdoWarmYes.Name = "RdoWarmYes";
            this.RdoWarmYes.Size = new System.Drawing.Size(35, 16);
            this.RdoWarmYes.TabIndex = 12;
            this.RdoWarmYes.TabStop = true;
            this.RdoWarmYes.Text = "是";
            this.RdoWarmYes.UseVisualStyleBackColor = false;
            // 
            // RdoWarmNo
            // 
            this.RdoWarmNo.AutoSize = true;
            this.RdoWarmNo.BackColor = System.Drawing.Color.Transparent;
            this.RdoWarmNo.BindEvents = null;
            this.RdoWarmNo.Location = new System.Drawing.Point(49, 62);
            this.RdoWarmNo.Name = "RdoWarmNo";
            this.RdoWarmNo.Size = new System.Drawing.Size(35, 16);
            this.RdoWarmNo.TabIndex = 13;
            this.RdoWarmNo.TabStop = true;
            this.RdoWarmNo.Text = "否";
            this.RdoWarmNo.UseVisualStyleBackColor = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.LstAllCom);
            this.splitContainer1.Panel2.Controls.Add(this.TabCom);
            this.splitContainer1.Size = new System.Drawing.Size(480, 271);
            this.splitContainer1.SplitterDistance = 110;
            this.splitContainer1.TabIndex = 29;
            // 
            // LstAllCom
            // 
            this.LstAllCom.BackColor = System.Drawing.Color.White;
            this.LstAllCom.BindEvents = null;
            this.LstAllCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LstAllCom.FormattingEnabled = true;
            this.LstAllCom.ItemHeight = 12;
            this.LstAllCom.Items.AddRange(new object[] {
            "单据设置",
            "商品设置"});
            this.LstAllCom.Location = new System.Drawing.Point(0, 0);
            this.LstAllCom.Name = "LstAllCom";
            this.LstAllCom.Size = new System.Drawing.Size(110, 268);
            this.LstAllCom.TabIndex = 0;
            // 
            // TabCom
            // 
            this.TabCom.AllowTabClosing = false;
            this.TabCom.BindEvents = null;
            this.TabCom.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TabCom.Controls.Add(this.ultraTabPageControl1);
            this.TabCom.Controls.Add(this.ultraTabPageControl2);
            this.TabCom.Controls.Add(this.ultraTabPageControl3);
            this.TabCom.Controls.Add(this.ultraTabPageControl4);
            this.TabCom.Controls.Add(this.ultraTabPageControl5);
            this.TabCom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabCom.Location = new System.Drawing.Point(0, 0);
            this.TabCom.Name = "TabCom";
            this.TabCom.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TabCom.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.TabCom.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.TabCom.Size = new System.Drawing.Size(366, 271);
            this.TabCom.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.TabCom.TabIndex = 0;
            this.TabCom.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "";
            ultraTab1.Visible = false;
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "";
            this.TabCom.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(362, 245);
            // 
            // flexRibbonCustomizationProvider1
            // 
            this.flexRibbonCustomizationProvider1.BindEvents = null;
            // 
            // SystemFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(480, 362);
            this.Controls.Add(this.splitContainer1);
            this.FormImage = global::SystemInfo.Properties.Resources.系统设置1;
            this.FormTitle = "系统设置";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SystemFrm";
            this.Text = "系统设置";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrpCode)).EndInit();
            this.GrpCode.ResumeLayout(false);
            this.GrpCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpRead)).EndInit();
            this.GrpRead.ResumeLayout(false);
            this.GrpRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdRead)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrpGoodRead)).EndInit();
            this.GrpGoodRead.ResumeLayout(false);
            this.GrpGoodRead.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrpMonth)).EndInit();
            this.GrpMonth.ResumeLayout(false);
            this.GrpMonth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdDay)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrpCache)).EndInit();
            this.GrpCache.ResumeLayout(false);
            this.GrpCache.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdCache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOutSearch)).EndInit();
            this.GrpOutSearch.ResumeLayout(false);
            this.GrpOutSearch.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGroupBox1)).EndInit();
            this.flexGroupBox1.ResumeLayout(false);
            this.flexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NcdAlertTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpWarm)).EndInit();
            this.GrpWarm.ResumeLayout(false);
            this.GrpWarm.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabCom)).EndInit();
            this.TabCom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private FlexGUI.Controls.FlexTabControl TabCom;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private FlexGUI.Controls.FlexRibbonCustomizationProvider flexRibbonCustomizationProvider1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private FlexGUI.Controls.FlexListBox LstAllCom;
        private FlexGUI.Controls.FlexLabel LblUnit;
        private FlexGUI.Controls.FlexRadioButton RdoSet;
        private FlexGUI.Controls.FlexRadioButton RdoMonth;
        private FlexGUI.Controls.FlexRadioButton RdoWeek;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private FlexGUI.Controls.FlexRadioButton RdoHand;
        private FlexGUI.Controls.FlexRadioButton RdoAuto;
        private FlexGUI.Controls.FlexLabel LblDay;
        private FlexGUI.Controls.FlexRadioButton RdoSetDay;
        private FlexGUI.Controls.FlexRadioButton RdoLast;
        private FlexGUI.Controls.FlexRadioButton RdoFirst;
        private FlexGUI.Controls.FlexRadioButton RdoNo;
        private FlexGUI.Controls.FlexRadioButton RdoYes;
        private FlexGUI.Controls.FlexNumericUpDown NcdCache;
        private FlexGUI.Controls.FlexLabel LblDay1;
        private FlexGUI.Controls.FlexNumericUpDown NcdDay;
        private FlexGUI.Controls.FlexNumericUpDown NcdRead;
        private FlexGUI.Controls.FlexGroupBox GrpRead;
        private FlexGUI.Controls.FlexGroupBox GrpCode;
        private FlexGUI.Controls.FlexGroupBox GrpMonth;
        private FlexGUI.Controls.FlexGroupBox GrpOutSearch;
        private FlexGUI.Controls.FlexGroupBox GrpCache;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private FlexGUI.Controls.FlexGroupBox GrpWarm;
        private FlexGUI.Controls.FlexRadioButton RdoWarmYes;
        private FlexGUI.Controls.FlexRadioButton RdoWarmNo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private FlexGUI.Controls.FlexGroupBox GrpGoodRead;
        private FlexGUI.Controls.FlexRadioButton RdoGoodAuto;
        private FlexGUI.Controls.FlexRadioButton RdoGoodHand;
        private FlexGUI.Controls.FlexGroupBox flexGroupBox1;
        private FlexGUI.Controls.FlexLabel LblAlert;
        private FlexGUI.Controls.FlexNumericUpDown NcdAlertTime;
    }
}
