/*
 * Shows one item in a read-only dialog: its title, publisher, date and text, plus an optional
 * picture. SetSystemAdviseInfo fills the labels, then looks for the picture in a local cache
 * folder keyed by the item's image GUID. When that file is absent, it asks GetImageData to fetch
 * the bytes from the photo server and writes them to the cache before loading them. GetImageData
 * picks one of two HTTP read protocols from the image path; both resolve the server through
 * GetActiveImageServer and report a ReadImageState. The form and picture box are then resized from
 * the picture's pixel size within the screen's working area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonUI.BaseForm;
using System.Threading;
using System.IO;
using System.Net;
using System.Web;
using CommonUI;
using CommonUI.DAO;

namespace SystemInfo.Forms
{
    public class ShowNewsForm : BaseDialog
    {
        private FlexGUI.Controls.FlexLabel lblAdviser;
        private FlexGUI.Controls.FlexLabel lblAdviseTime;
        /// <summary>
        /// Starts with zero height and is resized to the loaded picture in SetSystemAdviseInfo; it
        /// shows nothing when the item has no picture.
        /// </summary>
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Despite being a label, this holds the item's body text, and it sits above the picture
        /// box in the flow panel.
        /// </summary>
        private FlexGUI.Controls.FlexLabel txtContent;
        private FlexGUI.Controls.FlexPanel flexPanel2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// Standard designer disposal: components stays null unless the designer adds non-visual
        /// components, hence the null check.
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
        /// Builds a horizontal split: the top panel is fixed at 31 pixels and holds the date and
        /// publisher label pairs, and the bottom panel flows the content label followed by the
        /// picture box. Each layout is suspended while children are added and resumed at the end,
        /// so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.lblAdviser = new FlexGUI.Controls.FlexLabel();
            this.lblAdviseTime = new FlexGUI.Controls.FlexLabel();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtContent = new FlexGUI.Controls.FlexLabel();
            this.flexPanel2 = new FlexGUI.Controls.FlexPanel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flexPanel2.ClientArea.SuspendLayout();
            this.flexPanel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAdviser
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.lblAdviser.Appearance = appearance1;
            this.lblAdviser.AutoSize = true;
            this.lblAdviser.BindEvents = null;
            this.lblAdviser.Location = new System.Drawing.Point(348, 8);
            this.lblAdviser.Name = "lblAdviser";
            this.lblAdviser.Size = new System.Drawing.Size(11, 14);
            this.lblAdviser.TabIndex = 22;
            this.lblAdviser.Text = "1";
            // 
            // lblAdviseTime
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblAdviseTime.Appearance = appearance2;
            this.lblAdviseTime.AutoSize = true;
            this.lblAdviseTime.BindEvents = null;
            this.lblAdviseTime.Location = new System.Drawing.Point(82, 8);
            this.lblAdviseTime.Name = "lblAdviseTime";
            this.lblAdviseTime.Size = new System.Drawing.Size(17, 14);
            this.lblAdviseTime.TabIndex = 22;
            this.lblAdviseTime.Text = "11";
            // 
            // picBox
            // 
            this.picBox.Location = new System.Drawing.Point(3, 25);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(514, 0);
            this.picBox.TabIndex = 27;
            this.picBox.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.txtContent);
            this.flowLayoutPanel1.Controls.Add(this.picBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(514, 113);
            this.flowLayoutPanel1.TabIndex = 29;
            // 
            // txtContent
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.txtContent.Appearance = appearance3;
            this.txtContent.AutoSize = true;
            this.txtContent.BindEvents = null;
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtContent.Location = new System.Drawing.Point(3, 3);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(66, 16);
            this.txtContent.TabIndex = 29;
            this.txtContent.Text = "发 布 人：";
            // 
            // flexPanel2
            // 
            this.flexPanel2.BindEvents = null;
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel3);
            this.flexPanel2.ClientArea.Controls.Add(this.lblAdviser);
            this.flexPanel2.ClientArea.Controls.Add(this.flexLabel4);
            this.flexPanel2.ClientArea.Controls.Add(this.lblAdviseTime);
            this.flexPanel2.Location = new System.Drawing.Point(3, 3);
            this.flexPanel2.Name = "flexPanel2";
            scrollBarLook1.ViewStyle = (Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle)6;
            this.flexPanel2.ScrollBarLook = scrollBarLook1;
            this.flexPanel2.Size = new System.Drawing.Size(514, 32);
            this.flexPanel2.TabIndex = 30;
            // 
            // flexLabel3
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance4;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(0, 6);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 21;
            this.flexLabel3.Text = "发布日期：";
            // 
            // flexLabel4
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance5;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(276, 8);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(66, 16);
            this.flexLabel4.TabIndex = 22;
            this.flexLabel4.Text = "发 布 人：";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.flexPanel2);
            this.splitContainer1.Panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(514, 148);
            this.splitContainer1.SplitterDistance = 31;
            this.splitContainer1.TabIndex = 31;
            // 
            // ShowNewsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BtnCancelText = "关  闭";
            this.ClientSize = new System.Drawing.Size(514, 239);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormImage = global::SystemInfo.Properties.Resources.newspaper;
            this.FormTitle = "ShowNewsForm";
            this.HideDialogButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowNewsForm";
            this.ReadOnly = true;
            this.Text = "ShowNewsForm";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flexPanel2.ClientArea.ResumeLayout(false);
            this.flexPanel2.ClientArea.PerformLayout();
            this.flexPanel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Left null by this form's designer code; Dispose only releases it when something has
        /// assigned it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The picture cache lives under the application folder and is created on first download. It
        /// ends in the system's separator: Image.FromFile hands the path to GDI+ as it is.
        /// </summary>
        private string imageRoot = AppDomain.CurrentDomain.BaseDirectory + "SystemAdvise" + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// InitializeComponent must run first so the base dialog's cancel button exists before its
        /// click event is hooked.
        /// </summary>
        public ShowNewsForm()
        {
            InitializeComponent();            
            // Mono lays out no docked child of a form that sizes itself, and the code sizes this one.
            AutoSize = false;
            // The dialog's cancel button is the only close action wired here; it just closes the
            // form.
            base.BtnCancelClick += new EventHandler(ShowNewsForm_BtnCancelClick);
        }

        /// <summary>
        /// Call after construction and before showing. The base size of 520 by 267 is set first, so
        /// every later size calculation starts from the text-only layout. The date is shown as
        /// year-month-day, for example 2015-03-07.
        /// </summary>
        public void SetSystemAdviseInfo(CommonUI.Model.SystemAdviseInfo info)
        {
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.Size = new Size(520, 267);
            this.FormTitle = info.Title;
            lblAdviser.Text = info.Adviser;
            lblAdviseTime.Text = info.AdviseTime.ToString("yyyy-MM-dd");
            this.txtContent.Text = info.Content;
            // A null or empty GUID means no picture, so any picture left from an earlier call is
            // cleared.
            if (info.LocalImageGuid == null || info.LocalImageGuid == "")
            {
                picBox.ImageLocation = "";
                picBox.Image = null;
            }
            else
            {
                // Any failure while downloading, writing the cache or loading the image is
                // swallowed, so the text is still shown, just without a picture. A cached file is
                // only used when ImgRelativePath is also set, because the existence check sits
                // inside that branch.
                try
                {                    
                    if (info.ImgRelativePath != null && info.ImgRelativePath != "")
                    {
                        // The cache is checked before any network call, so each GUID is downloaded
                        // at most once per application folder. A failed download writes nothing,
                        // so the next call tries again.
                        if (!File.Exists(imageRoot + info.LocalImageGuid + ".jpg"))
                        {
                            byte[] data = null;
                            ReadImageState state = GetImageData(info.ImgRelativePath, ref data, info.Offset);
                            if (state == ReadImageState.Successed)
                            {
                                if (!Directory.Exists(imageRoot))
                                {
                                    Directory.CreateDirectory(imageRoot);
                                }
                                File.WriteAllBytes(imageRoot + info.LocalImageGuid + ".jpg", data);
                            }
                        }
                        if (File.Exists(imageRoot + info.LocalImageGuid + ".jpg"))
                        {
                            picBox.Image = System.Drawing.Image.FromFile(imageRoot + info.LocalImageGuid + ".jpg");
                            // A 32-bit copy: X servers' render path (Xvfb) draws no 24-bit picture in a plain PictureBox.
                            picBox.Image = new Bitmap(picBox.Image);
                            // The box takes the picture's pixel size before any clamping, so the
                            // form size below is computed from the unclamped size.
                            picBox.Height = picBox.Image.Height;
                            picBox.Width = picBox.Image.Width;
                            int formWidth = this.Size.Width;
                            int beginWidth = this.Size.Width;
                            // Height is the base 267 plus the picture height, and width grows to
                            // the picture width only above 300 pixels. Example: a 640 by 480
                            // picture on a 1040-pixel-high working area gives a 640 by 747 form.
                            int height = 267;
                            if (picBox.Width > 300)
                            {
                                formWidth = picBox.Width;
                            }
                            if (picBox.Height > 0)
                            {
                                height += picBox.Image.Height;
                            }
                            Rectangle rect = new Rectangle();
                            rect = Screen.GetWorkingArea(this);
                            // The form's height is capped at the working area's height minus 50
                            // pixels when either the computed height or the computed width exceeds
                            // the working area's height.
                            if (height > rect.Height)
                            {
                                height = rect.Height - 50;
                                formWidth = rect.Height;
                            }
                            if (formWidth > rect.Height )
                            {
                                height = rect.Height - 50;
                                formWidth = rect.Height;
                            }

                            // A picture taller than 600 or wider than 800 pixels gets an 800 by
                            // 600 box, and Zoom mode scales it to fit with its aspect ratio kept.
                            // Example: 1200 by 500 is drawn at 800 by 333 inside that box.
                            if (picBox.Height > 600)
                            {
                                picBox.Height = 600;
                                picBox.Width = 800;
                            }

                            if (picBox.Width > 800)
                            {
                                picBox.Height = 600;
                                picBox.Width = 800;
                            }

                            this.Size = new Size(formWidth, height);
                        }
                    }
                }
                catch { }
            }
        }

        void ShowNewsForm_BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }
        private void flexPanel5_PaintClient(object sender, PaintEventArgs e)
        {

        }




        /// <summary>
        /// A one-byte server reply is read as a number and mapped onto these values, so their
        /// numeric values must match the server's status codes.
        /// </summary>
        public enum ReadImageState
        {
            NonFile = 0,
            Successed = 1,
            ReadException = 2,
            Illegal = 3,
            NonServer = 4
        }
        /// <summary>
        /// 读照片文件
        /// </summary>
        public ReadImageState GetImageData(string imgRelativePath, ref byte[] result, int offset)
        {
            // A path containing ".yxpx" anywhere uses the big-file protocol, which alone sends the
            // offset. Any other path uses the small-file protocol. The path must not be null,
            // because IndexOf is called on it.
            if (imgRelativePath.IndexOf(".yxpx") != -1)
            {
                return GetImgDataByBigFile(imgRelativePath, ref result, offset, true);
            }
            else
            {
                return GetImgDataBySmallFile(imgRelativePath, ref result, true);
            }

        }

        /// <summary>
        /// Returns ReadException for any thrown error, a status for a one-byte reply, and Successed
        /// for a longer reply. It returns NonFile when the response reports no positive length.
        /// </summary>
        private ReadImageState GetImgDataByBigFile(string imgRelativePath, ref byte[] result, int offset, bool outNet)
        {            
            if (imgRelativePath == "")
            {
                return ReadImageState.NonServer;
            }
            else
            {
                try
                {
                    try
                    {
                        String subActivateHostUrl = GetActiveImageServer();                        
                        StringBuilder sb = new StringBuilder();
                        sb.Append("path=").Append(HttpUtility.UrlEncode(imgRelativePath));
                        sb.Append("&offset=").Append(offset.ToString());
                        string paraUrlCoded = "";
                        if (subActivateHostUrl == "") return ReadImageState.NonServer;
                        // Parameters travel in the query string. Example: path "a/b.yxpx" with
                        // offset 1024 becomes
                        // "DataService/ReadFileHandler.ashx?path=a%2fb.yxpx&offset=1024", appended
                        // directly to the server address.
                        paraUrlCoded = paraUrlCoded + subActivateHostUrl + "DataService/ReadFileHandler.ashx" + "?" + sb.ToString();
                        byte[] data = new byte[0];

                        // The POST carries an empty body, but the request stream is still opened
                        // and closed before GetResponse. The 30-second timeout covers both calls.
                        HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(paraUrlCoded);
                        webrequest.ContentType = "application/x-www-form-urlencoded";
                        webrequest.ContentLength = data.Length;
                        webrequest.Method = "POST";
                        webrequest.Timeout = 30000;
                        using (Stream requestStream = webrequest.GetRequestStream())
                        {
                            requestStream.Write(data, 0, data.Length);
                        }
                        using (HttpWebResponse response = (HttpWebResponse)webrequest.GetResponse())
                        {
                            using (Stream s = response.GetResponseStream())
                            {
                                long transLength = response.ContentLength;
                                if (transLength > 0)
                                {
                                    // The buffer is sized from the reported Content-Length, not
                                    // from the bytes received. If fewer bytes arrive, the tail
                                    // stays zero; if more arrive, they are ignored.
                                    result = new byte[transLength];
                                    using (Stream mem = new MemoryStream())
                                    {
                                        CopyStream(s, mem);
                                        mem.Seek(0, SeekOrigin.Begin);
                                        mem.Read(result, 0, (int)transLength);
                                    }
                                    // A one-byte body is a status, not image data. Byte 1 is
                                    // reported as NonFile, and any other byte value, for example 3
                                    // to Illegal, goes through Enum.Parse of its decimal text.
                                    if (transLength == 1)
                                    {
                                        System.Diagnostics.Debug.WriteLine(transLength + ":" + System.Text.Encoding.UTF8.GetString(result));
                                        if (result[0] == 1)
                                            return ReadImageState.NonFile;
                                        ReadImageState state = (ReadImageState)Enum.Parse(typeof(ReadImageState), result[0].ToString());
                                        return state;
                                    }
                                    return ReadImageState.Successed;
                                }
                            }
                        }
                    }
                    catch (Exception )
                    {
                        return ReadImageState.ReadException;
                    }
                }
                finally
                {
                }

                return ReadImageState.NonFile;
            }
        }
        /// <summary>
        /// Copies in 1024-byte chunks until Read returns 0. The last pass writes zero bytes, which
        /// changes nothing.
        /// </summary>
        private void CopyStream(Stream source, Stream dest)
        {
            int n = 0;
            byte[] temp = new byte[1024];
            do
            {
                n = source.Read(temp, 0, temp.Length);
                dest.Write(temp, 0, n);
            }
            while (n > 0);
        }
        /// <summary>
        /// The server id filled in by PublicDAO is discarded. Callers treat an empty address as no
        /// server available, and append handler paths with no separator, so the address is used
        /// exactly as returned.
        /// </summary>
        private static string GetActiveImageServer()
        {
            int photoServerid = 0;
            String subActivateHostUrl = PublicDAO.GetPhotoServerIp(ref photoServerid);
            return subActivateHostUrl;
        }

        /// <summary>
        /// Flag 0 selects the write handler, flag 1 the special write handler, and any other flag
        /// leaves the bare address. An empty address stays empty, so callers can still test for "".
        /// In this class only flag 0 is used.
        /// </summary>
        private static string GetActiveImageServerUrl(int flag)
        {
            string active = GetActiveImageServer();
            if (active != "")
            {
                switch (flag)
                {
                    case 0:
                        active = active + "DataService/WriteFileHandler.ashx";
                        break;
                    case 1:
                        active = active + "DataService/WriteSpecialFileHandler.ashx";
                        break;
                    default:
                        break;
                }
            }
            return active;
        }
        /// <summary>
        /// The full image URL is URL-encoded and sent as the whole POST body to the read handler.
        /// Unlike the big-file path, it returns Successed when the response has no positive length.
        /// </summary>
        private ReadImageState GetImgDataBySmallFile(string imgRelativePath, ref byte[] result, bool outNet)
        {
            if (imgRelativePath == "")
            {
                return ReadImageState.NonServer;
            }
            else
            {
                try
                {
                    try
                    {
                        string imgUrl = GetImgUrlBySmallFile(imgRelativePath, outNet);
                        imgUrl = System.Web.HttpUtility.UrlEncode(imgUrl);
                        // UrlEncode of a non-empty URL is never empty, so this only catches an
                        // empty result from GetImgUrlBySmallFile.
                        if (imgUrl == "") return ReadImageState.Illegal;
                        byte b = 0;
                        if (outNet) b = 1;

                        // The read-handler name is appended to the bare server address.
                        string paraUrlCoded = GetActiveImageServer();
                        if (paraUrlCoded == "") return ReadImageState.NonServer;
                        paraUrlCoded = paraUrlCoded + "DataService/ReadFileHandler.ashx";

                        byte[] data = Encoding.UTF8.GetBytes(imgUrl);

                        HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(paraUrlCoded);
                        webrequest.ContentType = "application/x-www-form-urlencoded";
                        webrequest.ContentLength = data.Length;
                        webrequest.Method = "POST";
                        webrequest.Timeout = 30000;
                        using (Stream requestStream = webrequest.GetRequestStream())
                        {
                            requestStream.Write(data, 0, data.Length);
                        }

                        using (HttpWebResponse response = (HttpWebResponse)webrequest.GetResponse())
                        {
                            using (Stream s = response.GetResponseStream())
                            {
                                // The response is read as payload plus one extra trailing byte,
                                // which is not copied. Example: Content-Length 5001 fills a
                                // 5000-byte result. Content-Length 1 gives 0, which is raised to 1
                                // so that single byte is read as a status below.
                                long transLength = response.ContentLength - 1;
                                if (transLength > -1)
                                {
                                    if (transLength == 0) transLength = 1;
                                    result = new byte[transLength];
                                    using (Stream mem = new MemoryStream())
                                    {
                                        CopyStream(s, mem);
                                        mem.Seek(0, SeekOrigin.Begin);
                                        mem.Read(result, 0, (int)transLength);
                                    }
                                    if (transLength == 1)
                                    {
                                        System.Diagnostics.Debug.WriteLine(transLength + ":" + System.Text.Encoding.UTF8.GetString(result));
                                        if (result[0] == 1)
                                            return ReadImageState.NonFile;
                                        ReadImageState state = (ReadImageState)Enum.Parse(typeof(ReadImageState), result[0].ToString());
                                        return state;
                                    }
                                    return ReadImageState.Successed;
                                }
                            }
                        }
                    }
                    catch (Exception )
                    {
                        return ReadImageState.ReadException;
                    }
                }
                finally
                {
                }
                return ReadImageState.Successed;
            }
        }
        /// <summary>
        /// Strips one leading slash or backslash, so "/x/y.jpg" and "x/y.jpg" give the same URL.
        /// The result is the write-handler URL followed by "/MediaData/33/" and the path.
        /// </summary>
        private string GetImgUrlBySmallFile(string imgRelativePath, bool outNet)
        {
            if (imgRelativePath == "")
            {
                return "";
            }
            else
            {
                string FirstChar = "";
                FirstChar = imgRelativePath.Substring(0, 1);
                if (FirstChar == "/" || FirstChar == "\\") imgRelativePath = imgRelativePath.Remove(0, 1);
                string imageUrl = "";
                imageUrl = GetActiveImageServerUrl(0) + @"/MediaData/33/" + imgRelativePath;

                return imageUrl;
            }
        }

        private void flexPanel2_PaintClient(object sender, PaintEventArgs e)
        {

        }

    }
}
