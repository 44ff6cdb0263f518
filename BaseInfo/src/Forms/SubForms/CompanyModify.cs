/*
 * Implements a Windows Forms dialog that adds or edits one contact-unit record, which is bound to
 * the form through BindItem. The constructor clones the incoming record, binds it, and fills the
 * cascading province, city and county combos. In edit mode it rebuilds that chain from the stored
 * county, then loads the sales-rep and channel pickers and applies the layout chosen by the
 * StructureInfo Tag. On Commit, save() copies the picker, grade and area values into the bound
 * record and calls SaveContactUnit. The returned result string then decides whether the dialog
 * logs the operation and closes with OK, offers a reload, or shows a failure message. SetBackColor
 * keeps the channel box tinted red while it holds no channel, and runs after each change to that
 * box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FlexGUI.Common;
using FlexGUI.Controls;
using CommonUI.Common;
using CommonUI.Model;
using CommonUI.Authorization;
using System.Text.RegularExpressions;
using FlexGUI.Interface;
using FlexGUI.Helper;
using CommonUI.DAO;
using BaseInfo.DAO;
using FlexGUI.Service;

namespace BaseInfo.Forms.SubForms
{
    /// <summary>
    /// Derives from BaseDialog, which supplies BindItem, the commit and cancel events,
    /// ValidateData, CloseWithOutSave and the base save() that the handlers below call.
    /// </summary>
    public class CompanyModify : CommonUI.BaseForm.BaseDialog
    {

         #region 私有变量.自动化生成的构造方法

        private System.ComponentModel.IContainer components;
        private FlexGUI.Controls.FlexPanel flexPanel1;
        private FlexGUI.Controls.FlexTextBox TxtBank;
        private FlexGUI.Controls.FlexTextBox TxtWebAddr;
        private FlexGUI.Controls.FlexTextBox TxtAddress;
        private FlexGUI.Controls.FlexTextBox TxtTaxNo;
        private FlexGUI.Controls.FlexTextBox TxtZipCode;
        private FlexGUI.Controls.FlexTextBox TxtCode;
        private FlexGUI.Controls.FlexTextBox TxtDescription;
        private FlexGUI.Controls.FlexTextBox TxtLineCode;
        private FlexGUI.Controls.FlexTextBox TxtLegalrepresent;
        private FlexGUI.Controls.FlexTextBox TxtFax;
        private FlexGUI.Controls.FlexTextBox TxtTel;
        private FlexGUI.Controls.FlexTextBox TxtUName;
        private FlexGUI.Controls.FlexLabel LblDescription;
        private FlexGUI.Controls.FlexLabel LblWebAddr;
        private FlexGUI.Controls.FlexLabel LblTaxNo;
        private FlexGUI.Controls.FlexLabel LblBank;
        private FlexGUI.Controls.FlexLabel LblLegalrepresent;
        private FlexGUI.Controls.FlexLabel LblCode;
        private FlexGUI.Controls.FlexLabel LblLineCode;
        private FlexGUI.Controls.FlexLabel LblAddress;
        private FlexGUI.Controls.FlexLabel LblZipCode;
        private FlexGUI.Controls.FlexLabel LblFax;
        private FlexGUI.Controls.FlexLabel LblTel;
        private FlexGUI.Controls.FlexLabel LblUname;
        private FlexGUI.Controls.FlexTextBox TxtLinkman3Phone;
        private FlexGUI.Controls.FlexLabel LblLinkman3Phone;
        private FlexGUI.Controls.FlexTextBox TxtLinkman3Rank;
        private FlexGUI.Controls.FlexLabel LblLinkman3Rank;
        private FlexGUI.Controls.FlexTextBox TxtLinkman3;
        private FlexGUI.Controls.FlexLabel LblLinkman3;
        private FlexGUI.Controls.FlexTextBox TxtLinkman2Phone;
        private FlexGUI.Controls.FlexLabel LblLinkman2Phone;
        private FlexGUI.Controls.FlexTextBox TxtLinkman2Rank;
        private FlexGUI.Controls.FlexLabel LblLinkman2Rank;
        private FlexGUI.Controls.FlexTextBox TxtLinkman2;
        private FlexGUI.Controls.FlexLabel LblLinkman2;
        private FlexGUI.Controls.FlexTextBox TxtLinkman1Phone;
        private FlexGUI.Controls.FlexLabel LblLinkman1Phone;
        private FlexGUI.Controls.FlexTextBox TxtLinkman1Rank;
        private FlexGUI.Controls.FlexLabel LblLinkman1Rank;
        private FlexGUI.Controls.FlexTextBox TxtLinkman1;
        private FlexGUI.Controls.FlexLabel LblLinkman1;
        private FlexGUI.Controls.FlexLabel LblCustomerName;
        private FlexGUI.Controls.FlexTextBox TxtCustomerName;
        private FlexGUI.Controls.FlexLabel LblProvice;
        protected FlexGUI.Controls.FlexComboBox CboProvince;
        private FlexGUI.Controls.FlexLabel LblCity;
        protected FlexGUI.Controls.FlexComboBox CboCity;
        private FlexGUI.Controls.FlexLabel LblCounty;
        protected FlexGUI.Controls.FlexComboBox CboCounty;
        private FlexGUI.Controls.FlexLabel LblStreet;
        private FlexGUI.Controls.FlexTextBox TxtStreet;
        private FlexGUI.Controls.FlexLabel LblChannelName;
        private FlexGUI.Controls.FlexLabel LblCustomerGrade;
        protected FlexGUI.Controls.FlexComboBox CboCustomerGrade;
        private FlexGUI.Controls.FlexLabel LblFranchiserName;
        private FlexGUI.Controls.FlexLabel LblLiscenseNO;
        private FlexGUI.Controls.FlexTextBox TxtFranchiserName;
        private FlexGUI.Controls.FlexTextBox TxtLiscenseNO;
        /// <summary>
        /// Sales-rep picker: Value holds the chosen user's ID as a string, Text the shown name, and
        /// Tag a copy of the name that the Leave handler writes back into Text.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox RqtBusinessMan;
        private FlexGUI.Controls.FlexLabel LblBusinessMan;
        /// <summary>
        /// Channel picker: it is read-only, so it changes only through the picker button and the
        /// key handler. Value holds the channel ID and Text and Tag hold its name.
        /// </summary>
        private FlexGUI.Controls.ReferenceQueryTextBox RqtChannelName;

        /// <summary>
        /// Disposes the container only on an explicit dispose and only if one exists, then passes
        /// the call to the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control inside flexPanel1, which fills the form. The second and third
        /// contact rows, fax and web-address fields start hidden. The grade combo maps display
        /// texts A, B and C to data values "1", "2" and "3".
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyModify));
            this.flexPanel1 = new FlexGUI.Controls.FlexPanel();
            this.RqtChannelName = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.RqtBusinessMan = new FlexGUI.Controls.ReferenceQueryTextBox();
            this.LblBusinessMan = new FlexGUI.Controls.FlexLabel();
            this.TxtLiscenseNO = new FlexGUI.Controls.FlexTextBox();
            this.LblLiscenseNO = new FlexGUI.Controls.FlexLabel();
            this.TxtFranchiserName = new FlexGUI.Controls.FlexTextBox();
            this.LblFranchiserName = new FlexGUI.Controls.FlexLabel();
            this.CboCustomerGrade = new FlexGUI.Controls.FlexComboBox();
            this.LblCustomerGrade = new FlexGUI.Controls.FlexLabel();
            this.LblChannelName = new FlexGUI.Controls.FlexLabel();
            this.TxtStreet = new FlexGUI.Controls.FlexTextBox();
            this.LblStreet = new FlexGUI.Controls.FlexLabel();
            this.CboCounty = new FlexGUI.Controls.FlexComboBox();
            this.LblCounty = new FlexGUI.Controls.FlexLabel();
            this.CboCity = new FlexGUI.Controls.FlexComboBox();
            this.LblCity = new FlexGUI.Controls.FlexLabel();
            this.CboProvince = new FlexGUI.Controls.FlexComboBox();
            this.LblProvice = new FlexGUI.Controls.FlexLabel();
            this.TxtCustomerName = new FlexGUI.Controls.FlexTextBox();
            this.LblCustomerName = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman3Phone = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman3Phone = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman3Rank = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman3Rank = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman3 = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman3 = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman2Phone = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman2Phone = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman2Rank = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman2Rank = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman2 = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman2 = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman1Phone = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman1Phone = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman1Rank = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman1Rank = new FlexGUI.Controls.FlexLabel();
            this.TxtLinkman1 = new FlexGUI.Controls.FlexTextBox();
            this.LblLinkman1 = new FlexGUI.Controls.FlexLabel();
            this.TxtBank = new FlexGUI.Controls.FlexTextBox();
            this.TxtWebAddr = new FlexGUI.Controls.FlexTextBox();
            this.TxtAddress = new FlexGUI.Controls.FlexTextBox();
            this.TxtTaxNo = new FlexGUI.Controls.FlexTextBox();
            this.TxtZipCode = new FlexGUI.Controls.FlexTextBox();
            this.TxtCode = new FlexGUI.Controls.FlexTextBox();
            this.TxtDescription = new FlexGUI.Controls.FlexTextBox();
            this.TxtLineCode = new FlexGUI.Controls.FlexTextBox();
            this.TxtLegalrepresent = new FlexGUI.Controls.FlexTextBox();
            this.TxtFax = new FlexGUI.Controls.FlexTextBox();
            this.TxtTel = new FlexGUI.Controls.FlexTextBox();
            this.TxtUName = new FlexGUI.Controls.FlexTextBox();
            this.LblDescription = new FlexGUI.Controls.FlexLabel();
            this.LblWebAddr = new FlexGUI.Controls.FlexLabel();
            this.LblTaxNo = new FlexGUI.Controls.FlexLabel();
            this.LblBank = new FlexGUI.Controls.FlexLabel();
            this.LblLegalrepresent = new FlexGUI.Controls.FlexLabel();
            this.LblCode = new FlexGUI.Controls.FlexLabel();
            this.LblLineCode = new FlexGUI.Controls.FlexLabel();
            this.LblAddress = new FlexGUI.Controls.FlexLabel();
            this.LblZipCode = new FlexGUI.Controls.FlexLabel();
            this.LblFax = new FlexGUI.Controls.FlexLabel();
            this.LblTel = new FlexGUI.Controls.FlexLabel();
            this.LblUname = new FlexGUI.Controls.FlexLabel();
            this.flexPanel1.ClientArea.SuspendLayout();
            this.flexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RqtChannelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLiscenseNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFranchiserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCustomerGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCounty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboProvince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCustomerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman3Phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman3Rank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman2Phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman2Rank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman1Phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman1Rank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWebAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTaxNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLineCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLegalrepresent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUName)).BeginInit();
            this.SuspendLayout();
            // 
            // flexPanel1
            // 
            this.flexPanel1.BindEvents = null;
            this.flexPanel1.ClientArea.Controls.Add(this.RqtChannelName);
            this.flexPanel1.ClientArea.Controls.Add(this.RqtBusinessMan);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBusinessMan);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLiscenseNO);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLiscenseNO);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtFranchiserName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblFranchiserName);
            this.flexPanel1.ClientArea.Controls.Add(this.CboCustomerGrade);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCustomerGrade);
            this.flexPanel1.ClientArea.Controls.Add(this.LblChannelName);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtStreet);
            this.flexPanel1.ClientArea.Controls.Add(this.LblStreet);
            this.flexPanel1.ClientArea.Controls.Add(this.CboCounty);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCounty);
            this.flexPanel1.ClientArea.Controls.Add(this.CboCity);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCity);
            this.flexPanel1.ClientArea.Controls.Add(this.CboProvince);
            this.flexPanel1.ClientArea.Controls.Add(this.LblProvice);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtCustomerName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCustomerName);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman3Phone);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman3Phone);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman3Rank);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman3Rank);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman3);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman3);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman2Phone);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman2Phone);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman2Rank);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman2Rank);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman2);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman2);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman1Phone);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman1Phone);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman1Rank);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman1Rank);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLinkman1);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLinkman1);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtBank);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtWebAddr);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtAddress);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtTaxNo);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtZipCode);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtCode);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtDescription);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLineCode);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtLegalrepresent);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtFax);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtTel);
            this.flexPanel1.ClientArea.Controls.Add(this.TxtUName);
            this.flexPanel1.ClientArea.Controls.Add(this.LblDescription);
            this.flexPanel1.ClientArea.Controls.Add(this.LblWebAddr);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTaxNo);
            this.flexPanel1.ClientArea.Controls.Add(this.LblBank);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLegalrepresent);
            this.flexPanel1.ClientArea.Controls.Add(this.LblCode);
            this.flexPanel1.ClientArea.Controls.Add(this.LblLineCode);
            this.flexPanel1.ClientArea.Controls.Add(this.LblAddress);
            this.flexPanel1.ClientArea.Controls.Add(this.LblZipCode);
            this.flexPanel1.ClientArea.Controls.Add(this.LblFax);
            this.flexPanel1.ClientArea.Controls.Add(this.LblTel);
            this.flexPanel1.ClientArea.Controls.Add(this.LblUname);
            this.flexPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexPanel1.Location = new System.Drawing.Point(0, 54);
            this.flexPanel1.Name = "flexPanel1";
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            this.flexPanel1.ScrollBarLook = scrollBarLook1;
            this.flexPanel1.Size = new System.Drawing.Size(552, 381);
            this.flexPanel1.TabIndex = 20;
            // 
            // RqtChannelName
            // 
            this.RqtChannelName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.RqtChannelName.BindEvents = null;
            this.RqtChannelName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.RqtChannelName.Location = new System.Drawing.Point(89, 214);
            this.RqtChannelName.Name = "RqtChannelName";
            this.RqtChannelName.ReadOnly = true;
            this.RqtChannelName.Required = true;
            this.RqtChannelName.Size = new System.Drawing.Size(165, 21);
            this.RqtChannelName.TabIndex = 217;
            this.RqtChannelName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtChannelName.Value = null;
            this.RqtChannelName.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.RqtChannelName_TextBoxKeyDown);
            this.RqtChannelName.ButtonClick += new EventHandler(RqtChannelName_ButtonClick);

            // 
            // RqtBusinessMan
            // 
            this.RqtBusinessMan.BindEvents = null;
            this.RqtBusinessMan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.RqtBusinessMan.Location = new System.Drawing.Point(89, 185);
            this.RqtBusinessMan.Name = "RqtBusinessMan";
            this.RqtBusinessMan.ReadOnly = false;
            this.RqtBusinessMan.Required = true;
            this.RqtBusinessMan.Size = new System.Drawing.Size(165, 21);
            this.RqtBusinessMan.TabIndex = 20;
            this.RqtBusinessMan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.RqtBusinessMan.Value = null;
            this.RqtBusinessMan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.RqtBusinessMan_TextBoxKeyDown);
            this.RqtBusinessMan.ButtonClick += new System.EventHandler(this.RqtBusinessMan_ButtonClick);
            this.RqtBusinessMan.Leave += new System.EventHandler(this.RqtBusinessMan_Leave);
            // 
            // LblBusinessMan
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.LblBusinessMan.Appearance = appearance1;
            this.LblBusinessMan.AutoSize = true;
            this.LblBusinessMan.BindEvents = null;
            this.LblBusinessMan.Location = new System.Drawing.Point(17, 189);
            this.LblBusinessMan.Name = "LblBusinessMan";
            this.LblBusinessMan.Size = new System.Drawing.Size(66, 16);
            this.LblBusinessMan.TabIndex = 216;
            this.LblBusinessMan.Text = "负责业代：";
            // 
            // TxtLiscenseNO
            // 
            this.TxtLiscenseNO.BindEvents = null;
            this.TxtLiscenseNO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLiscenseNO.Location = new System.Drawing.Point(89, 243);
            this.TxtLiscenseNO.MaxLength = 50;
            this.TxtLiscenseNO.Name = "TxtLiscenseNO";
            this.TxtLiscenseNO.Required = false;
            this.TxtLiscenseNO.Size = new System.Drawing.Size(165, 21);
            this.TxtLiscenseNO.TabIndex = 16;
            this.TxtLiscenseNO.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblLiscenseNO
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LblLiscenseNO.Appearance = appearance2;
            this.LblLiscenseNO.AutoSize = true;
            this.LblLiscenseNO.BindEvents = null;
            this.LblLiscenseNO.Location = new System.Drawing.Point(12, 247);
            this.LblLiscenseNO.Name = "LblLiscenseNO";
            this.LblLiscenseNO.Size = new System.Drawing.Size(79, 16);
            this.LblLiscenseNO.TabIndex = 213;
            this.LblLiscenseNO.Text = "营业执照号：";
            // 
            // TxtFranchiserName
            // 
            this.TxtFranchiserName.BindEvents = null;
            this.TxtFranchiserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtFranchiserName.Location = new System.Drawing.Point(351, 185);
            this.TxtFranchiserName.MaxLength = 50;
            this.TxtFranchiserName.Name = "TxtFranchiserName";
            this.TxtFranchiserName.Required = false;
            this.TxtFranchiserName.Size = new System.Drawing.Size(171, 21);
            this.TxtFranchiserName.TabIndex = 13;
            this.TxtFranchiserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblFranchiserName
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.LblFranchiserName.Appearance = appearance3;
            this.LblFranchiserName.AutoSize = true;
            this.LblFranchiserName.BindEvents = null;
            this.LblFranchiserName.Location = new System.Drawing.Point(286, 189);
            this.LblFranchiserName.Name = "LblFranchiserName";
            this.LblFranchiserName.Size = new System.Drawing.Size(66, 16);
            this.LblFranchiserName.TabIndex = 211;
            this.LblFranchiserName.Text = "经 销 商：";
            // 
            // CboCustomerGrade
            // 
            this.CboCustomerGrade.BindEvents = null;
            this.CboCustomerGrade.DisplayMember = "Text";
            this.CboCustomerGrade.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.CboCustomerGrade.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "A";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "B";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "C";
            this.CboCustomerGrade.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.CboCustomerGrade.Location = new System.Drawing.Point(351, 214);
            this.CboCustomerGrade.Name = "CboCustomerGrade";
            this.CboCustomerGrade.Size = new System.Drawing.Size(171, 21);
            this.CboCustomerGrade.TabIndex = 15;
            this.CboCustomerGrade.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCustomerGrade
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.LblCustomerGrade.Appearance = appearance4;
            this.LblCustomerGrade.AutoSize = true;
            this.LblCustomerGrade.BindEvents = null;
            this.LblCustomerGrade.Location = new System.Drawing.Point(286, 218);
            this.LblCustomerGrade.Name = "LblCustomerGrade";
            this.LblCustomerGrade.Size = new System.Drawing.Size(66, 16);
            this.LblCustomerGrade.TabIndex = 209;
            this.LblCustomerGrade.Text = "客户等级：";
            // 
            // LblChannelName
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.LblChannelName.Appearance = appearance5;
            this.LblChannelName.AutoSize = true;
            this.LblChannelName.BindEvents = null;
            this.LblChannelName.Location = new System.Drawing.Point(18, 218);
            this.LblChannelName.Name = "LblChannelName";
            this.LblChannelName.Size = new System.Drawing.Size(66, 16);
            this.LblChannelName.TabIndex = 207;
            this.LblChannelName.Text = "渠道分类：";
            // 
            // TxtStreet
            // 
            this.TxtStreet.BindEvents = null;
            this.TxtStreet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtStreet.Location = new System.Drawing.Point(350, 126);
            this.TxtStreet.MaxLength = 100;
            this.TxtStreet.Name = "TxtStreet";
            this.TxtStreet.Required = false;
            this.TxtStreet.Size = new System.Drawing.Size(172, 21);
            this.TxtStreet.TabIndex = 10;
            this.TxtStreet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblStreet
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.LblStreet.Appearance = appearance6;
            this.LblStreet.AutoSize = true;
            this.LblStreet.BindEvents = null;
            this.LblStreet.Location = new System.Drawing.Point(273, 130);
            this.LblStreet.Name = "LblStreet";
            this.LblStreet.Size = new System.Drawing.Size(79, 16);
            this.LblStreet.TabIndex = 205;
            this.LblStreet.Text = "街道/乡/镇：";
            // 
            // CboCounty
            // 
            this.CboCounty.BindEvents = null;
            this.CboCounty.DisplayMember = "Text";
            this.CboCounty.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.CboCounty.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboCounty.Location = new System.Drawing.Point(89, 126);
            this.CboCounty.Name = "CboCounty";
            this.CboCounty.Size = new System.Drawing.Size(165, 21);
            this.CboCounty.TabIndex = 9;
            this.CboCounty.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCounty
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.LblCounty.Appearance = appearance7;
            this.LblCounty.AutoSize = true;
            this.LblCounty.BindEvents = null;
            this.LblCounty.Location = new System.Drawing.Point(18, 130);
            this.LblCounty.Name = "LblCounty";
            this.LblCounty.Size = new System.Drawing.Size(66, 16);
            this.LblCounty.TabIndex = 203;
            this.LblCounty.Text = "县  / 区：";
            // 
            // CboCity
            // 
            this.CboCity.BindEvents = null;
            this.CboCity.DisplayMember = "Text";
            this.CboCity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.CboCity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboCity.Location = new System.Drawing.Point(350, 96);
            this.CboCity.Name = "CboCity";
            this.CboCity.Size = new System.Drawing.Size(172, 21);
            this.CboCity.TabIndex = 8;
            this.CboCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboCity.ValueChanged += new System.EventHandler(this.CboCity_ValueChanged);
            // 
            // LblCity
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.LblCity.Appearance = appearance8;
            this.LblCity.AutoSize = true;
            this.LblCity.BindEvents = null;
            this.LblCity.Location = new System.Drawing.Point(286, 100);
            this.LblCity.Name = "LblCity";
            this.LblCity.Size = new System.Drawing.Size(66, 16);
            this.LblCity.TabIndex = 201;
            this.LblCity.Text = "城    市：";
            // 
            // CboProvince
            // 
            this.CboProvince.BindEvents = null;
            this.CboProvince.DisplayMember = "Text";
            this.CboProvince.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.CboProvince.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CboProvince.Location = new System.Drawing.Point(89, 96);
            this.CboProvince.Name = "CboProvince";
            this.CboProvince.Size = new System.Drawing.Size(165, 21);
            this.CboProvince.TabIndex = 7;
            this.CboProvince.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.CboProvince.ValueChanged += new System.EventHandler(this.CboProvince_ValueChanged);
            // 
            // LblProvice
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.LblProvice.Appearance = appearance9;
            this.LblProvice.AutoSize = true;
            this.LblProvice.BindEvents = null;
            this.LblProvice.Location = new System.Drawing.Point(18, 99);
            this.LblProvice.Name = "LblProvice";
            this.LblProvice.Size = new System.Drawing.Size(66, 16);
            this.LblProvice.TabIndex = 41;
            this.LblProvice.Text = "省    份：";
            // 
            // TxtCustomerName
            // 
            this.TxtCustomerName.BindEvents = null;
            this.TxtCustomerName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtCustomerName.Location = new System.Drawing.Point(89, 9);
            this.TxtCustomerName.MaxLength = 80;
            this.TxtCustomerName.Name = "TxtCustomerName";
            this.TxtCustomerName.Required = false;
            this.TxtCustomerName.Size = new System.Drawing.Size(165, 21);
            this.TxtCustomerName.TabIndex = 1;
            this.TxtCustomerName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblCustomerName
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.LblCustomerName.Appearance = appearance10;
            this.LblCustomerName.AutoSize = true;
            this.LblCustomerName.BindEvents = null;
            this.LblCustomerName.Location = new System.Drawing.Point(18, 13);
            this.LblCustomerName.Name = "LblCustomerName";
            this.LblCustomerName.Size = new System.Drawing.Size(66, 16);
            this.LblCustomerName.TabIndex = 39;
            this.LblCustomerName.Text = "门店全称：";
            // 
            // TxtLinkman3Phone
            // 
            this.TxtLinkman3Phone.BindEvents = null;
            this.TxtLinkman3Phone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman3Phone.Location = new System.Drawing.Point(644, 263);
            this.TxtLinkman3Phone.MaxLength = 20;
            this.TxtLinkman3Phone.Name = "TxtLinkman3Phone";
            this.TxtLinkman3Phone.Required = false;
            this.TxtLinkman3Phone.Size = new System.Drawing.Size(102, 21);
            this.TxtLinkman3Phone.TabIndex = 120;
            this.TxtLinkman3Phone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman3Phone.Visible = false;
            // 
            // LblLinkman3Phone
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman3Phone.Appearance = appearance11;
            this.LblLinkman3Phone.AutoSize = true;
            this.LblLinkman3Phone.BindEvents = null;
            this.LblLinkman3Phone.Location = new System.Drawing.Point(584, 266);
            this.LblLinkman3Phone.Name = "LblLinkman3Phone";
            this.LblLinkman3Phone.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman3Phone.TabIndex = 38;
            this.LblLinkman3Phone.Text = "电    话：";
            this.LblLinkman3Phone.Visible = false;
            // 
            // TxtLinkman3Rank
            // 
            this.TxtLinkman3Rank.BindEvents = null;
            this.TxtLinkman3Rank.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman3Rank.Location = new System.Drawing.Point(644, 212);
            this.TxtLinkman3Rank.MaxLength = 50;
            this.TxtLinkman3Rank.Name = "TxtLinkman3Rank";
            this.TxtLinkman3Rank.Required = false;
            this.TxtLinkman3Rank.Size = new System.Drawing.Size(86, 21);
            this.TxtLinkman3Rank.TabIndex = 119;
            this.TxtLinkman3Rank.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman3Rank.Visible = false;
            // 
            // LblLinkman3Rank
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman3Rank.Appearance = appearance12;
            this.LblLinkman3Rank.AutoSize = true;
            this.LblLinkman3Rank.BindEvents = null;
            this.LblLinkman3Rank.Location = new System.Drawing.Point(584, 217);
            this.LblLinkman3Rank.Name = "LblLinkman3Rank";
            this.LblLinkman3Rank.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman3Rank.TabIndex = 36;
            this.LblLinkman3Rank.Text = "职    务：";
            this.LblLinkman3Rank.Visible = false;
            // 
            // TxtLinkman3
            // 
            this.TxtLinkman3.BindEvents = null;
            this.TxtLinkman3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman3.Location = new System.Drawing.Point(662, 155);
            this.TxtLinkman3.MaxLength = 8;
            this.TxtLinkman3.Name = "TxtLinkman3";
            this.TxtLinkman3.Required = false;
            this.TxtLinkman3.Size = new System.Drawing.Size(86, 21);
            this.TxtLinkman3.TabIndex = 118;
            this.TxtLinkman3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman3.Visible = false;
            // 
            // LblLinkman3
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman3.Appearance = appearance13;
            this.LblLinkman3.AutoSize = true;
            this.LblLinkman3.BindEvents = null;
            this.LblLinkman3.Location = new System.Drawing.Point(584, 160);
            this.LblLinkman3.Name = "LblLinkman3";
            this.LblLinkman3.Size = new System.Drawing.Size(79, 16);
            this.LblLinkman3.TabIndex = 34;
            this.LblLinkman3.Text = "第三联系人：";
            this.LblLinkman3.Visible = false;
            // 
            // TxtLinkman2Phone
            // 
            this.TxtLinkman2Phone.BindEvents = null;
            this.TxtLinkman2Phone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman2Phone.Location = new System.Drawing.Point(644, 237);
            this.TxtLinkman2Phone.MaxLength = 20;
            this.TxtLinkman2Phone.Name = "TxtLinkman2Phone";
            this.TxtLinkman2Phone.Required = false;
            this.TxtLinkman2Phone.Size = new System.Drawing.Size(102, 21);
            this.TxtLinkman2Phone.TabIndex = 211;
            this.TxtLinkman2Phone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman2Phone.Visible = false;
            // 
            // LblLinkman2Phone
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman2Phone.Appearance = appearance14;
            this.LblLinkman2Phone.AutoSize = true;
            this.LblLinkman2Phone.BindEvents = null;
            this.LblLinkman2Phone.Location = new System.Drawing.Point(584, 242);
            this.LblLinkman2Phone.Name = "LblLinkman2Phone";
            this.LblLinkman2Phone.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman2Phone.TabIndex = 32;
            this.LblLinkman2Phone.Text = "电    话：";
            this.LblLinkman2Phone.Visible = false;
            // 
            // TxtLinkman2Rank
            // 
            this.TxtLinkman2Rank.BindEvents = null;
            this.TxtLinkman2Rank.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman2Rank.Location = new System.Drawing.Point(644, 183);
            this.TxtLinkman2Rank.MaxLength = 50;
            this.TxtLinkman2Rank.Name = "TxtLinkman2Rank";
            this.TxtLinkman2Rank.Required = false;
            this.TxtLinkman2Rank.Size = new System.Drawing.Size(85, 21);
            this.TxtLinkman2Rank.TabIndex = 116;
            this.TxtLinkman2Rank.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman2Rank.Visible = false;
            // 
            // LblLinkman2Rank
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman2Rank.Appearance = appearance15;
            this.LblLinkman2Rank.AutoSize = true;
            this.LblLinkman2Rank.BindEvents = null;
            this.LblLinkman2Rank.Location = new System.Drawing.Point(583, 188);
            this.LblLinkman2Rank.Name = "LblLinkman2Rank";
            this.LblLinkman2Rank.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman2Rank.TabIndex = 30;
            this.LblLinkman2Rank.Text = "职    务：";
            this.LblLinkman2Rank.Visible = false;
            // 
            // TxtLinkman2
            // 
            this.TxtLinkman2.BindEvents = null;
            this.TxtLinkman2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman2.Location = new System.Drawing.Point(662, 126);
            this.TxtLinkman2.MaxLength = 8;
            this.TxtLinkman2.Name = "TxtLinkman2";
            this.TxtLinkman2.Required = false;
            this.TxtLinkman2.Size = new System.Drawing.Size(86, 21);
            this.TxtLinkman2.TabIndex = 115;
            this.TxtLinkman2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman2.Visible = false;
            // 
            // LblLinkman2
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman2.Appearance = appearance16;
            this.LblLinkman2.AutoSize = true;
            this.LblLinkman2.BindEvents = null;
            this.LblLinkman2.Location = new System.Drawing.Point(584, 131);
            this.LblLinkman2.Name = "LblLinkman2";
            this.LblLinkman2.Size = new System.Drawing.Size(79, 16);
            this.LblLinkman2.TabIndex = 28;
            this.LblLinkman2.Text = "第二联系人：";
            this.LblLinkman2.Visible = false;
            // 
            // TxtLinkman1Phone
            // 
            this.TxtLinkman1Phone.BindEvents = null;
            this.TxtLinkman1Phone.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman1Phone.Location = new System.Drawing.Point(643, 285);
            this.TxtLinkman1Phone.MaxLength = 20;
            this.TxtLinkman1Phone.Name = "TxtLinkman1Phone";
            this.TxtLinkman1Phone.Required = false;
            this.TxtLinkman1Phone.Size = new System.Drawing.Size(103, 21);
            this.TxtLinkman1Phone.TabIndex = 214;
            this.TxtLinkman1Phone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman1Phone.Visible = false;
            // 
            // LblLinkman1Phone
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman1Phone.Appearance = appearance17;
            this.LblLinkman1Phone.AutoSize = true;
            this.LblLinkman1Phone.BindEvents = null;
            this.LblLinkman1Phone.Location = new System.Drawing.Point(583, 290);
            this.LblLinkman1Phone.Name = "LblLinkman1Phone";
            this.LblLinkman1Phone.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman1Phone.TabIndex = 26;
            this.LblLinkman1Phone.Text = "电    话：";
            this.LblLinkman1Phone.Visible = false;
            // 
            // TxtLinkman1Rank
            // 
            this.TxtLinkman1Rank.BindEvents = null;
            this.TxtLinkman1Rank.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman1Rank.Location = new System.Drawing.Point(644, 41);
            this.TxtLinkman1Rank.MaxLength = 50;
            this.TxtLinkman1Rank.Name = "TxtLinkman1Rank";
            this.TxtLinkman1Rank.Required = false;
            this.TxtLinkman1Rank.Size = new System.Drawing.Size(85, 21);
            this.TxtLinkman1Rank.TabIndex = 113;
            this.TxtLinkman1Rank.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtLinkman1Rank.Visible = false;
            // 
            // LblLinkman1Rank
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman1Rank.Appearance = appearance18;
            this.LblLinkman1Rank.AutoSize = true;
            this.LblLinkman1Rank.BindEvents = null;
            this.LblLinkman1Rank.Location = new System.Drawing.Point(584, 44);
            this.LblLinkman1Rank.Name = "LblLinkman1Rank";
            this.LblLinkman1Rank.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman1Rank.TabIndex = 24;
            this.LblLinkman1Rank.Text = "职    务：";
            this.LblLinkman1Rank.Visible = false;
            // 
            // TxtLinkman1
            // 
            this.TxtLinkman1.BindEvents = null;
            this.TxtLinkman1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLinkman1.Location = new System.Drawing.Point(351, 38);
            this.TxtLinkman1.MaxLength = 8;
            this.TxtLinkman1.Name = "TxtLinkman1";
            this.TxtLinkman1.Required = false;
            this.TxtLinkman1.Size = new System.Drawing.Size(171, 21);
            this.TxtLinkman1.TabIndex = 4;
            this.TxtLinkman1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblLinkman1
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.LblLinkman1.Appearance = appearance19;
            this.LblLinkman1.AutoSize = true;
            this.LblLinkman1.BindEvents = null;
            this.LblLinkman1.Location = new System.Drawing.Point(286, 42);
            this.LblLinkman1.Name = "LblLinkman1";
            this.LblLinkman1.Size = new System.Drawing.Size(66, 16);
            this.LblLinkman1.TabIndex = 22;
            this.LblLinkman1.Text = "负 责 人：";
            // 
            // TxtBank
            // 
            this.TxtBank.BindEvents = null;
            this.TxtBank.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtBank.Location = new System.Drawing.Point(89, 273);
            this.TxtBank.MaxLength = 50;
            this.TxtBank.Name = "TxtBank";
            this.TxtBank.Required = false;
            this.TxtBank.Size = new System.Drawing.Size(165, 21);
            this.TxtBank.TabIndex = 18;
            this.TxtBank.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtWebAddr
            // 
            this.TxtWebAddr.BindEvents = null;
            this.TxtWebAddr.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtWebAddr.Location = new System.Drawing.Point(644, 97);
            this.TxtWebAddr.MaxLength = 50;
            this.TxtWebAddr.Name = "TxtWebAddr";
            this.TxtWebAddr.Required = false;
            this.TxtWebAddr.Size = new System.Drawing.Size(85, 21);
            this.TxtWebAddr.TabIndex = 114;
            this.TxtWebAddr.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtWebAddr.Visible = false;
            // 
            // TxtAddress
            // 
            this.TxtAddress.BindEvents = null;
            this.TxtAddress.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtAddress.Location = new System.Drawing.Point(89, 156);
            this.TxtAddress.MaxLength = 50;
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Required = false;
            this.TxtAddress.Size = new System.Drawing.Size(433, 21);
            this.TxtAddress.TabIndex = 11;
            this.TxtAddress.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtTaxNo
            // 
            this.TxtTaxNo.BindEvents = null;
            this.TxtTaxNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtTaxNo.Location = new System.Drawing.Point(351, 243);
            this.TxtTaxNo.MaxLength = 50;
            this.TxtTaxNo.Name = "TxtTaxNo";
            this.TxtTaxNo.Required = false;
            this.TxtTaxNo.Size = new System.Drawing.Size(171, 21);
            this.TxtTaxNo.TabIndex = 17;
            this.TxtTaxNo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtZipCode
            // 
            this.TxtZipCode.BindEvents = null;
            this.TxtZipCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtZipCode.Location = new System.Drawing.Point(89, 304);
            this.TxtZipCode.MaxLength = 6;
            this.TxtZipCode.Name = "TxtZipCode";
            this.TxtZipCode.Required = false;
            this.TxtZipCode.Size = new System.Drawing.Size(165, 21);
            this.TxtZipCode.TabIndex = 12;
            this.TxtZipCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtCode
            // 
            this.TxtCode.BindEvents = null;
            this.TxtCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtCode.Location = new System.Drawing.Point(351, 66);
            this.TxtCode.MaxLength = 50;
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.Required = false;
            this.TxtCode.Size = new System.Drawing.Size(171, 21);
            this.TxtCode.TabIndex = 6;
            this.TxtCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtDescription
            // 
            this.TxtDescription.BindEvents = null;
            this.TxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtDescription.Location = new System.Drawing.Point(89, 338);
            this.TxtDescription.MaxLength = 200;
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Required = false;
            this.TxtDescription.Size = new System.Drawing.Size(433, 24);
            this.TxtDescription.TabIndex = 21;
            this.TxtDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtLineCode
            // 
            this.TxtLineCode.BindEvents = null;
            this.TxtLineCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLineCode.Location = new System.Drawing.Point(350, 273);
            this.TxtLineCode.MaxLength = 30;
            this.TxtLineCode.Name = "TxtLineCode";
            this.TxtLineCode.Required = false;
            this.TxtLineCode.Size = new System.Drawing.Size(172, 21);
            this.TxtLineCode.TabIndex = 19;
            this.TxtLineCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtLegalrepresent
            // 
            this.TxtLegalrepresent.BindEvents = null;
            this.TxtLegalrepresent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtLegalrepresent.Location = new System.Drawing.Point(89, 38);
            this.TxtLegalrepresent.MaxLength = 8;
            this.TxtLegalrepresent.Name = "TxtLegalrepresent";
            this.TxtLegalrepresent.Required = false;
            this.TxtLegalrepresent.Size = new System.Drawing.Size(165, 21);
            this.TxtLegalrepresent.TabIndex = 3;
            this.TxtLegalrepresent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtFax
            // 
            this.TxtFax.BindEvents = null;
            this.TxtFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtFax.Location = new System.Drawing.Point(643, 68);
            this.TxtFax.MaxLength = 20;
            this.TxtFax.Name = "TxtFax";
            this.TxtFax.Required = false;
            this.TxtFax.Size = new System.Drawing.Size(102, 21);
            this.TxtFax.TabIndex = 112;
            this.TxtFax.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.TxtFax.Visible = false;
            // 
            // TxtTel
            // 
            this.TxtTel.BindEvents = null;
            this.TxtTel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtTel.Location = new System.Drawing.Point(89, 66);
            this.TxtTel.MaxLength = 20;
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Required = false;
            this.TxtTel.Size = new System.Drawing.Size(165, 21);
            this.TxtTel.TabIndex = 5;
            this.TxtTel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // TxtUName
            // 
            this.TxtUName.BindEvents = null;
            this.TxtUName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.TxtUName.Location = new System.Drawing.Point(351, 9);
            this.TxtUName.MaxLength = 50;
            this.TxtUName.Name = "TxtUName";
            this.TxtUName.Required = false;
            this.TxtUName.Size = new System.Drawing.Size(171, 21);
            this.TxtUName.TabIndex = 2;
            this.TxtUName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // LblDescription
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.LblDescription.Appearance = appearance20;
            this.LblDescription.AutoSize = true;
            this.LblDescription.BindEvents = null;
            this.LblDescription.Location = new System.Drawing.Point(18, 340);
            this.LblDescription.Name = "LblDescription";
            this.LblDescription.Size = new System.Drawing.Size(66, 16);
            this.LblDescription.TabIndex = 0;
            this.LblDescription.Text = "备    注：";
            // 
            // LblWebAddr
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.LblWebAddr.Appearance = appearance21;
            this.LblWebAddr.AutoSize = true;
            this.LblWebAddr.BindEvents = null;
            this.LblWebAddr.Location = new System.Drawing.Point(584, 102);
            this.LblWebAddr.Name = "LblWebAddr";
            this.LblWebAddr.Size = new System.Drawing.Size(66, 16);
            this.LblWebAddr.TabIndex = 0;
            this.LblWebAddr.Text = "网    址：";
            this.LblWebAddr.Visible = false;
            // 
            // LblTaxNo
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.LblTaxNo.Appearance = appearance22;
            this.LblTaxNo.AutoSize = true;
            this.LblTaxNo.BindEvents = null;
            this.LblTaxNo.Location = new System.Drawing.Point(286, 247);
            this.LblTaxNo.Name = "LblTaxNo";
            this.LblTaxNo.Size = new System.Drawing.Size(66, 16);
            this.LblTaxNo.TabIndex = 0;
            this.LblTaxNo.Text = "税    号：";
            // 
            // LblBank
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.LblBank.Appearance = appearance23;
            this.LblBank.AutoSize = true;
            this.LblBank.BindEvents = null;
            this.LblBank.Location = new System.Drawing.Point(18, 277);
            this.LblBank.Name = "LblBank";
            this.LblBank.Size = new System.Drawing.Size(66, 16);
            this.LblBank.TabIndex = 0;
            this.LblBank.Text = "开户银行：";
            // 
            // LblLegalrepresent
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.LblLegalrepresent.Appearance = appearance24;
            this.LblLegalrepresent.AutoSize = true;
            this.LblLegalrepresent.BindEvents = null;
            this.LblLegalrepresent.Location = new System.Drawing.Point(18, 42);
            this.LblLegalrepresent.Name = "LblLegalrepresent";
            this.LblLegalrepresent.Size = new System.Drawing.Size(66, 16);
            this.LblLegalrepresent.TabIndex = 0;
            this.LblLegalrepresent.Text = "法    人：";
            // 
            // LblCode
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.LblCode.Appearance = appearance25;
            this.LblCode.AutoSize = true;
            this.LblCode.BindEvents = null;
            this.LblCode.Location = new System.Drawing.Point(286, 70);
            this.LblCode.Name = "LblCode";
            this.LblCode.Size = new System.Drawing.Size(66, 16);
            this.LblCode.TabIndex = 0;
            this.LblCode.Text = "门店编码：";
            // 
            // LblLineCode
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.LblLineCode.Appearance = appearance26;
            this.LblLineCode.AutoSize = true;
            this.LblLineCode.BindEvents = null;
            this.LblLineCode.Location = new System.Drawing.Point(286, 277);
            this.LblLineCode.Name = "LblLineCode";
            this.LblLineCode.Size = new System.Drawing.Size(66, 16);
            this.LblLineCode.TabIndex = 0;
            this.LblLineCode.Text = "账    户：";
            // 
            // LblAddress
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.LblAddress.Appearance = appearance27;
            this.LblAddress.AutoSize = true;
            this.LblAddress.BindEvents = null;
            this.LblAddress.Location = new System.Drawing.Point(18, 160);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(66, 16);
            this.LblAddress.TabIndex = 0;
            this.LblAddress.Text = "客户详址：";
            // 
            // LblZipCode
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.LblZipCode.Appearance = appearance28;
            this.LblZipCode.AutoSize = true;
            this.LblZipCode.BindEvents = null;
            this.LblZipCode.Location = new System.Drawing.Point(18, 308);
            this.LblZipCode.Name = "LblZipCode";
            this.LblZipCode.Size = new System.Drawing.Size(66, 16);
            this.LblZipCode.TabIndex = 0;
            this.LblZipCode.Text = "邮    编：";
            // 
            // LblFax
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.LblFax.Appearance = appearance29;
            this.LblFax.AutoSize = true;
            this.LblFax.BindEvents = null;
            this.LblFax.Location = new System.Drawing.Point(584, 72);
            this.LblFax.Name = "LblFax";
            this.LblFax.Size = new System.Drawing.Size(66, 16);
            this.LblFax.TabIndex = 0;
            this.LblFax.Text = "传    真：";
            this.LblFax.Visible = false;
            // 
            // LblTel
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.LblTel.Appearance = appearance30;
            this.LblTel.AutoSize = true;
            this.LblTel.BindEvents = null;
            this.LblTel.Location = new System.Drawing.Point(18, 70);
            this.LblTel.Name = "LblTel";
            this.LblTel.Size = new System.Drawing.Size(66, 16);
            this.LblTel.TabIndex = 0;
            this.LblTel.Text = "联系电话：";
            // 
            // LblUname
            // 
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.LblUname.Appearance = appearance31;
            this.LblUname.AutoSize = true;
            this.LblUname.BindEvents = null;
            this.LblUname.Location = new System.Drawing.Point(286, 13);
            this.LblUname.Name = "LblUname";
            this.LblUname.Size = new System.Drawing.Size(66, 16);
            this.LblUname.TabIndex = 0;
            this.LblUname.Text = "门店简称：";
            // 
            // CompanyModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 472);
            this.Controls.Add(this.flexPanel1);
            this.DoubleBuffered = true;
            this.FormImage = global::BaseInfo.Properties.Resources.往来单位1;
            this.FormTitle = "往来单位编辑";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompanyModify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "往来单位编辑";
            this.Controls.SetChildIndex(this.flexPanel1, 0);
            this.flexPanel1.ClientArea.ResumeLayout(false);
            this.flexPanel1.ClientArea.PerformLayout();
            this.flexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RqtChannelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RqtBusinessMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLiscenseNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFranchiserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCustomerGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCounty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CboProvince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCustomerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman3Phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman3Rank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman2Phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman2Rank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman1Phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman1Rank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLinkman1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWebAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTaxNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLineCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLegalrepresent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Outcome string set by save(). It holds either the data layer's reply or "-1111" from the
        /// channel check, and the commit handler reads it right after save() returns.
        /// </summary>
        public string result;

        /// <summary>
        /// Caller's structure descriptor. Its Tag picks the layout in SetVisible, it is passed on
        /// to SaveContactUnit, and its ObjectID picks the failure message.
        /// </summary>
        public StructureInfo sendstr;

        /// <summary>
        /// Copy of the record taken before binding. Only its ObjectID is read, to reload the record
        /// after an edit conflict.
        /// </summary>
        private ContactUnitInfo CompanyEdit = null;

        /// <summary>
        /// User picker add-in, created on the first button click and reused afterwards.
        /// </summary>
        private ISelectService UserService = null;
        private ISelectService ChannelName = null;

        /// <summary>
        /// Designer background colour of the channel box, captured before the red tint is applied.
        /// </summary>
        private Color initcolr;
       

        /// <summary>
        /// Company must not be null, and its ObjectID of 0 selects add mode. InitializeComponent
        /// must run before any control is touched, and the commit and cancel handlers are attached
        /// last, after all the value changes made here.
        /// </summary>
        public CompanyModify(ContactUnitInfo Company, StructureInfo send)
        {
            components = null;
            UserService = null;
            ChannelName = null;
            InitializeComponent();
            // The original background colour is saved so that SetBackColor can restore it once a
            // channel has been chosen. Until then the channel box is tinted to show that it is
            // required and still empty.
            initcolr = RqtChannelName.BackColor;
            RqtChannelName.BackColor = Color.FromArgb(255, 180, 180);
            //结构判断
            sendstr = send;
            //	保留用户原始记录信息
            CompanyEdit = Company.Clone(false);
            //	把所要添加 或 编辑的内容绑定到窗口
            this.BindItem = Company;
            //	设置为编辑记录
            if ((Company).ObjectID == 0)
            {
                this.FormTitle = "增加往来单位";
                // In add mode only the top-level province list is loaded, with no text, so city
                // and county stay empty until a province is picked.
                SetProvice();
                CboProvince.Text = "";
            }
            else
            {
                this.FormTitle = "编辑往来单位";
                SetProvice();
                if (Company.CountyID != 0)
                {
                    // This rebuilds the province, city and county chain from the full area list,
                    // starting at the stored county and walking up through each ParentAreaID.
                    // Every lookup after the first assumes that the parent it needs exists in the
                    // list.
                    var areaList = ContactUnitDAO.GetAllSystemAreaInfo();
                    var county = areaList.Find(i => i.AreaID == Company.CountyID);
                    // CityList holds every area under the same parent as the county, meaning the
                    // counties of that city, and becomes the county combo's list. For example,
                    // with county 30 under city 20 under province 10 whose parent is 1, CityList
                    // holds the areas with parent 20.
                    var CityList = areaList.FindAll(i => i.ParentAreaID == county.ParentAreaID);
                    var city = areaList.Find(i => i.AreaID == county.ParentAreaID);

                    // In the same example, ProviceList holds the areas with parent 10 (the cities
                    // of the province) and feeds the city combo, while pr holds those with parent
                    // 1.
                    var ProviceList = areaList.FindAll(i => i.ParentAreaID == city.ParentAreaID);
                    var provice = areaList.Find(i => i.AreaID == city.ParentAreaID);
                    // The province list is made of the province's siblings, meaning every area
                    // that shares its parent, rather than the list returned by GetProvice.
                    var pr = areaList.FindAll(i => i.ParentAreaID == provice.ParentAreaID);
                    
                    // Setting each combo's data source and value here fires the ValueChanged
                    // handlers, which reload the lower level and clear its text. The province is
                    // set first, then the city, then the county, so that each lower level is
                    // filled in after the level above it has been reset.
                    CboProvince.DataSource = pr;
                    CboProvince.DisplayMember = "AreaChnName";
                    CboProvince.ValueMember = "AreaID";
                    CboProvince.Text = provice.AreaChnName;
                    CboProvince.Value = provice.AreaID;

                    CboCity.DataSource = ProviceList;
                    CboCity.DisplayMember = "AreaChnName";
                    CboCity.ValueMember = "AreaID";
                    CboCity.Text = city.AreaChnName;
                    CboCity.Value = city.AreaID;

                    CboCounty.DataSource = CityList;
                    CboCounty.DisplayMember = "AreaChnName";
                    CboCounty.ValueMember = "AreaID";
                    CboCounty.Text = county.AreaChnName;
                    CboCounty.Value = county.AreaID;

                    
                }
                else 
                {
                    // An edited record without a county shows the province list with nothing
                    // selected, and its city and county combos stay empty.
                    SetProvice();
                    CboProvince.Text = "";
                }
                // The grade is matched by its display text, which is also the form that save()
                // writes back.
                CboCustomerGrade.Text = Company.CustomerGrade;
                RqtBusinessMan.Text = Company.adscriptionMan;
                // The ID is shown as a string, so a stored ID of 0 becomes "0". That string is not
                // empty, so save() keeps ID 0 together with the stored name.
                RqtBusinessMan.Value = Company.adscriptionManID.ToString();
                RqtBusinessMan.Tag = Company.adscriptionMan;
                RqtChannelName.Text = Company.ChannelName;
                RqtChannelName.Value = Company.ChannelId.ToString(); 
                RqtChannelName.Tag = Company.ChannelName;
                // Colours the channel box for the loaded channel. In add mode this call is skipped
                // and the red tint set above stays.
                SetBackColor();
               
            }
            // Runs last so that its positions and label texts override the designer values in
            // every mode.
            SetVisible(sendstr);
            this.BtnCommitClick += new System.EventHandler(CompanyModify_BtnCommitClick);
            this.BtnCancelClick += new System.EventHandler(CompanyModify_BtnCancelClick);
        }

        private void CompanyModify_BtnCancelClick(object sender, EventArgs e)
        {
            // Closes the dialog through the base helper without calling save().
            this.CloseWithOutSave();
        }

        private void CompanyModify_BtnCommitClick(object sender, EventArgs e)
        {
            //是否可以修改
            if ((this.BindItem as ContactUnitInfo).PCenterID > 0)
            {
                // A record with a positive PCenterID is refused before any validation. The dialog
                // result becomes Cancel, and the base save still runs before returning.
                MessageService.ShowWarningOK("该往来单位是导入数据，不可修改！");
                this.DialogResult = DialogResult.Cancel;
                base.save();
                return;
            }

            // A false result from the base validation leaves the dialog open, and this handler
            // shows no message of its own.
            if (!this.ValidateData())
            {
                return;
            }
           // Only the short name is checked here, and a name made only of spaces counts as empty.
           if (TxtUName.Text.Trim() == "")
            {
                MessageService.ShowWarningOK("您不能输入为空的往来单位名称！");
            }
            else
            {
                 save();

                // save() reports its outcome through result: a string longer than 8 characters is
                // taken as the new modification timestamp of an edited record, a non-negative
                // number as the ID of a newly added record, "-2" as an edit conflict and "-1" as a
                // failed save. A value of "-1111" set by the channel check in save() matches none
                // of these, so the dialog simply stays open.
                if (result.Length > 8)
                {

                    (this.BindItem as ContactUnitInfo).ModifyDate = SysConvert.TryToDateTime(result);
                    // The returned timestamp is written into the bound record's ModifyDate before
                    // the base save runs.
                    base.save();
                    // The data permission list of the current user is refreshed after the save and
                    // before the operation log entry is written.
                    UserInfoDAO.GetDataPopedomList(AuthHelper.currentUser);
                    CommonUI.Model.OperateLogInfo newOperateLog = new CommonUI.Model.OperateLogInfo();
                    newOperateLog.UserID = AuthHelper.currentUser.ObjectID;
                    newOperateLog.TargetType = OperateTargetType.往来单位;
                    newOperateLog.TargetID = (this.BindItem as ContactUnitInfo).ObjectID;
                    newOperateLog.TargetCode = "";
                    newOperateLog.OperateType = OperateType.修改;
                    long op=(SystemDao.SaveOperateLog(newOperateLog));
                   
                    
                    // OK is set only after the operation log entry has been saved.
                    this.DialogResult = DialogResult.OK;
                }
                else if (SysConvert.TryToInt64(result) >= 0)
                {
                    // Reached for a short result that parses to zero or more. For example, "57"
                    // has length 2, fails the first test, and is logged as an add with target ID
                    // 57.
                    base.save();
                    UserInfoDAO.GetDataPopedomList(AuthHelper.currentUser);
                    CommonUI.Model.OperateLogInfo newOperateLog = new CommonUI.Model.OperateLogInfo();
                    newOperateLog.UserID = AuthHelper.currentUser.ObjectID;
                    newOperateLog.TargetType = OperateTargetType.往来单位;
                    // For an added record the log target is the new ID returned by the data layer,
                    // because the bound item's ObjectID may still be zero at this point.
                    newOperateLog.TargetID = SysConvert.TryToInt64(result);
                    newOperateLog.TargetCode = "";
                    newOperateLog.OperateType = OperateType.增加;
                    long op = (SystemDao.SaveOperateLog(newOperateLog));
                    this.DialogResult = DialogResult.OK;
                }
                else if (result == "-2")
                {
                    if (MessageService.ShowWarning("此往来单位信息已被他人修改，是否重新加载？") == DialogResult.Yes)
                    {
                        // On a conflict the record is reloaded by the ID kept in the clone taken
                        // at construction, and the reloaded record replaces the bound item. The
                        // user's pending edits are dropped and nothing is saved until Commit is
                        // pressed again.
                        this.BindItem = ContactUnit.GetContactByObjectID((CompanyEdit).ObjectID);
                    }
                }
                else if (result == "-1")
                {
                    // Whether to show the add message or the edit message is decided by
                    // sendstr.ObjectID, not by the record's own ObjectID.
                    if ((sendstr).ObjectID == 0)
                    {
                        MessageService.ShowWarningOK("增加单位失败");
                    }
                    else
                    {
                        MessageService.ShowWarningOK("编辑单位失败");
                    }

                }

            }

        }

        /// <summary>
        /// Called directly by the commit handler. It fills the fields of the bound record that no
        /// control binds, then hands the record to the data layer. It never calls base.save(); the
        /// handler does that only after checking result.
        /// </summary>
        protected override void save()
        {
            ContactUnitInfo info = this.BindItem as ContactUnitInfo;
            // An empty or null value clears both the ID and the name to 0 and "", so any text
            // typed without a selection from the picker is discarded.
            if (RqtBusinessMan.Value != "" && RqtBusinessMan.Value != null)
            {
                info.adscriptionManID = SysConvert.TryToInt64(RqtBusinessMan.Value);
                info.adscriptionMan = RqtBusinessMan.Text;
            }
            else
            {
                info.adscriptionManID = 0;
                info.adscriptionMan = "";
            }
            // The channel picker follows the same rule: an empty or null Value stores ID 0 and an
            // empty name.
            if (RqtChannelName.Value != "" && RqtChannelName.Value != null)
            {
                info.ChannelId = SysConvert.TryToInt64(RqtChannelName.Value);
                info.ChannelName = RqtChannelName.Text;
            }
            else
            {
                info.ChannelId = 0;
                info.ChannelName = "";
            }
            // A channel is required only when the channel box is visible, which SetVisible allows
            // only when Tag is 1. The "-1111" value stops the caller from treating this outcome as
            // a successful save.
            if (RqtChannelName.Visible)
            {
                if (info.ChannelId == 0)
                {
                    MessageService.ShowInformation("请选择渠道类型！");
                    result = "-1111";
                    return;
                }
            }
           
            // The grade is stored as its display text (A, B or C), not as the item's data value.
            info.CustomerGrade = CboCustomerGrade.Text;
            // The area IDs and names are copied only when a county has been chosen or typed.
            // Otherwise the area fields the record already holds are left unchanged.
            if (CboCounty.SelectedIndex >= 0 || CboCounty.Text != "")
            {
                // Each level is read from its own combo. If only a province and city were picked,
                // the county list has been dropped, so the county text is empty and its index is
                // below 0, and none of the three levels is saved.
                info.CountyID = SysConvert.TryToInt64(CboCounty.Value);
                info.CountyName = CboCounty.Text;
                info.CityID = SysConvert.TryToInt64(CboCity.Value);
                info.CityName = CboCity.Text;
                info.ProviceID = SysConvert.TryToInt64(CboProvince.Value);
                info.ProviceName = CboProvince.Text;
            }
            // The data layer returns its outcome as a string, which the commit handler interprets.
            result = BaseInfo.DAO.ContactUnit.SaveContactUnit(info, sendstr);
        }

        /// <summary>
        /// Matches an optional minus sign, one or more digits and an optional fraction of one or
        /// more digits. So "-12.5" and "7" match, while "1.", ".5" and "+3" do not. A null argument
        /// makes Regex.IsMatch throw.
        /// </summary>
        public static bool IsNumber(string NumString)
        {
            return Regex.IsMatch(NumString, @"^(-?\d+)(\.\d+)?$");
        }

        /// <summary>
        /// Loads the top-level province list; the combo shows AreaChnName and yields AreaID as its
        /// Value.
        /// </summary>
        private void SetProvice()
        {
            var item = ContactUnitDAO.GetProvice();
            CboProvince.DataSource = item;
            CboProvince.DisplayMember = "AreaChnName";
            CboProvince.ValueMember = "AreaID";
        }

        /// <summary>
        /// Replaces the city list with the cities of the given province. The caller clears the
        /// displayed text afterwards.
        /// </summary>
        private void SetCity(long ProviceID)
        {
            var item = ContactUnitDAO.GetCityByProviceID(ProviceID);
            CboCity.DataSource = item;
            CboCity.DisplayMember = "AreaChnName";
            CboCity.ValueMember = "AreaID";
        }

        /// <summary>
        /// Replaces the county list with the counties of the given city, using the same display and
        /// value members.
        /// </summary>
        private void SetCounty(long CityID)
        {
            var item = ContactUnitDAO.GetCountyByCityID(CityID);
            CboCounty.DataSource = item;
            CboCounty.DisplayMember = "AreaChnName";
            CboCounty.ValueMember = "AreaID";
        }

        private void CboProvince_ValueChanged(object sender, EventArgs e)
        {
            // A new city list is loaded only for a real selection with a positive ID. Clearing the
            // province leaves the old city and county lists in place.
            if (CboProvince.SelectedIndex >= 0 && SysConvert.TryToInt64(CboProvince.Value) > 0)
            {
                SetCity(SysConvert.TryToInt64(CboProvince.Value));
                CboCity.Text = "";
                // The county list belonged to the previous city, so it is dropped and refilled
                // only when a city is picked.
                CboCounty.DataSource = null;
                CboCounty.Text = "";
            }
        }

        private void CboCity_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same guard as the province handler: only a positive city ID chosen from the
            // list reloads the counties.
            if (CboCity.SelectedIndex >= 0 && SysConvert.TryToInt64(CboCity.Value) > 0)
            {
                SetCounty(SysConvert.TryToInt64(CboCity.Value));
                CboCounty.Text = "";
            }
        }

        /// <summary>
        /// Opens the user picker. If the add-in cannot be created or nothing is picked, the box
        /// keeps its current contents.
        /// </summary>
        private void RqtBusinessMan_ButtonClick(object sender, EventArgs e)
        {
             if (UserService == null)
                UserService = AddinFactory.TryCreateAddin<ISelectService>("UserSelectService");

            if (UserService != null)
            {
                UserInfo user = UserService.SelectSingleItem() as UserInfo;
                if (user != null)
                {
                    (sender as ReferenceQueryTextBox).Value = (user).ObjectID.ToString();
                    (sender as ReferenceQueryTextBox).Text = user.Name;
                    (sender as ReferenceQueryTextBox).Tag = user.Name;
                }
        }
        }

        private void RqtBusinessMan_Leave(object sender, EventArgs e)
        {

            // When leaving the field, any text typed without a picked value is cleared, and if a
            // value exists the display text is restored from Tag. This keeps the shown name in
            // step with the selected ID.
            if (RqtBusinessMan.Value == "" || RqtBusinessMan.Value == null)
            {
                // Text typed by hand without a picked ID is discarded here, so save() never sees a
                // name without an ID.
                RqtBusinessMan.Text = "";
            }
            else
            {
                if (RqtBusinessMan.Tag.ToString() != "")
                {
                 RqtBusinessMan.Text = RqtBusinessMan.Tag.ToString();
                }
            }

        }

        private void RqtBusinessMan_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
        // Delete or Backspace clears the whole selection at once, rather than editing the text
        // character by character.
        if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
            // Clearing Value and Tag together means the Leave handler then takes its empty branch.
            RqtBusinessMan.Text = "";
            RqtBusinessMan.Value = null;
            RqtBusinessMan.Tag = null;
            }
        }

        /// <summary>
        /// Tag selects the layout. A value of 1 shows the store fields (dealer, channel, grade and
        /// sales rep) with the lower rows in their designer positions. A value of 2 or any other
        /// value hides those fields and moves the lower rows up into the space they leave, making
        /// the remark box taller. 2 and other values differ only in their label wording.
        /// </summary>
        private void SetVisible(StructureInfo sendstr)
        {
            // For Tag 2 the licence and tax row moves from 247 to 189, bank and account from 277
            // to 218, zip from 308 to 247 and remarks from 340 to 277. Each row takes the place of
            // the row above it, filling the space of the hidden sales-rep and channel rows.
            if (SysConvert.TryToInt32(sendstr.Tag) == 2)
            {
                LblFranchiserName.Visible = false;
                TxtFranchiserName.Visible = false;
                LblChannelName.Visible = false;
                RqtChannelName.Visible = false;
                LblCustomerGrade.Visible = false;
                CboCustomerGrade.Visible = false;
                LblBusinessMan.Visible = false;
                RqtBusinessMan.Visible = false;
                LblUname.Text = "客户简称";
                LblCustomerName.Text = "客户全称";
                LblCode.Text = "客户编码";
                LblLiscenseNO.Top = 189;
                TxtLiscenseNO.Top = 189;
                LblTaxNo.Top = 189;
                TxtTaxNo.Top = 189;
                LblBank.Top = 218;
                TxtBank.Top = 218;
                LblLineCode.Top = 218;
                TxtLineCode.Top = 218;
                LblZipCode.Top = 247;
                TxtZipCode.Top = 247;
                LblDescription.Top = 277;
                TxtDescription.Top = 277;
                TxtDescription.Height = 48;
            }
            else if (SysConvert.TryToInt32(sendstr.Tag) == 1)
            {
                // These positions and the remark height of 24 repeat the designer values, so
                // calling this branch after another one restores the store layout.
                LblFranchiserName.Visible = true;
                TxtFranchiserName.Visible = true;
                LblChannelName.Visible = true;
                RqtChannelName.Visible = true;
                LblCustomerGrade.Visible = true;
                CboCustomerGrade.Visible = true;
                LblBusinessMan.Visible = true;
                RqtBusinessMan.Visible = true;
                LblUname.Text = "门店简称";
                LblCustomerName.Text = "门店全称";
                LblCode.Text = "门店编码";
                LblLiscenseNO.Top = 247;
                TxtLiscenseNO.Top = 247;
                LblTaxNo.Top = 247;
                TxtTaxNo.Top = 247;
                LblBank.Top = 277;
                TxtBank.Top = 277;
                LblLineCode.Top = 277;
                TxtLineCode.Top = 277;
                LblZipCode.Top = 308;
                TxtZipCode.Top = 308;
                LblDescription.Top = 340;
                TxtDescription.Top = 340;
                TxtDescription.Height = 24;
            }
            else
            {
                // Same layout as Tag 2, with general unit wording on the three labels.
                LblFranchiserName.Visible = false;
                TxtFranchiserName.Visible = false;
                LblChannelName.Visible = false;
                RqtChannelName.Visible = false;
                LblCustomerGrade.Visible = false;
                CboCustomerGrade.Visible = false;
                LblBusinessMan.Visible = false;
                RqtBusinessMan.Visible = false;
                LblUname.Text = "单位简称";
                LblCustomerName.Text = "单位全称";
                LblCode.Text = "单位编码";
                LblLiscenseNO.Top = 189;
                TxtLiscenseNO.Top = 189;
                LblTaxNo.Top = 189;
                TxtTaxNo.Top = 189;
                LblBank.Top = 218;
                TxtBank.Top = 218;
                LblLineCode.Top = 218;
                TxtLineCode.Top = 218;
                LblZipCode.Top = 247;
                TxtZipCode.Top = 247;
                LblDescription.Top = 277;
                TxtDescription.Top = 277;
                TxtDescription.Height = 48;
            }
        }

        private void RqtChannelName_ButtonClick(object sender, EventArgs e)
        {
            // The channel selector is recreated on every click, unlike the user selector, which is
            // cached after it is first created.
            ChannelName = null;
                if (ChannelName == null)
                    ChannelName = AddinFactory.TryCreateAddin<ISelectService>("ChannelSelectService");

                if (ChannelName != null)
                {
                    // If no channel is picked, the previous channel stays, and SetBackColor still
                    // runs afterwards.
                    ChannelInfo channel = ChannelName.SelectSingleItem() as ChannelInfo;
                    if (channel != null)
                    {

                        (sender as ReferenceQueryTextBox).Value = (channel).ObjectID.ToString();
                        (sender as ReferenceQueryTextBox).Text = channel.ObjectName.ToString();
                        (sender as ReferenceQueryTextBox).Tag = channel.ObjectName.ToString();
                    }
            }
            SetBackColor();
        }

        private void RqtChannelName_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Here Tag becomes an empty string, whereas the sales-rep key handler sets its Tag
                // to null.
                RqtChannelName.Text = "";
                RqtChannelName.Value = null;
                RqtChannelName.Tag = "";
            }
            else
            {
                // For keys other than Delete and Backspace, the text and value are assigned back
                // to themselves and Tag takes the current text. Only the Tag assignment changes
                // any state.
                RqtChannelName.Text = RqtChannelName.Text;
                RqtChannelName.Value = RqtChannelName.Value;
                RqtChannelName.Tag = RqtChannelName.Text;
            }
            SetBackColor();
        }

        private void SetBackColor()
        {
            // The box is shown in red while either the text or the value is missing.
            if (RqtChannelName.Text == "" || RqtChannelName.Value == null)
            {
                RqtChannelName.BackColor = Color.FromArgb(255, 180, 180);
            }
            else
            {
                // Restores the designer colour captured in the constructor once both the text and
                // the value are present.
                RqtChannelName.BackColor = initcolr;
            }
        }     
    }
}
