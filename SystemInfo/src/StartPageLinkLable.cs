/*
 * Each instance is one start-page notice row: a link label plus edit and delete buttons. The
 * notice record is whatever SystemAdviseInfo is stored in Tag. Edit opens a shared NewsEditForm
 * and retitles the link on OK. Delete asks for confirmation and raises RequiredDel so the owner
 * removes the row. Clicking the link shows the notice in a shared ShowNewsForm. ReadOnly hides
 * both buttons and moves the link left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUI;
using CommonUI.Model;
using SystemInfo.Forms;
namespace SystemInfo
{
    public partial class StartPageLinkLable : UserControl
    {
        

        /// <summary>
        /// Docking to Top lets several rows stack in their parent. The three leading spaces leave
        /// room for the image, which is aligned MiddleLeft. Only the News type gets the bullet
        /// image; any other type shows none.
        /// </summary>
        public StartPageLinkLable(StartPageLinkLableType type,string text)
        {
            InitializeComponent();

            this.Dock = DockStyle.Top;
            this.flexLinkLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.flexLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.flexLinkLabel1.LinkColor = System.Drawing.Color.RoyalBlue;
            this.Margin = new System.Windows.Forms.Padding(3);
            this.flexLinkLabel1.Text = string.Format("   {0}", text);

            this.flexLinkLabel1.MouseHover += new EventHandler(StartPageLinkLable_MouseHover);
            this.flexLinkLabel1.MouseLeave += new EventHandler(StartPageLinkLable_MouseLeave);
            this.flexLinkLabel1.Click += new EventHandler(flexLinkLabel1_Click);

            this.flexButton1.Click += new EventHandler(flexButton1_Click);
            this.flexButton2.Click += new EventHandler(flexButton2_Click);

            switch (type)
            { 
                case StartPageLinkLableType.News:
                    this.flexLinkLabel1.Image = Properties.Resources.bullet_blue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The field is static, so every row shares one edit form. It is created on the first click
        /// and given the clicked row's Tag each time before it is shown.
        /// </summary>
        public static NewsEditForm newsEditForm = null;
        void flexButton1_Click(object sender, EventArgs e)
        {
            if (newsEditForm == null)
                newsEditForm = new NewsEditForm();
            newsEditForm.SetSystemAdviseInfo(this.Tag as SystemAdviseInfo);
            if (newsEditForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // After an OK the link shows the edited title followed by AdviseTime as yyyy-MM-dd
                // in parentheses. The constructor's text had no date.
                this.flexLinkLabel1.Text = string.Format("   {0} ({1})", newsEditForm.systemAdviseInfo.Title,newsEditForm.systemAdviseInfo.AdviseTime.ToString("yyyy-MM-dd"));
            }          
        }


        void flexButton2_Click(object sender, EventArgs e)
        {
            // Only a Yes answer continues. The row does not remove itself; it raises RequiredDel
            // with null event args, and nothing happens if no handler is attached.
            if (FlexGUI.Service.MessageService.ShowWarning("确定删除这条公告？") == DialogResult.Yes)
            {
                if (RequiredDel != null)
                {
                    RequiredDel(this, null);//触发删除事件
                }              
            }
        }

        /// <summary>
        /// This form is also static and shared by all rows, and it is created the first time any
        /// link is clicked.
        /// </summary>
        static ShowNewsForm showNewsForm = null;
        void flexLinkLabel1_Click(object sender, EventArgs e)
        {
            if(showNewsForm == null) showNewsForm = new ShowNewsForm();
            showNewsForm.SetSystemAdviseInfo(this.Tag as SystemAdviseInfo);
            showNewsForm.ShowDialog();
        }

        /// <summary>
        /// Restores the RoyalBlue colour set in the constructor; hovering switches it to DeepPink.
        /// </summary>
        void StartPageLinkLable_MouseLeave(object sender, EventArgs e)
        {
            this.flexLinkLabel1.LinkColor = System.Drawing.Color.RoyalBlue;
            this.Refresh();
        }

        void StartPageLinkLable_MouseHover(object sender, EventArgs e)
        {
            this.flexLinkLabel1.LinkColor = System.Drawing.Color.DeepPink;
            this.Refresh();
        }

        public event EventHandler RequiredDel;

        //只读
        public bool ReadOnly
        {
            // False puts the link at x=40, its designer position just past the two 19-pixel
            // buttons at x=0 and x=19. True hides them and moves it to x=2. The getter reports
            // only flexButton1's visibility.
            set { 
                this.flexButton1.Visible = !value;
                this.flexButton2.Visible = !value;
                if (value)
                {
                    this.flexLinkLabel1.Location = new Point(2, 4);
                }
                else
                {
                    this.flexLinkLabel1.Location = new Point(40, 4);
                }
            }
            get
            {
                return !this.flexButton1.Visible;
            }
        }
    }
}
