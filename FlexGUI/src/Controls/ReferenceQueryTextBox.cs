/*
 * Wraps a single FlexTextBox that has one image button on its right, and passes its text, colour,
 * display style, required flag, theme and read-only settings straight through to that inner box.
 * Button clicks and key presses on the inner box are raised again through ButtonClick and
 * TextBoxKeyDown, with this control as the sender. RegisterSelectService attaches a command,
 * created by name, to the inner box's bound events under "ButtonClick". It passes that command the
 * service name, the display field and the value field. Value is a separately stored string and is
 * not tied to Text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using FlexGUI.Properties;
using FlexGUI.Helper;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using FlexGUI.Common;
using FlexGUI.Interface;

namespace FlexGUI.Controls
{
    /// <summary>
    /// ReferenceQueryTextBox ,可输入的下拉框
    /// </summary>
    public class ReferenceQueryTextBox : UserControl, IReferenceQueryTextBox, IFlexGUIControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Created in InitializeComponent, so every property that forwards to it needs the
        /// constructor to have run first.
        /// </summary>
        private FlexTextBox textbox;
        public ReferenceQueryTextBox()
        {
            InitializeComponent();
            SkinHelper.SetDefaultStyle(this);
        }

        /// <summary>
        /// Subscribers receive this wrapper as the sender, not the inner FlexTextBox, and get the
        /// EditorButtonEventArgs as plain EventArgs.
        /// </summary>
        private void textBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (TextBoxKeyDown != null)
                TextBoxKeyDown(this, e);
        }

        public event KeyEventHandler TextBoxKeyDown;

        public event EventHandler ButtonClick;

        /// <summary>The key of what the box refers to (set by the designers; nothing reads it).</summary>
        public string KeyWord { get; set; }

        private string _Value;
        /// <summary>
        /// Holds only what callers assign; typing in the box does not change it.
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// Reads and writes the inner box's text rather than the UserControl's own text.
        /// </summary>
        public String Text
        {
            get
            {
                return this.textbox.Text;
            }
            set
            {
                this.textbox.Text = value;
            }
        }

        public Color BackColor
        {
            get
            {
                return this.textbox.Appearance.BackColor;
            }
            set
            {
                this.textbox.Appearance.BackColor = value;
            }
        }

        public EmbeddableElementDisplayStyle DisplayStyle
        {
            get
            {
                return this.textbox.DisplayStyle;
            }
            set
            {
                this.textbox.DisplayStyle = value;
            }
        }

        public bool Required
        {
            get
            {
                return textbox.Required;
            }
            set
            {
                textbox.Required = value;
            }
        }

        public DefaultableBoolean UseOsThemes
        {
            get
            {
                return textbox.UseOsThemes;
            }
            set
            {
                textbox.UseOsThemes = value;
            }
        }



        /// <summary>
        /// 注册选择表信息
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <param name="displayField">显示字段</param>
        /// <param name="ValueField">真正实际值字段</param>
        public void RegisterSelectService(string serviceName, string displayField, string ValueField)
        {
            Event evdb = new Event();
            evdb.Name = "ButtonClick";
            evdb.Command = AddinFactory.TryCreateAddin<ICommand>("ReferenceTextBoxQueryCommand");
            textbox.BindEvents.Add(evdb);
            evdb.Command.OwnerForm = null;
            evdb.Command.CommandArgs.Add("SelectServiceName", serviceName);
            evdb.Command.CommandArgs.Add("DisplayField", displayField);
            evdb.Command.CommandArgs.Add("ValueField", ValueField);
            // The invoker is registered under "ButtonClick", the same name as this class's
            // ButtonClick event.
            evdb.Command.AddInvoker(this, evdb.Name);
        }

        /// <summary>
        /// Wired to this control's own TextChanged event; OnValueChanged is empty here, so it does
        /// something only when a subclass overrides it.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged(e);
        }

        protected virtual void OnValueChanged(EventArgs eventargs)
        {
        }

        #region IFlexGUIControl 成员

        /// <summary>
        /// The inner box sits between BeginInit and EndInit while layout is suspended, so all of
        /// its settings take effect together before docking fills this control.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.textbox = new FlexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textbox)).BeginInit();
            this.SuspendLayout();

            this.textbox.BindEvents = null;
            appearance2.Image = FlexGUI.Properties.Resources.bullet_go;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            editorButton1.Appearance = appearance2;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.textbox.ButtonsRight.Add(editorButton1);
            this.textbox.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.textbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textbox.Location = new System.Drawing.Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Required = false;
            this.textbox.Size = new System.Drawing.Size(150, 21);
            this.textbox.TabIndex = 0;
            this.textbox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textbox.EditorButtonClick += new EditorButtonEventHandler(textBox_EditorButtonClick);
            this.Controls.Add(this.textbox);
            this.Name = "ReferenceQueryTextBox";
            this.Size = new System.Drawing.Size(150, 22);
            this.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.textbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public new bool ReadOnly
        {
            get
            {
                return this.textbox.ReadOnly;
            }
            set
            {
                this.textbox.ReadOnly = value;
            }
        }

        /// <summary>
        /// Returns the inner box's list object itself, so events added by RegisterSelectService
        /// show up here.
        /// </summary>
        public List<Event> BindEvents
        {
            get
            {
                return textbox.BindEvents;
            }
            set
            {
                textbox.BindEvents = value;
            }
        }

        #endregion

        #region ISupportInitialize 成员
        /// <summary>
        /// Present to satisfy ISupportInitialize; nothing is deferred between BeginInit and
        /// EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion


        #region IReferenceQueryTextBox Members

        /// <summary>
        /// Through IReferenceQueryTextBox, Enabled maps to the UserControl's own Enabled, which in
        /// WinForms also disables the child box.
        /// </summary>
        bool IReferenceQueryTextBox.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        #endregion
    }
}
