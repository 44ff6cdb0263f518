/*
 * A topmost notice window for one shipping-container record: the constructor fills its labels from
 * a PortInfo and shows it, then a 10 ms timer slides it up from near the bottom-right of the
 * primary screen. The user enters an expected delivery range in two date pickers. OK checks that
 * range against the record's arrival date, saves it through SystemDao, runs the refresh callback
 * and closes. Separately, a 3000 ms timer watches PortInfoHelper's shared current record and
 * closes the notice the same way once that record has a delivery start date. The isClickOk flag is
 * set before each of these closes, and FormClosing reads it to decide whether to run the close
 * callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Controls;
using CommonUI.Model;
using CommonUI.DAO;
using CommonUI.Authorization;

namespace CrmClient
{
    internal class BalloonForm : FlexForm
    {
        private FlexLabel lblFreeArrvialDate;
        private FlexLabel lblArrivalDate;
        private FlexLabel lblContainerCode;
        private FlexLabel lblCreateManName;
        private FlexLabel flexLabel1;
        private FlexLabel flexLabel2;
        private FlexLabel flexLabel5;
        private FlexLabel flexLabel6;
        private FlexLabel flexLabel4;
        private FlexLabel flexLabel3;
        private FlexLabel lblAdviser;
        private FlexLabel lblAdviseTime;
        private FlexPanel flexPanel1;
        private FlexLabel txtContent;
        private Button okButton;
        private FlexLabel flexLabel7;
        protected FlexDateTimePicker DtpUpdateTime;
        protected FlexDateTimePicker DtpUpdateTime2;
        private FlexLabel flexLabel8;
        private Timer hidetimer;
        private FlexLabel flexLabel9;
        private FlexLabel lblStartstation;
        /// <summary>
        /// Enabled by ScrollShow; each tick compares this notice's record with PortInfoHelper's
        /// shared current record.
        /// </summary>
        private Timer checkDatatimer;
        private Label label1;
        /// <summary>
        /// Ticks every 10 ms into ScrollUp until the form reaches heightMax.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Target height in pixels for the slide-up; the constructor sets it to 260 through
        /// HeightMax.
        /// </summary>
        private int heightMax;
        /// <summary>
        /// Used both as the form width and as the right-edge offset in Load; the constructor sets
        /// it to 369.
        /// </summary>
        private int widthMax;
        /// <summary>
        /// Its ObjectID links it to the shared record and to the save call; its ArrivalDate is the
        /// earliest allowed start date.
        /// </summary>
        PortInfo _info;
        int _count;
        /// <summary>
        /// The designer container owns all three timers, so disposing it releases them before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the form: TopMost, hidden from the taskbar and placed manually, so
        /// the position set in Load is kept.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.lblFreeArrvialDate = new FlexGUI.Controls.FlexLabel();
            this.lblArrivalDate = new FlexGUI.Controls.FlexLabel();
            this.lblContainerCode = new FlexGUI.Controls.FlexLabel();
            this.lblCreateManName = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.lblAdviser = new FlexGUI.Controls.FlexLabel();
            this.lblAdviseTime = new FlexGUI.Controls.FlexLabel();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.txtContent = new FlexGUI.Controls.FlexLabel();
            this.okButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpUpdateTime2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel8 = new FlexGUI.Controls.FlexLabel();
            this.hidetimer = new System.Windows.Forms.Timer(this.components);
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.lblStartstation = new FlexGUI.Controls.FlexLabel();
            this.checkDatatimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFreeArrvialDate
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeArrvialDate.Appearance = appearance1;
            this.lblFreeArrvialDate.AutoSize = true;
            this.lblFreeArrvialDate.BindEvents = null;
            this.lblFreeArrvialDate.Location = new System.Drawing.Point(108, 72);
            this.lblFreeArrvialDate.Name = "lblFreeArrvialDate";
            this.lblFreeArrvialDate.Size = new System.Drawing.Size(54, 16);
            this.lblFreeArrvialDate.TabIndex = 212;
            this.lblFreeArrvialDate.Text = "截止日期";
            // 
            // lblArrivalDate
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblArrivalDate.Appearance = appearance2;
            this.lblArrivalDate.AutoSize = true;
            this.lblArrivalDate.BindEvents = null;
            this.lblArrivalDate.Location = new System.Drawing.Point(108, 53);
            this.lblArrivalDate.Name = "lblArrivalDate";
            this.lblArrivalDate.Size = new System.Drawing.Size(54, 16);
            this.lblArrivalDate.TabIndex = 211;
            this.lblArrivalDate.Text = "到港日期";
            // 
            // lblContainerCode
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblContainerCode.Appearance = appearance3;
            this.lblContainerCode.AutoSize = true;
            this.lblContainerCode.BindEvents = null;
            this.lblContainerCode.Location = new System.Drawing.Point(107, 33);
            this.lblContainerCode.Name = "lblContainerCode";
            this.lblContainerCode.Size = new System.Drawing.Size(54, 16);
            this.lblContainerCode.TabIndex = 210;
            this.lblContainerCode.Text = "海运柜号";
            // 
            // lblCreateManName
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblCreateManName.Appearance = appearance4;
            this.lblCreateManName.AutoSize = true;
            this.lblCreateManName.BindEvents = null;
            this.lblCreateManName.Location = new System.Drawing.Point(107, 10);
            this.lblCreateManName.Name = "lblCreateManName";
            this.lblCreateManName.Size = new System.Drawing.Size(42, 16);
            this.lblCreateManName.TabIndex = 209;
            this.lblCreateManName.Text = "承运商";
            // 
            // flexLabel1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance5;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(53, 53);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 208;
            this.flexLabel1.Text = "到港日期：";
            // 
            // flexLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance6;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(6, 72);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(116, 16);
            this.flexLabel2.TabIndex = 205;
            this.flexLabel2.Text = "免费堆存截止日期：";
            // 
            // flexLabel5
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance7;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(129, 33);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(0, 0);
            this.flexLabel5.TabIndex = 207;
            // 
            // flexLabel6
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = appearance8;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(56, 72);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(0, 0);
            this.flexLabel6.TabIndex = 206;
            // 
            // flexLabel4
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance9;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(64, 10);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(54, 16);
            this.flexLabel4.TabIndex = 202;
            this.flexLabel4.Text = "承运商：";
            // 
            // flexLabel3
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance10;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(52, 33);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 201;
            this.flexLabel3.Text = "海运柜号：";
            // 
            // lblAdviser
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblAdviser.Appearance = appearance11;
            this.lblAdviser.AutoSize = true;
            this.lblAdviser.BindEvents = null;
            this.lblAdviser.Location = new System.Drawing.Point(78, 11);
            this.lblAdviser.Name = "lblAdviser";
            this.lblAdviser.Size = new System.Drawing.Size(0, 0);
            this.lblAdviser.TabIndex = 204;
            // 
            // lblAdviseTime
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblAdviseTime.Appearance = appearance12;
            this.lblAdviseTime.AutoSize = true;
            this.lblAdviseTime.BindEvents = null;
            this.lblAdviseTime.Location = new System.Drawing.Point(52, 33);
            this.lblAdviseTime.Name = "lblAdviseTime";
            this.lblAdviseTime.Size = new System.Drawing.Size(0, 0);
            this.lblAdviseTime.TabIndex = 203;
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            this.flexPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.txtContent);
            this.flexPanel1.Location = new System.Drawing.Point(7, 94);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Wrapped;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(382, 76);
            this.flexPanel1.TabIndex = 225;
            // 
            // txtContent
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.txtContent.Appearance = appearance13;
            this.txtContent.AutoSize = true;
            this.txtContent.BindEvents = null;
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtContent.Location = new System.Drawing.Point(0, 0);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(380, 16);
            this.txtContent.TabIndex = 25;
            this.txtContent.Text = "发 布 人：";
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(24, 203);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(130, 21);
            this.okButton.TabIndex = 226;
            this.okButton.Text = "确定(&O)";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // flexLabel7
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance14;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(5, 181);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(91, 16);
            this.flexLabel7.TabIndex = 227;
            this.flexLabel7.Text = "预计收货日期：";
            // 
            // DtpUpdateTime
            // 
            this.DtpUpdateTime.BindEvents = null;
            this.DtpUpdateTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.DtpUpdateTime.Location = new System.Drawing.Point(99, 176);
            this.DtpUpdateTime.Name = "DtpUpdateTime";
            this.DtpUpdateTime.Size = new System.Drawing.Size(115, 21);
            this.DtpUpdateTime.TabIndex = 228;
            this.DtpUpdateTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.DtpUpdateTime.Value = null;
            // 
            // DtpUpdateTime2
            // 
            this.DtpUpdateTime2.BindEvents = null;
            this.DtpUpdateTime2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.DtpUpdateTime2.Location = new System.Drawing.Point(240, 176);
            this.DtpUpdateTime2.Name = "DtpUpdateTime2";
            this.DtpUpdateTime2.Size = new System.Drawing.Size(115, 21);
            this.DtpUpdateTime2.TabIndex = 229;
            this.DtpUpdateTime2.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.DtpUpdateTime2.Value = null;
            // 
            // flexLabel8
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel8.Appearance = appearance15;
            this.flexLabel8.AutoSize = true;
            this.flexLabel8.BindEvents = null;
            this.flexLabel8.Location = new System.Drawing.Point(220, 180);
            this.flexLabel8.Name = "flexLabel8";
            this.flexLabel8.Size = new System.Drawing.Size(17, 16);
            this.flexLabel8.TabIndex = 230;
            this.flexLabel8.Text = "到";
            // 
            // hidetimer
            // 
            this.hidetimer.Interval = 10;
            this.hidetimer.Tick += new System.EventHandler(this.hidetimer_Tick);
            // 
            // flexLabel9
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance16;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(228, 33);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(66, 16);
            this.flexLabel9.TabIndex = 231;
            this.flexLabel9.Text = "始发基地：";
            // 
            // lblStartstation
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.lblStartstation.Appearance = appearance17;
            this.lblStartstation.AutoSize = true;
            this.lblStartstation.BindEvents = null;
            this.lblStartstation.Location = new System.Drawing.Point(289, 33);
            this.lblStartstation.Name = "lblStartstation";
            this.lblStartstation.Size = new System.Drawing.Size(66, 16);
            this.lblStartstation.TabIndex = 232;
            this.lblStartstation.Text = "始发基地：";
            // 
            // checkDatatimer
            // 
            this.checkDatatimer.Interval = 3000;
            this.checkDatatimer.Tick += new System.EventHandler(this.checkDatatimer_Tick);
            // 
            // BalloonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(401, 232);
            this.Controls.Add(this.lblStartstation);
            this.Controls.Add(this.flexLabel9);
            this.Controls.Add(this.flexLabel8);
            this.Controls.Add(this.DtpUpdateTime2);
            this.Controls.Add(this.flexLabel7);
            this.Controls.Add(this.DtpUpdateTime);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.flexPanel1);
            this.Controls.Add(this.lblFreeArrvialDate);
            this.Controls.Add(this.lblArrivalDate);
            this.Controls.Add(this.lblContainerCode);
            this.Controls.Add(this.lblCreateManName);
            this.Controls.Add(this.flexLabel1);
            this.Controls.Add(this.flexLabel2);
            this.Controls.Add(this.flexLabel5);
            this.Controls.Add(this.flexLabel6);
            this.Controls.Add(this.flexLabel4);
            this.Controls.Add(this.flexLabel3);
            this.Controls.Add(this.lblAdviser);
            this.Controls.Add(this.lblAdviseTime);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BalloonForm";
            this.Opacity = 0.9;
            this.Padding = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "客户端";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BalloonForm_FormClosing);
            this.Load += new System.EventHandler(this.BalloonForm_Load);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 提取Lable

        /// <summary>
        /// Gets or sets the text of the balloon tip. 
        /// </summary>
        /// <value>The balloon text.</value>
        public string BalloonText
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the back color of the balloon tip. 
        /// </summary>
        /// <value>The balloon back color.</value>
        public System.Drawing.Color BalloonBackColor
        {
            get
            {
                // Maps to the form's own BackColor, so setting it recolors the whole window.
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the fore color of the balloon tip. 
        /// </summary>
        /// <value>The balloon fore color.</value>
        public System.Drawing.Color BalloonForeColor
        {
            get
            {
                return label1.ForeColor;
            }
            set
            {
                label1.ForeColor = value;
            }
        }
        #endregion 提取Lable
        #region
        public int StayTime = 5000;
        /// <summary>
        /// Refresh callback run after a successful save or an auto-close; it may be null, and both
        /// call sites check for that.
        /// </summary>
        private ReSearchMsg _callback = null;
        /// <summary>
        /// FormClosing invokes it directly whenever isClickOk is false, so it must be non-null for
        /// any close by the user.
        /// </summary>
        private CloseCallback _closeCallback = null;
        private bool isClickOk=false;
        #endregion
        public BalloonForm(PortInfo info, ReSearchMsg callback, int count,CloseCallback closeCallback)
        {
            // The constructor shows the form itself through ScrollShow; callers need not call
            // Show().
            InitializeComponent();
            _count = count;
            _callback = callback;
            _closeCallback = closeCallback;

            //绑定数据
            _info = info;
            lblCreateManName.Text = _info.CreateManName;
            lblContainerCode.Text = _info.ContainerCode;
            // Without an arrival date the label keeps its designer text.
            if (_info.ArrivalDate.HasValue)
            {
                lblArrivalDate.Text =  FlexGUI.Common.SysConvert.DateToShort(_info.ArrivalDate.Value);
            }
            lblFreeArrvialDate.Text = FlexGUI.Common.SysConvert.DateToShort(_info.FreeArrvialDate); 
            txtContent.Text = _info.Info;
            lblStartstation.Text = _info.Startstation;
            //动态显示Form
            HeightMax = 260;
            // Both limits must be set before ScrollShow, which reads widthMax for the width and,
            // through Load, for the position.
            WidthMax = 369;

            ScrollShow();
            // Set after the form is shown and replaces the designer title; for example, a count of
            // 4 puts 4 into the format string.
            this.Text = string.Format("当前有{0}条海运消息,请及时处理", _count);
        }
        /// <summary>
        /// 窗体上升
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ScrollUp();
        }
        /// <summary>
        /// 最大高度
        /// </summary>
        public int HeightMax
        {
            get { return heightMax; }
            set { heightMax = value; }
        }
        public int WidthMax
        {
            get { return widthMax; }
            set { widthMax = value; }
        }
        /// <summary>
        /// 显示
        /// </summary>
        public void ScrollShow()
        {
            // Height is zeroed before Show() so the form appears collapsed; Show() fires Load,
            // which places it before the first scroll tick.
            Width = widthMax;
            Height = 0;
            Show();
            // Starts the slide-up; ScrollUp turns this timer off once the form is at full height.
            timer1.Enabled = true;
            // Polls every 3000 ms for the range being set elsewhere, from the moment the notice is
            // shown.
            checkDatatimer.Enabled = true;
        }
        /// <summary>
        /// 倒出式上升
        /// </summary>
        private void ScrollUp()
        {
            // Grows 3 px per 10 ms tick while moving up by the same amount, so the bottom edge
            // stays put. It stops on the first tick at or past heightMax, so it can overshoot by
            // up to 2 px.
            if (Height < heightMax)
            {
                // Worked example: from height 0, 87 ticks reach 261 px, about 0.87 s at the
                // nominal interval, and by then the form has moved 261 px up from its Load
                // position.
                Height += 3;
                Location = new Point(Location.X, Location.Y - 3);

            }
            else
            {
                timer1.Enabled = false;
            }
        }
        /// <summary>
        /// 倒出式下降
        /// </summary>
        private void ScrollDown()
        {
            // Mirror of ScrollUp: shrinks 3 px per tick, keeping the bottom edge fixed, until 3 px
            // or less remain.
            if (Height > 3)
            {
                Height -= 3;
                Location = new Point(Location.X, Location.Y + 3);
            }
            else
            {
                hidetimer.Enabled = false;
            }
        }
        /// <summary>
        /// 加载在右下角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BalloonForm_Load(object sender, EventArgs e)
        {
            // Uses the primary screen's working area, so the taskbar's space is left out.
            Screen area = System.Windows.Forms.Screen.PrimaryScreen;
            // Sits 20 px left of the working area's right edge, near its bottom; ScrollUp then
            // raises it. Example: width 1920 and widthMax 369 give X = 1531.
            Location = new Point(area.WorkingArea.Width - widthMax - 20, area.WorkingArea.Height - 34);
        }

        private void hidetimer_Tick(object sender, EventArgs e)
        {
            ScrollDown();
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BalloonForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timers are stopped first so no scroll or data-check tick fires against a form that
            // is closing.
            timer1.Enabled = false;
            hidetimer.Enabled = false;
            checkDatatimer.Enabled = false;
            // The close callback runs only when the user dismisses the notice, not after a save or
            // an automatic close.
            if (!isClickOk)
            {
                _closeCallback.Invoke();
            }
        }
        /// <summary>
        /// Both callback types take no arguments and return nothing; the form only invokes them.
        /// </summary>
        public delegate void ReSearchMsg();
        public delegate void CloseCallback();
        /// <summary>
        /// 更新预计收货日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Both pickers must hold a valid, non-null date before any comparison.
            if (DtpUpdateTime.IsDateValid && DtpUpdateTime.Value != null&&DtpUpdateTime2.IsDateValid&&DtpUpdateTime2.Value!=null)
            {
                // Reading DateTime here is safe only because the check above ensured both pickers
                // hold valid, non-null values.
                var date1 = DtpUpdateTime.DateTime;
                var date2 = DtpUpdateTime2.DateTime;
                // Equal start and end dates are accepted.
                if (date2 < date1)
                {
                    FlexGUI.Service.MessageService.ShowWarningOK( "开始日期不能大小结束日期");
                }
                else
                {
                    // Arrival check: when the start picker is Nullable the arrival-date comparison
                    // is skipped. A missing ArrivalDate compares against DateTime.MinValue, so any
                    // start date passes.
                    if (DtpUpdateTime.Nullable||(date1 >= _info.ArrivalDate.GetValueOrDefault()))
                    {
                        //更新数据
                        Result result = null;
                        // Saves the range under this record's ObjectID. Flag is read without a
                        // null check, so the call must return a result. An exception from the call
                        // leaves the click handler and the form stays open.
                        result = SystemDao.UpdatePortInfo_WillDeliveryDate(_info.ObjectID, date1, date2);
                        // Flag > 0 means saved. The message is shown either way; on failure the
                        // form stays open for another try.
                        if (result.Flag > 0)
                        {
                            FlexGUI.Service.MessageService.ShowWarningOK( result.Msg);
                            if (_callback != null)
                            {
                                // Runs while the form is still open, before isClickOk is set and
                                // Close is called.
                                _callback();
                            }
                            // Set before Close() so FormClosing sees it and does not run the close
                            // callback; the callback and refresh already happened here.
                            isClickOk = true;
                            Close();
                        }
                        else
                            FlexGUI.Service.MessageService.ShowWarningOK(result.Msg);
                    }
                    else
                    {
                        FlexGUI.Service.MessageService.ShowWarningOK("预计收货日期不能早于到港日期");
                    }
                }
            }
            else
            {
                FlexGUI.Service.MessageService.ShowWarningOK("预计收货日期格式不正确,请填写正确的日期格式");
            }
        }
        /// <summary>
        /// 检测数据是否是当前数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkDatatimer_Tick(object sender, EventArgs e)
        {
            // WinForms timer ticks run on the UI thread, so this lock only matters against other
            // threads that lock asyObject around curPortInfo.
            lock (PortInfoHelper.asyObject)
            {
                // Auto-close rule: the shared current record must be this notice's record (same
                // ObjectID) and already carry a delivery start date. The shared-state lock is held
                // through the callback and Close().
                if (PortInfoHelper.curPortInfo != null && PortInfoHelper.curPortInfo.ObjectID == _info.ObjectID && PortInfoHelper.curPortInfo.WillDeliveryStartDate != null)
                {
                    //重新查询
                    if (_callback != null)
                    {
                        // A callback that locks asyObject on this same thread does not block,
                        // because Monitor locks are reentrant.
                        _callback();
                    }
                    // Same rule as the OK path: the flag goes up before Close() so FormClosing
                    // skips the close callback.
                    isClickOk = true;
                    // Close fires FormClosing, which disables this timer, so the check runs no
                    // further ticks.
                    Close();
                }
            }
        }
    }
}
