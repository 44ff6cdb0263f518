/*
 * Shows one port information item as a link label that can be clicked. The constructor styles the
 * label, wires hover colour changes and the click handler, and picks an icon by type. On click, a
 * single dialog shared by every instance loads the control's Tag as a PortInfo, opens modally, and
 * the caller's callback runs once it closes. Callers must set Tag before a click, or the dialog
 * gets null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonUI.Model;
using FlexGUI.Controls;
using SystemInfo.Forms;

namespace SystemInfo
{
    public class PortInfoLinkLable : UserControl
    {
        private FlexLinkLabel flexLinkLabel1;
        /// <summary>
        /// Static, so every instance shares one dialog, created on the first click and reused
        /// afterwards.
        /// </summary>
        private static mainForm showPortInfoForm;

        public delegate void CloseCallback();

        /// <summary>
        /// Stored as given and called with no null check, so a null callback throws on click.
        /// </summary>
        private CloseCallback _callback;

        public PortInfoLinkLable(PortInfoLinkLableType type, string text,CloseCallback callback)
        {
            InitializeComponent();
            _callback = callback;
            Dock = DockStyle.Top;
            flexLinkLabel1.ImageAlign = ContentAlignment.MiddleLeft;
            flexLinkLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
            flexLinkLabel1.LinkColor = Color.RoyalBlue;
            Margin = new Padding(3);
            // The three leading spaces keep the text clear of the left-aligned bullet image.
            flexLinkLabel1.Text = string.Format("   {0}", text);
            flexLinkLabel1.MouseHover += new EventHandler(StartPageLinkLable_MouseHover);
            flexLinkLabel1.MouseLeave += new EventHandler(StartPageLinkLable_MouseLeave);
            flexLinkLabel1.Click += new EventHandler(flexLinkLabel1_Click);
            switch (type)
            {
                case PortInfoLinkLableType.News:
                    flexLinkLabel1.Image = global::SystemInfo.Properties.Resources.bullet_blue;
                    break;
            }
        }

        void flexLinkLabel1_Click(object sender, EventArgs e)
        {
            if (showPortInfoForm == null)
                showPortInfoForm = new mainForm();
            // A Tag that is not a PortInfo reaches the dialog as null.
            showPortInfoForm.SetPortInfo(Tag as PortInfo);
            showPortInfoForm.ShowDialog();
            // ShowDialog blocks until the dialog closes, so the callback runs only afterwards.
            _callback();
        }

        void StartPageLinkLable_MouseLeave(object sender, EventArgs e)
        {
            flexLinkLabel1.LinkColor = Color.RoyalBlue;
            // Refresh repaints at once, so the colour change shows straight away.
            Refresh();
        }

        void StartPageLinkLable_MouseHover(object sender, EventArgs e)
        {
            flexLinkLabel1.LinkColor = Color.DeepPink;
            Refresh();
        }

        private void InitializeComponent()
        {
            this.flexLinkLabel1 = new FlexGUI.Controls.FlexLinkLabel();
            this.SuspendLayout();
            // 
            // flexLinkLabel1
            // 
            this.flexLinkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flexLinkLabel1.AutoEllipsis = true;
            this.flexLinkLabel1.BindEvents = null;
            this.flexLinkLabel1.Location = new System.Drawing.Point(3, 3);
            this.flexLinkLabel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.flexLinkLabel1.Name = "flexLinkLabel1";
            this.flexLinkLabel1.Size = new System.Drawing.Size(89, 15);
            this.flexLinkLabel1.TabIndex = 3;
            this.flexLinkLabel1.TabStop = true;
            this.flexLinkLabel1.Text = "flexLinkLabel1";
            // 
            // PortInfoLinkLable
            // 
            this.Controls.Add(this.flexLinkLabel1);
            this.Name = "PortInfoLinkLable";
            this.Size = new System.Drawing.Size(131, 20);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// LinkLableType
    /// </summary>
    public enum StartPageLinkLableType
    {
        News,
    }
    /// <summary>
    /// 港口动态LinkLableType
    /// </summary>
    public enum PortInfoLinkLableType
    {
        News,
    }

}
