/*
 * A modal dialog shows one port-arrival record and saves either its expected delivery range or its
 * actual receipt details. The caller constructs it, then calls SetPortInfo, then shows it.
 * SetPortInfo reloads the record into _info, fills the labels and pickers, and sets which pickers
 * are locked, which panels are visible and the dialog height. On commit, the handler takes the
 * branch matching whether _info has a WillDeliveryStartDate, validates the inputs and calls one of
 * two SystemDao updates. After a range save it also updates the shared PortInfoHelper.curPortInfo
 * under PortInfoHelper.asyObject.
 */
using System;
using CommonUI.BaseForm;
using CommonUI.Model;
using CommonUI.Authorization;
using CommonUI.DAO;
using System.Windows.Forms;
using FlexGUI.Service;
using FlexGUI.Common;
using FlexGUI.Controls;

namespace SystemInfo.Forms
{
    /// <summary>
    /// Port-arrival notice dialog with two stages: staff first save the expected delivery date
    /// range, then reopen the dialog to record the actual receipt, case counts, on-site claim and
    /// dealer remarks.
    /// </summary>
    public class mainForm : BaseDialog
    {
        private FlexLabel flexLabel4;
        private FlexLabel flexLabel3;
        private FlexLabel lblAdviser;
        private FlexLabel lblAdviseTime;
        private FlexLabel flexLabel1;
        private FlexLabel flexLabel2;
        private FlexLabel flexLabel5;
        private FlexLabel flexLabel6;
        private FlexLabel flexLabel7;
        private FlexLabel lblCreateManName;
        private FlexLabel lblContainerCode;
        private FlexLabel lblArrivalDate;
        private FlexLabel lblFreeArrvialDate;
        private FlexLabel flexLabel8;
        private FlexLabel flexLabel14;
        private FlexLabel lblSendInform;
        private FlexLabel WillSendDatelbl;
        /// <summary>
        /// Holds the counts, the on-site claim radio buttons and the dealer remark. SetPortInfo
        /// shows it only when a range is stored.
        /// </summary>
        private FlexPanel advancePanel;
        private FlexRichTextBox FranchiserRemarkTxt;
        private FlexLabel flexLabel13;
        private FlexRadioButton IfPayRB2;
        private FlexLabel flexLabel12;
        private FlexTextBox LackcountsTxt;
        private FlexRadioButton IfPayRB;
        private FlexLabel flexLabel11;
        private FlexLabel flexLabel10;
        private FlexTextBox ActualNatualcountsTxt;
        /// <summary>
        /// Holds the actual receipt date picker and the read-only actual send date label.
        /// </summary>
        private FlexPanel actualDatePanel;
        private FlexLabel ActuallSendDatelbl;
        private FlexLabel flexLabel9;
        protected FlexDateTimePicker DTPActualDate;
        private FlexLabel lblActualDate;
        private FlexPanel flexPanel2;
        private FlexPanel flexPanel1;
        private FlexLabel txtContent;
        private FlexLabel flexLabel15;
        /// <summary>
        /// End of the expected delivery range; DtpUpdateTime is its start.
        /// </summary>
        protected FlexDateTimePicker DtpUpdateTime2;
        protected FlexDateTimePicker DtpUpdateTime;
        private FlexLabel lblWillArrivalDate;
        private FlexLabel flexLabel17;
        private FlexLabel flexLabel18;
        private FlexLabel lblStartstation;
        private FlexLabel flexLabel19;
        /// <summary>
        /// Null until SetPortInfo runs. Both commit branches, the picker locking and the panel
        /// layout are chosen from this object, not from the caller's copy.
        /// </summary>
        private PortInfo _info = null;
       
        private System.ComponentModel.IContainer components = null;

        public mainForm()
        {
            
            // Creates every control that SetPortInfo and the commit handler read, so it must run
            // before anything else in the form.
            this.InitializeComponent();
            // Cancel only closes the dialog; nothing entered is written back.
            this.BtnCancelClick += ShowNewsForm_BtnCancelClick;
            this.BtnCommitClick += ShowNewsForm_BtnCommitClick;
            // InitializeComponent sets ReadOnly to true, so this has to run after it or the dialog
            // stays read-only.
            this.ReadOnly = false; 
        }

        void ShowNewsForm_BtnCommitClick(object sender, EventArgs e)
        {
            // Both range pickers must hold valid dates even in the second stage. There they are
            // disabled but filled from the stored range, so this check still passes.
            if (DtpUpdateTime.IsDateValid && DtpUpdateTime.Value != null
                && DtpUpdateTime2.IsDateValid && DtpUpdateTime2.Value != null)
            {
                // Every path that gets past the validations assigns result before the shared Flag
                // check below.
                Result result = null;

                //预计收货开始
                if (_info.WillDeliveryStartDate != null ) {
                    // The picker being empty or unparseable stops the save before any count is
                    // read.
                    if (!DTPActualDate.IsDateValid ||DTPActualDate.Value ==null) { //判断实际日期是否输入了
                        MessageService.ShowWarningOK("实际收货日期格式不正确,请填写正确的日期格式");
                        return;
                    }else if(_info.WillDeliveryStartDate !=null ){
                        int actualCount = 0;
                        int lackCount = 0;
                        // On empty or non-numeric text, TryParse leaves the count at 0, so blank
                        // fields are saved as zero.
                        int.TryParse(ActualNatualcountsTxt.Text, out actualCount);
                        int.TryParse(LackcountsTxt.Text, out lackCount);
                        // The on-site claim is sent as 1 for yes and 0 for no, which matches how
                        // SetPortInfo reads IfPay back.
                        result = SystemDao.UpdatePortInfo_ActuallSendDate(_info.ObjectID, DTPActualDate.DateTime, 
                            actualCount,lackCount,IfPayRB.Checked?1:0,FranchiserRemarkTxt.Text);
                    }
                    
                }
                else
                {
                    // The comparison includes the time of day. An end a day before the start is
                    // rejected, and equal values pass because only endDate < startDate fails.
                    DateTime startDate= DtpUpdateTime.DateTime;
                    DateTime endDate = DtpUpdateTime2.DateTime;
                    if (endDate < startDate)
                    {
                        MessageService.ShowWarningOK("开始日期不能大小结束日期");
                        return;
                    }

                    // With a lifted comparison, a null ArrivalDate makes this false, so the check
                    // is skipped when no arrival date is stored.
                    if (!DtpUpdateTime.Nullable && (startDate < _info.ArrivalDate)) { //如果不可以为空  预计收货日期不能小于到港日期
                        MessageService.ShowWarningOK("预计收货日期不能早于到港日期");
                        return;
                    }
                    // This stage sends only the range; the count, claim and remark fields are not
                    // saved here.
                    result = SystemDao.UpdatePortInfo_WillDeliveryDate(_info.ObjectID, startDate, endDate);
                    
                    // The shared current record is updated under its lock, and only when the save
                    // succeeded and it is the same record shown here.
                    lock (PortInfoHelper.asyObject)
                    {
                        // Only the two range dates are copied into the shared record; its other
                        // fields are left as they were.
                        if (result.Flag > 0 && PortInfoHelper.curPortInfo.ObjectID == _info.ObjectID)
                        {
                            PortInfoHelper.curPortInfo.WillDeliveryStartDate = startDate;
                            PortInfoHelper.curPortInfo.WillDeliveryEndDate = endDate;
                        }
                    }
                }
                // The server message is shown on both success and failure; only success closes the
                // dialog.
                if (result.Flag > 0)
                {
                    MessageService.ShowWarningOK(result.Msg);
                    this.Close();
                }
                else MessageService.ShowWarningOK(result.Msg);
            }
            else
            {
                MessageService.ShowWarningOK("预计收货日期格式不正确,请填写正确的日期格式");
            }
        }

        /// <summary>
        /// Must be called before the dialog is shown, because commit reads _info. The record is
        /// reloaded by ObjectID, so the dialog shows the stored state rather than the caller's
        /// copy.
        /// </summary>
        public void SetPortInfo(PortInfo info)
        {
            // Only info.ObjectID is read from the argument; everything shown comes from the
            // reloaded record.
            _info = SystemDao.GetPortInfo(info.ObjectID);
            
            this.FormTitle = "到港通知";
            lblCreateManName.Text = _info.CreateManName;
            lblContainerCode.Text = _info.ContainerCode;
            // When ArrivalDate is null the label is left as it was, which is empty on a freshly
            // constructed dialog.
            if (_info.ArrivalDate != null)
            {
                lblArrivalDate.Text = SysConvert.DateToShort(_info.ArrivalDate.Value);
            }
            lblFreeArrvialDate.Text = SysConvert.DateToShort(_info.FreeArrvialDate);
            txtContent.Text = _info.Info;
            lblWillArrivalDate.Text = SysConvert.DateToShort(_info.WillArrivalDate);
            // This and lblWillArrivalDate replace the designer placeholder text "11111".
            lblStartstation.Text = _info.Startstation;
           
            // Once an actual receipt date is stored, the picker is filled and locked, so it cannot
            // be entered twice.
            if (_info.ActualDeliveryDate == null)
            {
                // All empty pickers use DtpUpdateTime's NullText, so the actual date picker shows
                // the same empty marker as the range pickers.
                DTPActualDate.Value = DtpUpdateTime.NullText;
                DTPActualDate.Enabled = true;
            }
            else
            {
                // Filled through Text with the short date string, the same format the labels on
                // this dialog use.
                DTPActualDate.Text = SysConvert.DateToShort(_info.ActualDeliveryDate.Value);
                DTPActualDate.Enabled = false;
            }
            // Once a range is saved, both pickers are locked, which moves the dialog into its
            // second stage.
            if (_info.WillDeliveryStartDate == null)
            {
                // Both range pickers are cleared and enabled together, so in the first stage the
                // user sets both ends of the range.
                DtpUpdateTime.Value = DtpUpdateTime.NullText;
                DtpUpdateTime2.Value = DtpUpdateTime.NullText;
                DtpUpdateTime.Enabled = true;
                DtpUpdateTime2.Enabled = true;
            }
            else
            {
                DtpUpdateTime.Text = SysConvert.DateToShort(_info.WillDeliveryStartDate.Value);
                DtpUpdateTime.Enabled = false;
                DtpUpdateTime2.Text = SysConvert.DateToShort(_info.WillDeliveryEndDate.Value);
                DtpUpdateTime2.Enabled = false;
            }
            // The send notice, the expected send dates and the actual send date are only
            // displayed; commit never writes them.
            lblSendInform.Text = _info.SendInform;
            if (_info.WillSendStartDate == null)
            {
                // Cleared explicitly because the designer fills these labels with the placeholder
                // "flexLabel15".
                WillSendDatelbl.Text ="";
            }
            else
            {
                // Shown as "start 到 end". This assumes the end date is set whenever the start date
                // is.
                WillSendDatelbl.Text = SysConvert.DateToShort(_info.WillSendStartDate.Value) + " 到 " + SysConvert.DateToShort(_info.WillSendEndDate.Value);
            }
            if (_info.ActuallSendDate == null)
            {
                ActuallSendDatelbl.Text = "";
            }
            else
            {
                ActuallSendDatelbl.Text = SysConvert.DateToShort(_info.ActuallSendDate.Value);
            }
            // The stored counts are shown as text, and commit turns them back into integers with
            // int.TryParse.
            ActualNatualcountsTxt.Text = _info.ActualNatualcounts.ToString();
            LackcountsTxt.Text = _info.Lackcounts.ToString();
                // Both buttons are cleared first so that exactly one ends up checked. Any IfPay
                // value other than 1 shows as no.
                IfPayRB.Checked = false;
                IfPayRB2.Checked = false;
                if (_info.IfPay == 1)
                {
                    IfPayRB.Checked = true;
                }
                else
                {
                    IfPayRB2.Checked = true;
                } 
                // When FranchiserRemark is null, the remark box keeps its current text, which
                // starts empty from the designer.
                if (_info.FranchiserRemark != null) { 
                    FranchiserRemarkTxt.Text = _info.FranchiserRemark.ToString();
                }
                // The receipt panels are shown, and the dialog is enlarged from 351 to 544, only
                // once an expected range exists. That matches the branch taken on commit.
                if (_info.WillDeliveryStartDate != null)
                {
                    this.Height = 544;
                    actualDatePanel.Visible = true;
                    advancePanel.Visible = true;
                }
                else {
                    // Same test as the range picker lock above, so the receipt panels are hidden
                    // exactly while the range pickers are editable.
                    this.Height = 351;
                    actualDatePanel.Visible = false;
                    advancePanel.Visible = false;
                }
        }

        void ShowNewsForm_BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent but empty; all data loading happens in SetPortInfo.
        /// </summary>
        private void ShowPortInfoForm_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs only on an explicit Dispose; the base call afterwards releases the form's child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and positions all controls. It sets ReadOnly to true and FormTitle to empty; the
        /// constructor and SetPortInfo overwrite them afterwards. The three panels docked to the
        /// bottom stack upward in reverse order of adding: advancePanel lowest, then
        /// actualDatePanel, then flexPanel2.
        /// </summary>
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook4 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.lblAdviser = new FlexGUI.Controls.FlexLabel();
            this.lblAdviseTime = new FlexGUI.Controls.FlexLabel();
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel6 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel7 = new FlexGUI.Controls.FlexLabel();
            this.lblCreateManName = new FlexGUI.Controls.FlexLabel();
            this.lblContainerCode = new FlexGUI.Controls.FlexLabel();
            this.lblArrivalDate = new FlexGUI.Controls.FlexLabel();
            this.lblFreeArrvialDate = new FlexGUI.Controls.FlexLabel();
            this.flexLabel8 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel14 = new FlexGUI.Controls.FlexLabel();
            this.lblSendInform = new FlexGUI.Controls.FlexLabel();
            this.WillSendDatelbl = new FlexGUI.Controls.FlexLabel();
            this.advancePanel = new FlexGUI.Controls.FlexPanel();
            this.FranchiserRemarkTxt = new FlexGUI.Controls.FlexRichTextBox();
            this.flexLabel13 = new FlexGUI.Controls.FlexLabel();
            this.IfPayRB2 = new FlexGUI.Controls.FlexRadioButton();
            this.flexLabel12 = new FlexGUI.Controls.FlexLabel();
            this.LackcountsTxt = new FlexGUI.Controls.FlexTextBox();
            this.IfPayRB = new FlexGUI.Controls.FlexRadioButton();
            this.flexLabel11 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel10 = new FlexGUI.Controls.FlexLabel();
            this.ActualNatualcountsTxt = new FlexGUI.Controls.FlexTextBox();
            this.actualDatePanel = new FlexGUI.Controls.FlexPanel();
            this.ActuallSendDatelbl = new FlexGUI.Controls.FlexLabel();
            this.flexLabel9 = new FlexGUI.Controls.FlexLabel();
            this.DTPActualDate = new FlexGUI.Controls.FlexDateTimePicker();
            this.lblActualDate = new FlexGUI.Controls.FlexLabel();
            this.flexPanel2 = new FlexGUI.Controls.FlexPanel();
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.txtContent = new FlexGUI.Controls.FlexLabel();
            this.flexLabel15 = new FlexGUI.Controls.FlexLabel();
            this.DtpUpdateTime2 = new FlexGUI.Controls.FlexDateTimePicker();
            this.DtpUpdateTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.lblWillArrivalDate = new FlexGUI.Controls.FlexLabel();
            this.flexLabel17 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel18 = new FlexGUI.Controls.FlexLabel();
            this.lblStartstation = new FlexGUI.Controls.FlexLabel();
            this.flexLabel19 = new FlexGUI.Controls.FlexLabel();
            this.advancePanel.ClientArea.SuspendLayout();
            this.advancePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LackcountsTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualNatualcountsTxt)).BeginInit();
            this.actualDatePanel.ClientArea.SuspendLayout();
            this.actualDatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DTPActualDate)).BeginInit();
            this.flexPanel2.ClientArea.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).BeginInit();
            this.SuspendLayout();
            // 
            // flexLabel4
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance1;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(69, 60);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(54, 16);
            this.flexLabel4.TabIndex = 22;
            this.flexLabel4.Text = "承运商：";
            // 
            // flexLabel3
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance2;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(324, 61);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 21;
            this.flexLabel3.Text = "海运柜号：";
            // 
            // lblAdviser
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblAdviser.Appearance = appearance3;
            this.lblAdviser.AutoSize = true;
            this.lblAdviser.BindEvents = null;
            this.lblAdviser.Location = new System.Drawing.Point(83, 61);
            this.lblAdviser.Name = "lblAdviser";
            this.lblAdviser.Size = new System.Drawing.Size(0, 0);
            this.lblAdviser.TabIndex = 22;
            // 
            // lblAdviseTime
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblAdviseTime.Appearance = appearance4;
            this.lblAdviseTime.AutoSize = true;
            this.lblAdviseTime.BindEvents = null;
            this.lblAdviseTime.Location = new System.Drawing.Point(324, 61);
            this.lblAdviseTime.Name = "lblAdviseTime";
            this.lblAdviseTime.Size = new System.Drawing.Size(0, 0);
            this.lblAdviseTime.TabIndex = 22;
            // 
            // flexLabel1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance5;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(57, 85);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 27;
            this.flexLabel1.Text = "到港日期：";
            // 
            // flexLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance6;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(274, 83);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(116, 16);
            this.flexLabel2.TabIndex = 24;
            this.flexLabel2.Text = "免费堆存截止日期：";
            // 
            // flexLabel5
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance7;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(83, 83);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(0, 0);
            this.flexLabel5.TabIndex = 26;
            // 
            // flexLabel6
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel6.Appearance = appearance8;
            this.flexLabel6.AutoSize = true;
            this.flexLabel6.BindEvents = null;
            this.flexLabel6.Location = new System.Drawing.Point(324, 83);
            this.flexLabel6.Name = "flexLabel6";
            this.flexLabel6.Size = new System.Drawing.Size(0, 0);
            this.flexLabel6.TabIndex = 25;
            // 
            // flexLabel7
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel7.Appearance = appearance9;
            this.flexLabel7.AutoSize = true;
            this.flexLabel7.BindEvents = null;
            this.flexLabel7.Location = new System.Drawing.Point(413, 13);
            this.flexLabel7.Name = "flexLabel7";
            this.flexLabel7.Size = new System.Drawing.Size(91, 16);
            this.flexLabel7.TabIndex = 28;
            this.flexLabel7.Text = "预计收货日期：";
            // 
            // lblCreateManName
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblCreateManName.Appearance = appearance10;
            this.lblCreateManName.AutoSize = true;
            this.lblCreateManName.BindEvents = null;
            this.lblCreateManName.Location = new System.Drawing.Point(113, 60);
            this.lblCreateManName.Name = "lblCreateManName";
            this.lblCreateManName.Size = new System.Drawing.Size(0, 0);
            this.lblCreateManName.TabIndex = 197;
            // 
            // lblContainerCode
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblContainerCode.Appearance = appearance11;
            this.lblContainerCode.AutoSize = true;
            this.lblContainerCode.BindEvents = null;
            this.lblContainerCode.Location = new System.Drawing.Point(383, 61);
            this.lblContainerCode.Name = "lblContainerCode";
            this.lblContainerCode.Size = new System.Drawing.Size(0, 0);
            this.lblContainerCode.TabIndex = 198;
            // 
            // lblArrivalDate
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblArrivalDate.Appearance = appearance12;
            this.lblArrivalDate.AutoSize = true;
            this.lblArrivalDate.BindEvents = null;
            this.lblArrivalDate.Location = new System.Drawing.Point(113, 85);
            this.lblArrivalDate.Name = "lblArrivalDate";
            this.lblArrivalDate.Size = new System.Drawing.Size(0, 0);
            this.lblArrivalDate.TabIndex = 199;
            // 
            // lblFreeArrvialDate
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeArrvialDate.Appearance = appearance13;
            this.lblFreeArrvialDate.AutoSize = true;
            this.lblFreeArrvialDate.BindEvents = null;
            this.lblFreeArrvialDate.Location = new System.Drawing.Point(383, 85);
            this.lblFreeArrvialDate.Name = "lblFreeArrvialDate";
            this.lblFreeArrvialDate.Size = new System.Drawing.Size(0, 0);
            this.lblFreeArrvialDate.TabIndex = 200;
            // 
            // flexLabel8
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel8.Appearance = appearance14;
            this.flexLabel8.AutoSize = true;
            this.flexLabel8.BindEvents = null;
            this.flexLabel8.Location = new System.Drawing.Point(78, 12);
            this.flexLabel8.Name = "flexLabel8";
            this.flexLabel8.Size = new System.Drawing.Size(91, 16);
            this.flexLabel8.TabIndex = 203;
            this.flexLabel8.Text = "预计送货日期：";
            // 
            // flexLabel14
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel14.Appearance = appearance15;
            this.flexLabel14.AutoSize = true;
            this.flexLabel14.BindEvents = null;
            this.flexLabel14.Location = new System.Drawing.Point(507, 83);
            this.flexLabel14.Name = "flexLabel14";
            this.flexLabel14.Size = new System.Drawing.Size(91, 16);
            this.flexLabel14.TabIndex = 217;
            this.flexLabel14.Text = "发运通知单号：";
            // 
            // lblSendInform
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.lblSendInform.Appearance = appearance16;
            this.lblSendInform.AutoSize = true;
            this.lblSendInform.BindEvents = null;
            this.lblSendInform.Location = new System.Drawing.Point(591, 84);
            this.lblSendInform.Name = "lblSendInform";
            this.lblSendInform.Size = new System.Drawing.Size(73, 14);
            this.lblSendInform.TabIndex = 218;
            this.lblSendInform.Text = "flexLabel15";
            // 
            // WillSendDatelbl
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.WillSendDatelbl.Appearance = appearance17;
            this.WillSendDatelbl.AutoSize = true;
            this.WillSendDatelbl.BindEvents = null;
            this.WillSendDatelbl.Location = new System.Drawing.Point(175, 12);
            this.WillSendDatelbl.Name = "WillSendDatelbl";
            this.WillSendDatelbl.Size = new System.Drawing.Size(73, 14);
            this.WillSendDatelbl.TabIndex = 219;
            this.WillSendDatelbl.Text = "flexLabel15";
            // 
            // advancePanel
            // 
            this.advancePanel.BindEvents = null;
            // 
            // advancePanel.ClientArea
            // 
            this.advancePanel.ClientArea.Controls.Add(this.FranchiserRemarkTxt);
            this.advancePanel.ClientArea.Controls.Add(this.flexLabel13);
            this.advancePanel.ClientArea.Controls.Add(this.IfPayRB2);
            this.advancePanel.ClientArea.Controls.Add(this.flexLabel12);
            this.advancePanel.ClientArea.Controls.Add(this.LackcountsTxt);
            this.advancePanel.ClientArea.Controls.Add(this.IfPayRB);
            this.advancePanel.ClientArea.Controls.Add(this.flexLabel11);
            this.advancePanel.ClientArea.Controls.Add(this.flexLabel10);
            this.advancePanel.ClientArea.Controls.Add(this.ActualNatualcountsTxt);
            this.advancePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.advancePanel.Location = new System.Drawing.Point(0, 323);
            this.advancePanel.Name = "advancePanel";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            this.advancePanel.ScrollBarLook = scrollBarLook1;
            this.advancePanel.Size = new System.Drawing.Size(795, 156);
            this.advancePanel.TabIndex = 221;
            // 
            // FranchiserRemarkTxt
            // 
            this.FranchiserRemarkTxt.BindEvents = null;
            this.FranchiserRemarkTxt.Location = new System.Drawing.Point(163, 63);
            this.FranchiserRemarkTxt.Name = "FranchiserRemarkTxt";
            this.FranchiserRemarkTxt.Size = new System.Drawing.Size(495, 85);
            this.FranchiserRemarkTxt.TabIndex = 225;
            this.FranchiserRemarkTxt.Text = "";
            // 
            // flexLabel13
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel13.Appearance = appearance18;
            this.flexLabel13.AutoSize = true;
            this.flexLabel13.BindEvents = null;
            this.flexLabel13.Location = new System.Drawing.Point(87, 64);
            this.flexLabel13.Name = "flexLabel13";
            this.flexLabel13.Size = new System.Drawing.Size(79, 16);
            this.flexLabel13.TabIndex = 224;
            this.flexLabel13.Text = "经销商备注：";
            // 
            // IfPayRB2
            // 
            this.IfPayRB2.AutoSize = true;
            this.IfPayRB2.BindEvents = null;
            this.IfPayRB2.Location = new System.Drawing.Point(213, 40);
            this.IfPayRB2.Name = "IfPayRB2";
            this.IfPayRB2.Size = new System.Drawing.Size(35, 16);
            this.IfPayRB2.TabIndex = 223;
            this.IfPayRB2.TabStop = true;
            this.IfPayRB2.Text = "否";
            this.IfPayRB2.UseVisualStyleBackColor = true;
            // 
            // flexLabel12
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel12.Appearance = appearance19;
            this.flexLabel12.AutoSize = true;
            this.flexLabel12.BindEvents = null;
            this.flexLabel12.Location = new System.Drawing.Point(75, 42);
            this.flexLabel12.Name = "flexLabel12";
            this.flexLabel12.Size = new System.Drawing.Size(91, 16);
            this.flexLabel12.TabIndex = 221;
            this.flexLabel12.Text = "是否当场理赔：";
            // 
            // LackcountsTxt
            // 
            this.LackcountsTxt.BindEvents = null;
            this.LackcountsTxt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.LackcountsTxt.Location = new System.Drawing.Point(507, 9);
            this.LackcountsTxt.Name = "LackcountsTxt";
            this.LackcountsTxt.Required = false;
            this.LackcountsTxt.Size = new System.Drawing.Size(152, 21);
            this.LackcountsTxt.TabIndex = 220;
            this.LackcountsTxt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // IfPayRB
            // 
            this.IfPayRB.AutoSize = true;
            this.IfPayRB.BindEvents = null;
            this.IfPayRB.Location = new System.Drawing.Point(172, 40);
            this.IfPayRB.Name = "IfPayRB";
            this.IfPayRB.Size = new System.Drawing.Size(35, 16);
            this.IfPayRB.TabIndex = 222;
            this.IfPayRB.TabStop = true;
            this.IfPayRB.Text = "是";
            this.IfPayRB.UseVisualStyleBackColor = true;
            // 
            // flexLabel11
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel11.Appearance = appearance20;
            this.flexLabel11.AutoSize = true;
            this.flexLabel11.BindEvents = null;
            this.flexLabel11.Location = new System.Drawing.Point(342, 14);
            this.flexLabel11.Name = "flexLabel11";
            this.flexLabel11.Size = new System.Drawing.Size(178, 16);
            this.flexLabel11.TabIndex = 219;
            this.flexLabel11.Text = "货损及短少自然箱数(正常品)：";
            // 
            // flexLabel10
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel10.Appearance = appearance21;
            this.flexLabel10.AutoSize = true;
            this.flexLabel10.BindEvents = null;
            this.flexLabel10.Location = new System.Drawing.Point(26, 15);
            this.flexLabel10.Name = "flexLabel10";
            this.flexLabel10.Size = new System.Drawing.Size(140, 16);
            this.flexLabel10.TabIndex = 218;
            this.flexLabel10.Text = "实收自然箱数(正常品)：";
            // 
            // ActualNatualcountsTxt
            // 
            appearance22.BackColor = System.Drawing.Color.LightYellow;
            this.ActualNatualcountsTxt.Appearance = appearance22;
            this.ActualNatualcountsTxt.BackColor = System.Drawing.Color.LightYellow;
            this.ActualNatualcountsTxt.BindEvents = null;
            this.ActualNatualcountsTxt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.ActualNatualcountsTxt.Location = new System.Drawing.Point(172, 10);
            this.ActualNatualcountsTxt.Name = "ActualNatualcountsTxt";
            this.ActualNatualcountsTxt.Required = false;
            this.ActualNatualcountsTxt.Size = new System.Drawing.Size(152, 21);
            this.ActualNatualcountsTxt.TabIndex = 217;
            this.ActualNatualcountsTxt.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // actualDatePanel
            // 
            this.actualDatePanel.BindEvents = null;
            // 
            // actualDatePanel.ClientArea
            // 
            this.actualDatePanel.ClientArea.Controls.Add(this.ActuallSendDatelbl);
            this.actualDatePanel.ClientArea.Controls.Add(this.flexLabel9);
            this.actualDatePanel.ClientArea.Controls.Add(this.DTPActualDate);
            this.actualDatePanel.ClientArea.Controls.Add(this.lblActualDate);
            this.actualDatePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.actualDatePanel.Location = new System.Drawing.Point(0, 286);
            this.actualDatePanel.Name = "actualDatePanel";
            scrollBarLook2.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            this.actualDatePanel.ScrollBarLook = scrollBarLook2;
            this.actualDatePanel.Size = new System.Drawing.Size(795, 37);
            this.actualDatePanel.TabIndex = 222;
            // 
            // ActuallSendDatelbl
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.ActuallSendDatelbl.Appearance = appearance23;
            this.ActuallSendDatelbl.AutoSize = true;
            this.ActuallSendDatelbl.BindEvents = null;
            this.ActuallSendDatelbl.Location = new System.Drawing.Point(174, 11);
            this.ActuallSendDatelbl.Name = "ActuallSendDatelbl";
            this.ActuallSendDatelbl.Size = new System.Drawing.Size(73, 14);
            this.ActuallSendDatelbl.TabIndex = 224;
            this.ActuallSendDatelbl.Text = "flexLabel15";
            // 
            // flexLabel9
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel9.Appearance = appearance24;
            this.flexLabel9.AutoSize = true;
            this.flexLabel9.BindEvents = null;
            this.flexLabel9.Location = new System.Drawing.Point(77, 12);
            this.flexLabel9.Name = "flexLabel9";
            this.flexLabel9.Size = new System.Drawing.Size(91, 16);
            this.flexLabel9.TabIndex = 223;
            this.flexLabel9.Text = "实际送货日期：";
            // 
            // DTPActualDate
            // 
            this.DTPActualDate.BindEvents = null;
            this.DTPActualDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.DTPActualDate.Location = new System.Drawing.Point(509, 7);
            this.DTPActualDate.Name = "DTPActualDate";
            this.DTPActualDate.Size = new System.Drawing.Size(112, 21);
            this.DTPActualDate.TabIndex = 222;
            this.DTPActualDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblActualDate
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.lblActualDate.Appearance = appearance25;
            this.lblActualDate.AutoSize = true;
            this.lblActualDate.BindEvents = null;
            this.lblActualDate.Location = new System.Drawing.Point(413, 11);
            this.lblActualDate.Name = "lblActualDate";
            this.lblActualDate.Size = new System.Drawing.Size(91, 16);
            this.lblActualDate.TabIndex = 221;
            this.lblActualDate.Text = "实际收货日期：";
            // 
            // flexPanel2
            // 
            this.flexPanel2.BindEvents = null;
            // 
            // flexPanel2.ClientArea
            // 
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel15);
            this.flexPanel2.ClientArea.Controls.Add(this.DtpUpdateTime2);
            this.flexPanel2.ClientArea.Controls.Add(this.DtpUpdateTime);
            this.flexPanel2.ClientArea.Controls.Add(this.WillSendDatelbl);
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel7);
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel8);
            this.flexPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexPanel2.Location = new System.Drawing.Point(0, 246);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook3.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            this.flexPanel2.ScrollBarLook = scrollBarLook3;
            this.flexPanel2.Size = new System.Drawing.Size(795, 40);
            this.flexPanel2.TabIndex = 223;
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            this.flexPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // flexPanel1.ClientArea
            // 
            this.flexPanel1.ClientArea.Controls.Add(this.txtContent);
            this.flexPanel1.Location = new System.Drawing.Point(12, 129);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook4.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            this.flexPanel1.ScrollBarLook = scrollBarLook4;
            this.flexPanel1.Size = new System.Drawing.Size(771, 116);
            this.flexPanel1.TabIndex = 224;
            // 
            // txtContent
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.txtContent.Appearance = appearance26;
            this.txtContent.AutoSize = true;
            this.txtContent.BindEvents = null;
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtContent.Location = new System.Drawing.Point(0, 0);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(769, 16);
            this.txtContent.TabIndex = 25;
            this.txtContent.Text = "发 布 人：";
            // 
            // flexLabel15
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel15.Appearance = appearance27;
            this.flexLabel15.AutoSize = true;
            this.flexLabel15.BindEvents = null;
            this.flexLabel15.Location = new System.Drawing.Point(624, 13);
            this.flexLabel15.Name = "flexLabel15";
            this.flexLabel15.Size = new System.Drawing.Size(17, 16);
            this.flexLabel15.TabIndex = 233;
            this.flexLabel15.Text = "到";
            // 
            // DtpUpdateTime2
            // 
            this.DtpUpdateTime2.BindEvents = null;
            this.DtpUpdateTime2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.DtpUpdateTime2.Location = new System.Drawing.Point(644, 9);
            this.DtpUpdateTime2.Name = "DtpUpdateTime2";
            this.DtpUpdateTime2.Size = new System.Drawing.Size(115, 21);
            this.DtpUpdateTime2.TabIndex = 232;
            this.DtpUpdateTime2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DtpUpdateTime
            // 
            this.DtpUpdateTime.BindEvents = null;
            this.DtpUpdateTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.DtpUpdateTime.Location = new System.Drawing.Point(506, 9);
            this.DtpUpdateTime.Name = "DtpUpdateTime";
            this.DtpUpdateTime.Size = new System.Drawing.Size(115, 21);
            this.DtpUpdateTime.TabIndex = 231;
            this.DtpUpdateTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblWillArrivalDate
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.lblWillArrivalDate.Appearance = appearance28;
            this.lblWillArrivalDate.AutoSize = true;
            this.lblWillArrivalDate.BindEvents = null;
            this.lblWillArrivalDate.Location = new System.Drawing.Point(588, 60);
            this.lblWillArrivalDate.Name = "lblWillArrivalDate";
            this.lblWillArrivalDate.Size = new System.Drawing.Size(35, 14);
            this.lblWillArrivalDate.TabIndex = 227;
            this.lblWillArrivalDate.Text = "11111";
            // 
            // flexLabel17
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel17.Appearance = appearance29;
            this.flexLabel17.AutoSize = true;
            this.flexLabel17.BindEvents = null;
            this.flexLabel17.Location = new System.Drawing.Point(507, 58);
            this.flexLabel17.Name = "flexLabel17";
            this.flexLabel17.Size = new System.Drawing.Size(91, 16);
            this.flexLabel17.TabIndex = 226;
            this.flexLabel17.Text = "预计到港日期：";
            // 
            // flexLabel18
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel18.Appearance = appearance30;
            this.flexLabel18.AutoSize = true;
            this.flexLabel18.BindEvents = null;
            this.flexLabel18.Location = new System.Drawing.Point(558, 58);
            this.flexLabel18.Name = "flexLabel18";
            this.flexLabel18.Size = new System.Drawing.Size(0, 0);
            this.flexLabel18.TabIndex = 225;
            // 
            // lblStartstation
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.lblStartstation.Appearance = appearance31;
            this.lblStartstation.AutoSize = true;
            this.lblStartstation.BindEvents = null;
            this.lblStartstation.Location = new System.Drawing.Point(113, 109);
            this.lblStartstation.Name = "lblStartstation";
            this.lblStartstation.Size = new System.Drawing.Size(35, 14);
            this.lblStartstation.TabIndex = 229;
            this.lblStartstation.Text = "11111";
            // 
            // flexLabel19
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel19.Appearance = appearance32;
            this.flexLabel19.AutoSize = true;
            this.flexLabel19.BindEvents = null;
            this.flexLabel19.Location = new System.Drawing.Point(57, 109);
            this.flexLabel19.Name = "flexLabel19";
            this.flexLabel19.Size = new System.Drawing.Size(66, 16);
            this.flexLabel19.TabIndex = 228;
            this.flexLabel19.Text = "始发基地：";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BtnCancelText = "关  闭";
            this.ClientSize = new System.Drawing.Size(795, 516);
            this.Controls.Add(this.lblStartstation);
            this.Controls.Add(this.flexLabel19);
            this.Controls.Add(this.lblWillArrivalDate);
            this.Controls.Add(this.flexLabel17);
            this.Controls.Add(this.flexLabel18);
            this.Controls.Add(this.flexPanel1);
            this.Controls.Add(this.flexPanel2);
            this.Controls.Add(this.actualDatePanel);
            this.Controls.Add(this.advancePanel);
            this.Controls.Add(this.lblSendInform);
            this.Controls.Add(this.flexLabel14);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormImage = global::SystemInfo.Properties.Resources.newspaper;
            this.FormTitle = "";
            this.HideDialogButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mainForm";
            this.ReadOnly = true;
            this.Text = "";
            this.Load += new System.EventHandler(this.ShowPortInfoForm_Load);
            this.Controls.SetChildIndex(this.lblAdviseTime, 0);
            this.Controls.SetChildIndex(this.lblAdviser, 0);
            this.Controls.SetChildIndex(this.flexLabel3, 0);
            this.Controls.SetChildIndex(this.flexLabel4, 0);
            this.Controls.SetChildIndex(this.flexLabel6, 0);
            this.Controls.SetChildIndex(this.flexLabel5, 0);
            this.Controls.SetChildIndex(this.flexLabel2, 0);
            this.Controls.SetChildIndex(this.flexLabel1, 0);
            this.Controls.SetChildIndex(this.lblCreateManName, 0);
            this.Controls.SetChildIndex(this.lblContainerCode, 0);
            this.Controls.SetChildIndex(this.lblArrivalDate, 0);
            this.Controls.SetChildIndex(this.lblFreeArrvialDate, 0);
            this.Controls.SetChildIndex(this.flexLabel14, 0);
            this.Controls.SetChildIndex(this.lblSendInform, 0);
            this.Controls.SetChildIndex(this.advancePanel, 0);
            this.Controls.SetChildIndex(this.actualDatePanel, 0);
            this.Controls.SetChildIndex(this.flexPanel2, 0);
            this.Controls.SetChildIndex(this.flexPanel1, 0);
            this.Controls.SetChildIndex(this.flexLabel18, 0);
            this.Controls.SetChildIndex(this.flexLabel17, 0);
            this.Controls.SetChildIndex(this.lblWillArrivalDate, 0);
            this.Controls.SetChildIndex(this.flexLabel19, 0);
            this.Controls.SetChildIndex(this.lblStartstation, 0);
            this.advancePanel.ClientArea.ResumeLayout(false);
            this.advancePanel.ClientArea.PerformLayout();
            this.advancePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LackcountsTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualNatualcountsTxt)).EndInit();
            this.actualDatePanel.ClientArea.ResumeLayout(false);
            this.actualDatePanel.ClientArea.PerformLayout();
            this.actualDatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DTPActualDate)).EndInit();
            this.flexPanel2.ClientArea.ResumeLayout(false);
            this.flexPanel2.ClientArea.PerformLayout();
            this.flexPanel2.ResumeLayout(false);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpUpdateTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
