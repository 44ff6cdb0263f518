/*
 * Runs a dialog that creates or edits a SystemAdviseInfo notice with an optional picture.
 * SetSystemAdviseInfo binds the record and, when it references a stored image, fetches the bytes
 * through GetImageData into a local cache file named by LocalImageGuid, then shows them in the
 * preview. The browse button picks a local file to preview. On commit, SaveImage POSTs that file's
 * bytes to the image server, and the path and offset it returns go into the record before
 * SystemDao.SaveAdviseInfo persists it. Every server call looks up the server address again
 * through GetActiveImageServer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CommonUI.BaseForm;
using FlexGUI.Common;
using FlexGUI.Service;
using CommonUI.Model;
using SystemInfo.Properties;


namespace SystemInfo
{
    public class NewsEditForm : BaseDialog
    {

        #region >> Variable

        /// <summary>
        /// Parsed by number from the first field of the upload reply in SaveImage. Failed and
        /// NonFile share the value 0, so a reply of "0" compares equal to both. Only 1 (Successed)
        /// lets the commit go on.
        /// </summary>
        public enum ImageOperState
        {
            Failed = 0,
            Successed = 1,
            RepeatFile = 2,
            NonFile = 0,
            NonServer = 3,
            Illegal = -1,
        }

        /// <summary>
        /// 读取图片的状态状态枚举
        /// </summary>
        public enum ReadImageState
        {
            /// <summary>
            /// Values are implicit, 0 to 4 in the order listed. The one-byte status replies read in
            /// GetImgDataByBigFile and GetImgDataBySmallFile map onto these numbers, except that
            /// byte 1 is turned into NonFile before parsing.
            /// </summary>
            NonFile,
            Successed,
            ReadException,
            Illegal,
            NonServer,
        }


        // Image.FromFile hands the path to GDI+ as it is, so the folder ends in the system's separator.
        private string imageRoot = AppDomain.CurrentDomain.BaseDirectory + "SystemAdvise" + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// Read by the caller once the dialog closes. It holds the bound record while the dialog is
        /// open, the saved record after OK, and null after Cancel.
        /// </summary>
        public SystemAdviseInfo systemAdviseInfo = null;

        private FlexGUI.Controls.FlexLabel flexLabel1;
        private FlexGUI.Controls.FlexLabel flexLabel2;
        private FlexGUI.Controls.FlexLabel flexLabel3;
        private FlexGUI.Controls.FlexLabel flexLabel4;
        private FlexGUI.Controls.FlexTextBox txtTitle;
        private FlexGUI.Controls.FlexTextBox txtContent;
        private FlexGUI.Controls.FlexTextBox txtAdviser;
        private FlexGUI.Controls.FlexDateTimePicker dtAdviseTime;
        private FlexGUI.Controls.FlexLabel flexLabel5;
        /// <summary>
        /// Its FileName is read even when the user cancels, so a cancelled pick keeps whatever name
        /// the dialog last held.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private FlexGUI.Controls.FlexButton btnSelectFileImage;
        private FlexGUI.Controls.FlexTextBox tbFilePath;
        private FlexGUI.Controls.FlexGroupBox groupBox;
        private FlexGUI.Controls.FlexPictureBox picBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region >> Constructor
        /// <summary>
        /// The commit and cancel events come from BaseDialog; the handlers below decide
        /// DialogResult and what systemAdviseInfo ends up holding.
        /// </summary>
        public NewsEditForm()
        {
            InitializeComponent();
            BtnCommitClick += new EventHandler(NewsEditForm_BtnCommitClick);
            BtnCancelClick += new EventHandler(NewsEditForm_BtnCancelClick);
        }
        public NewsEditForm(SystemAdviseInfo info)
            : this()
        {
            // Compact height without the preview area. SetSystemAdviseInfo enlarges the form to
            // 613x560 when the notice has an image to show.
            this.Size = new Size(613, 350);
            SetSystemAdviseInfo(info);
        }

        #endregion

        #region >> Member Function

        private void NewsEditForm_BtnCancelClick(object sender, EventArgs e)
        {
            // Clearing the field tells the caller nothing was saved, even though
            // SetSystemAdviseInfo had set it to the bound record.
            DialogResult = DialogResult.Cancel;
            systemAdviseInfo = null;
        }
        private void NewsEditForm_BtnCommitClick(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            string imgPath = "";
            int offset = 0;
            // Starting from the record's stored path and offset means an edit with no newly chosen
            // file saves the old image reference unchanged.
            SystemAdviseInfo info = BindItem as SystemAdviseInfo;
            imgPath = info.ImgRelativePath;
            offset = info.Offset;
            if (tbFilePath.Text != "")
            {
                if (!System.IO.File.Exists(tbFilePath.Text))
                {
                    MessageService.ShowWarningOK("图片文件不存在,请重新选择!");
                    return;
                }
                // The whole file is sent as the request body, and the type passed is "jpg"
                // whatever the picked file's extension is.
                byte[] imageData = System.IO.File.ReadAllBytes(tbFilePath.Text);
                // Upload happens before the record is saved, so the record written by
                // SaveAdviseInfo carries the new path and offset. On any state other than
                // Successed the record is not saved at all.
                ImageOperState state = SaveImage2BigFile(ref imgPath, "jpg", imageData, ref offset);
                if (state != ImageOperState.Successed)
                {
                    MessageService.ShowWarningOK("图片上传失败,请重试!");
                    return;
                }
            }

            info.ImgRelativePath = imgPath;
            info.Offset = offset;

            // Negative codes -1, -2 and -3 are errors. Any other value is taken as the record's
            // id; for example, 42 sets ObjectID to 42.
            long Result = CommonUI.DAO.SystemDao.SaveAdviseInfo(info);

            if (Result == -1)
            {
                MessageService.ShowWarningOK("保存时出错，请稍后重试!");
                return;
            }
            else if (Result == -2)
            {
                MessageService.ShowWarningOK("此公告已被他人修改保存，请关闭并重新打开导航页");
                return;
            }
            else if (Result == -3)
            {
                MessageService.ShowWarningOK("未知的错误!");
                return;
            }
            else
            {
                (BindItem as SystemAdviseInfo).ObjectID = Result;
                systemAdviseInfo = BindItem as SystemAdviseInfo;
                save();
                DialogResult = DialogResult.OK;
            }

        }
        /// <summary>
        /// Picks the title from IsNew and binds the record. The preview shows only when both
        /// LocalImageGuid and ImgRelativePath are non-empty. For a GUID "abc", the cache file is
        /// imageRoot + "abc.jpg", and it is downloaded only if it does not already exist. Any
        /// exception is swallowed, which leaves the compact form without a preview.
        /// </summary>
        internal void SetSystemAdviseInfo(SystemAdviseInfo info)
        {
            if (info.IsNew)
            {
                FormTitle = "新增公告";
            }
            else
            {
                FormTitle = "修改公告";
            }
            BindItem = info;
            systemAdviseInfo = info;
            if (info.LocalImageGuid == null || info.LocalImageGuid == "")
            {

                // Without a cache key, no image is looked up and the form keeps the compact size
                // set by the constructor.
                picBox.Image = null;
            }
            else
            {
                try
                {
                    if (systemAdviseInfo.ImgRelativePath != null && systemAdviseInfo.ImgRelativePath != "")
                    {
                        // The cache check means the server is contacted only the first time a
                        // given notice image is opened on this machine.
                        if (!System.IO.File.Exists(imageRoot + info.LocalImageGuid + ".jpg"))
                        {
                            byte[] imgdata = null;
                            ReadImageState state = GetImageData(systemAdviseInfo.ImgRelativePath, ref imgdata, systemAdviseInfo.Offset);
                            if (state == ReadImageState.Successed)
                            {
                                // File.WriteAllBytes does not create missing folders, so the cache
                                // folder is made first.
                                if (!System.IO.Directory.Exists(imageRoot))
                                {
                                    System.IO.Directory.CreateDirectory(imageRoot);
                                }
                                System.IO.File.WriteAllBytes(imageRoot + info.LocalImageGuid + ".jpg", imgdata);
                            }
                        }
                        // Checked again because the download may have failed, in which case no
                        // file was written and the preview stays hidden.
                        if (System.IO.File.Exists(imageRoot + info.LocalImageGuid + ".jpg"))
                        {
                            // Image.FromFile keeps the cache file open while the picture box holds
                            // the image.
                            picBox.Image = Image.FromFile(imageRoot + info.LocalImageGuid + ".jpg");
                            groupBox.Visible = true;
                            this.Size = new Size(613, 560);
                        }

                    }

                }
                catch
                {

                }
            }
        }
        private void btnSelectFileImage_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked. A cancelled pick leaves FileName as before, and
            // the box is cleared below unless that name is an existing file.
            openFileDialog1.ShowDialog();

            tbFilePath.Text = openFileDialog1.FileName;
            if (System.IO.File.Exists(tbFilePath.Text))
            {
                picBox.Image = Image.FromFile(tbFilePath.Text);
                groupBox.Visible = true;
                this.Size = new Size(613, 560);
            }
            else
            {
                tbFilePath.Text = "";
            }

        }
        #endregion
        #region >> Web 图片相关方法
        /// <summary>
        /// Flag 0 routes the upload to WriteFileHandler.ashx on the active server.
        /// </summary>
        public static ImageOperState SaveImage2BigFile(ref string imgRelativePath, string imgType, byte[] imgData, ref int offset)
        {
            return SaveImage(ref imgRelativePath, imgType, imgData, ref offset, 0);
        }

        /// <summary>
        /// 获取激活的图片服务器
        /// </summary>
        /// <returns>图片网址</returns>
        private static string GetActiveImageServer()
        {
            // Only the returned address is used; the port filled into eServerPort is discarded.
            // Callers append handler paths straight onto the address, so it acts as the URL
            // prefix.
            int eServerPort = 0;
            string photoServerIP = CommonUI.DAO.PublicDAO.GetPhotoServerIp(ref eServerPort);
            return photoServerIP;
        }

        /// <summary>
        /// Flag 0 appends the write handler path and 1 the special write handler path. Any other
        /// flag, or an empty server address, returns the address unchanged.
        /// </summary>
        private static string GetActiveImageServerUrl(int flag)
        {
            string strurl = GetActiveImageServer();
            if (strurl != "")
            {
                switch (flag)
                {
                    case 0:
                        strurl = strurl + "DataService/WriteFileHandler.ashx";
                        break;
                    case 1:
                        strurl = strurl + "DataService/WriteSpecialFileHandler.ashx";
                        break;
                }
            }
            return strurl;
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="imgRelativePath">存放图片相对地址</param>
        /// <param name="imgType">图片类型</param>
        /// <param name="imgData">图片数据包</param>
        /// <returns>保存图片结果状态</returns>
        private static ImageOperState SaveImage(ref string imgRelativePath, string imgType,
            byte[] imgData, ref int offset, int flag)
        {
            string url = "";
            try
            {
                // The query carries only the type and RequestType=0; the image bytes travel as the
                // raw POST body.
                StringBuilder strsb = new StringBuilder();
                strsb.Append("ImgType=").Append(System.Web.HttpUtility.UrlEncode(imgType));
                strsb.Append("&RequestType=0");

                url = GetActiveImageServerUrl(flag);
                if (!string.IsNullOrEmpty(url))
                {
                    url += "?" + strsb.ToString();
                }
                else
                {
                    // With no server configured, nothing is sent.
                    return ImageOperState.NonServer;
                }

                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = imgData.Length;
                req.Method = "POST";
                // The 30-second timeout, in milliseconds, applies to obtaining the request stream
                // and to GetResponse. A timeout throws and ends in the catch, which returns
                // Failed.
                req.Timeout = 30000;
                using (System.IO.Stream stream = req.GetRequestStream())
                {
                    stream.Write(imgData, 0, imgData.Length);
                }
                using (System.Net.HttpWebResponse httpResp = (System.Net.HttpWebResponse)req.GetResponse())
                {
                    using (System.IO.Stream respStream = httpResp.GetResponseStream())
                    {
                        ImageOperState state = ImageOperState.Failed;
                        if (respStream != null)
                        {
                            System.IO.StreamReader strm = new System.IO.StreamReader(respStream, Encoding.GetEncoding("UTF-8"));
                            string ret = strm.ReadToEnd();
                            if (!string.IsNullOrEmpty(ret))
                            {
                                // The reply is "state;path;offset". For example, "1;a.yxpx;2048"
                                // gives Successed, path "a.yxpx" and offset 2048. With fewer than
                                // three fields, the ref values keep what the caller passed in. A
                                // non-numeric state throws and yields Failed.
                                string[] refList = ret.Split(new char[] { ';' });
                                if (refList.Length > 0)
                                {
                                    int iState = Int32.Parse(refList[0]);
                                    state = (ImageOperState)(Enum.Parse(typeof(ImageOperState), iState.ToString()));
                                }
                                if (refList.Length >= 3)
                                {
                                    imgRelativePath = refList[1];
                                    offset = Int32.Parse(refList[2]);
                                }
                            }
                        }
                        return state;
                    }
                }
            }
            catch (System.Exception)
            {
                return ImageOperState.Failed;
            }
        }


        /// <summary>
        /// 获取图片解密后的byte数组
        /// </summary>
        /// <param name="imgRelativePath"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public ReadImageState GetImageData(string imgRelativePath, ref byte[] result, int offset)
        {
            //大文件
            if (imgRelativePath.IndexOf(".yxpx") != -1)
            {
                // A path containing ".yxpx" names a large container file that needs the offset.
                // Any other path is fetched as a single file, and the offset is not used.
                return GetImgDataByBigFile(imgRelativePath, ref result, offset, true);
            }
            else
            {
                return GetImgDataBySmallFile(imgRelativePath, ref result, true);
            }
        }

        /// <summary>
        /// 从大文件里获取图片数据
        /// </summary>
        /// <param name="imgRelativePath"></param>
        /// <param name="result"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private ReadImageState GetImgDataByBigFile(string imgRelativePath, ref byte[] result, int offset, bool outNet)
        {
            // An empty path reports NonServer without contacting the server.
            if (imgRelativePath == "") return ReadImageState.NonServer;
            try
            {
                string serverIP = GetActiveImageServer();
                StringBuilder strsb = new StringBuilder();
                strsb.Append("path=").Append(System.Web.HttpUtility.UrlEncode(imgRelativePath));
                // The offset goes in the query with an empty body. For example, path "a.yxpx" and
                // offset 2048 produce "path=a.yxpx&offset=2048".
                strsb.Append("&offset=").Append(offset.ToString());

                string url = "";
                if (serverIP == "")
                    return ReadImageState.NonServer;
                else
                    url = url + serverIP + "DataService/ReadFileHandler.ashx?" + strsb.ToString();

                //发送入参数流
                byte[] byteData = new byte[] { };
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = byteData.Length;
                req.Method = "POST";
                req.Timeout = 30000;
                using (System.IO.Stream stream = req.GetRequestStream())
                {
                    stream.Write(byteData, 0, byteData.Length);
                }
                //读取图片流
                using (System.Net.HttpWebResponse httpResp = (System.Net.HttpWebResponse)req.GetResponse())
                {
                    //获取返回数据流
                    using (System.IO.Stream respStream = httpResp.GetResponseStream())
                    {
                        // The size comes from the Content-Length header. When the header is absent
                        // (-1) or zero, the code falls through to the final NonFile.
                        long respLength = httpResp.ContentLength;
                        if (respLength > 0)
                        {
                            result = new byte[respLength];
                            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
                            {
                                CopyStream(respStream, mem);
                                mem.Seek(0, System.IO.SeekOrigin.Begin);
                                mem.Read(result, 0, (int)respLength);
                            }
                            // A one-byte reply is a status code, not an image. Byte 1 maps to
                            // NonFile, and other bytes parse by number, so 3 gives Illegal and 4
                            // gives NonServer. Anything longer counts as image data.
                            if (respLength == 1)
                            {
                                if (result[0] == 1) return ReadImageState.NonFile;
                                else
                                {
                                    ReadImageState state = (ReadImageState)(Enum.Parse(typeof(ReadImageState), result[0].ToString()));
                                    return state;
                                }
                            }
                            else
                                return ReadImageState.Successed;
                        }
                    }
                }
            }
            catch (System.Exception)
            {

                return ReadImageState.ReadException;
            }
            finally
            {

            }
            return ReadImageState.NonFile;
        }

        /// <summary>
        /// Copies in 1 KB chunks until Read returns 0. The last pass writes zero bytes.
        /// </summary>
        private void CopyStream(System.IO.Stream source, System.IO.Stream dest)
        {
            int size = 0;
            byte[] buffer = new byte[1024];
            do
            {
                size = source.Read(buffer, 0, buffer.Length);
                dest.Write(buffer, 0, size);
            } while (size > 0);
        }
        private ReadImageState GetImgDataBySmallFile(string imgRelativePath, ref byte[] result, bool outNet)
        {
            if (imgRelativePath == "") return ReadImageState.NonServer;
            try
            {
                // The request body is the URL-encoded full URL built by GetImgUrlBySmallFile, sent
                // as UTF-8 with no query string.
                string filename = GetImgUrlBySmallFile(imgRelativePath, outNet);
                filename = System.Web.HttpUtility.UrlEncode(filename);
                if (filename == "") return ReadImageState.Illegal;

                string url = GetActiveImageServer();
                if (url == "") return ReadImageState.NonServer;
                url = url + "DataService/ReadFileHandler.ashx";
                //发送图片名称
                byte[] byteData = System.Text.Encoding.UTF8.GetBytes(filename);
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = byteData.Length;
                req.Method = "POST";
                req.Timeout = 30000;
                using (System.IO.Stream stream = req.GetRequestStream())
                {
                    stream.Write(byteData, 0, byteData.Length);
                }
                //接收图片
                using (System.Net.HttpWebResponse httpResp = (System.Net.HttpWebResponse)req.GetResponse())
                {
                    using (System.IO.Stream respStream = httpResp.GetResponseStream())
                    {
                        // One byte is subtracted from Content-Length, so a 5001-byte reply fills a
                        // 5000-byte array. A 1-byte reply gives 0, which is raised to 1 so it is
                        // read as a status byte. A 2-byte reply is also read as a status byte. A
                        // missing header gives -2 and falls through to the final Successed, with
                        // result left untouched.
                        long respLength = httpResp.ContentLength - 1;
                        if (respLength > -1)
                        {
                            if (respLength == 0) respLength = 1;
                            result = new byte[respLength];  //图片的大小
                            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
                            {
                                CopyStream(respStream, mem);
                                mem.Seek(0, System.IO.SeekOrigin.Begin);
                                mem.Read(result, 0, (int)respLength);
                            }
                            if (respLength == 1)
                            {
                                if (result[0] == 1) return ReadImageState.NonFile;
                                else
                                {
                                    ReadImageState state = (ReadImageState)(Enum.Parse(typeof(ReadImageState), result[0].ToString()));
                                    return state;
                                }
                            }
                            else
                                return ReadImageState.Successed;
                        }
                    }
                }
            }
            catch (System.Exception)
            {

                return ReadImageState.ReadException;
            }
            finally
            {

            }
            return ReadImageState.Successed;
        }

        /// <summary>
        /// Strips at most one leading "/" or "\" and appends the rest after the write handler URL
        /// and "/MediaData/33/". For example, "/7/2.jpg" becomes "7/2.jpg", while "//x" keeps one
        /// slash. A null path throws here, and the caller's catch turns that into ReadException.
        /// </summary>
        private string GetImgUrlBySmallFile(string imgRelativePath, bool outNet)
        {
            if (imgRelativePath == "") return "";
            //补全文件名加 static\\34\\1\\10000.jpg
            string SubString = "";
            SubString = imgRelativePath.Substring(0, 1);
            if (SubString == "/" || SubString == "\\")
                imgRelativePath = imgRelativePath.Remove(0, 1);   //删除第一位的   "/" or "\"
            string url = "";
            url = GetActiveImageServerUrl(0) + "/MediaData/33/" + imgRelativePath;
            return url;
        }
        #endregion

        #region >> Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The preview group starts hidden at y=260. Only SetSystemAdviseInfo and
        /// btnSelectFileImage_Click show it, and both then grow the form to 613x560. The date
        /// picker is disabled and read-only, so the publish date cannot be edited here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewsEditForm));
            this.flexLabel1 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel2 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel3 = new FlexGUI.Controls.FlexLabel();
            this.flexLabel4 = new FlexGUI.Controls.FlexLabel();
            this.txtTitle = new FlexGUI.Controls.FlexTextBox();
            this.txtContent = new FlexGUI.Controls.FlexTextBox();
            this.txtAdviser = new FlexGUI.Controls.FlexTextBox();
            this.dtAdviseTime = new FlexGUI.Controls.FlexDateTimePicker();
            this.flexLabel5 = new FlexGUI.Controls.FlexLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelectFileImage = new FlexGUI.Controls.FlexButton();
            this.tbFilePath = new FlexGUI.Controls.FlexTextBox();
            this.groupBox = new FlexGUI.Controls.FlexGroupBox();
            this.picBox = new FlexGUI.Controls.FlexPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdviser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAdviseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel1.Appearance = appearance1;
            this.flexLabel1.AutoSize = true;
            this.flexLabel1.BindEvents = null;
            this.flexLabel1.Location = new System.Drawing.Point(15, 64);
            this.flexLabel1.Name = "flexLabel1";
            this.flexLabel1.Size = new System.Drawing.Size(66, 16);
            this.flexLabel1.TabIndex = 20;
            this.flexLabel1.Text = "标    题：";
            // 
            // flexLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel2.Appearance = appearance2;
            this.flexLabel2.AutoSize = true;
            this.flexLabel2.BindEvents = null;
            this.flexLabel2.Location = new System.Drawing.Point(15, 89);
            this.flexLabel2.Name = "flexLabel2";
            this.flexLabel2.Size = new System.Drawing.Size(66, 16);
            this.flexLabel2.TabIndex = 20;
            this.flexLabel2.Text = "内    容：";
            // 
            // flexLabel3
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel3.Appearance = appearance3;
            this.flexLabel3.AutoSize = true;
            this.flexLabel3.BindEvents = null;
            this.flexLabel3.Location = new System.Drawing.Point(247, 211);
            this.flexLabel3.Name = "flexLabel3";
            this.flexLabel3.Size = new System.Drawing.Size(66, 16);
            this.flexLabel3.TabIndex = 20;
            this.flexLabel3.Text = "发布日期：";
            // 
            // flexLabel4
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel4.Appearance = appearance4;
            this.flexLabel4.AutoSize = true;
            this.flexLabel4.BindEvents = null;
            this.flexLabel4.Location = new System.Drawing.Point(15, 211);
            this.flexLabel4.Name = "flexLabel4";
            this.flexLabel4.Size = new System.Drawing.Size(66, 16);
            this.flexLabel4.TabIndex = 20;
            this.flexLabel4.Text = "发 布 人：";
            // 
            // txtTitle
            // 
            this.txtTitle.BindEvents = null;
            this.txtTitle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtTitle.Location = new System.Drawing.Point(82, 60);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Required = false;
            this.txtTitle.Size = new System.Drawing.Size(334, 21);
            this.txtTitle.TabIndex = 21;
            this.txtTitle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtContent
            // 
            this.txtContent.BindEvents = null;
            this.txtContent.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtContent.Location = new System.Drawing.Point(82, 86);
            this.txtContent.MaxLength = 2000;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Required = false;
            this.txtContent.Size = new System.Drawing.Size(334, 114);
            this.txtContent.TabIndex = 21;
            this.txtContent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtAdviser
            // 
            this.txtAdviser.BindEvents = null;
            this.txtAdviser.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.txtAdviser.Location = new System.Drawing.Point(82, 206);
            this.txtAdviser.MaxLength = 50;
            this.txtAdviser.Name = "txtAdviser";
            this.txtAdviser.Required = false;
            this.txtAdviser.Size = new System.Drawing.Size(102, 21);
            this.txtAdviser.TabIndex = 21;
            this.txtAdviser.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dtAdviseTime
            // 
            this.dtAdviseTime.BindEvents = null;
            this.dtAdviseTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.dtAdviseTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dtAdviseTime.Enabled = false;
            this.dtAdviseTime.Location = new System.Drawing.Point(314, 206);
            this.dtAdviseTime.Name = "dtAdviseTime";
            this.dtAdviseTime.ReadOnly = true;
            this.dtAdviseTime.Size = new System.Drawing.Size(102, 21);
            this.dtAdviseTime.TabIndex = 22;
            this.dtAdviseTime.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // flexLabel5
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.flexLabel5.Appearance = appearance5;
            this.flexLabel5.AutoSize = true;
            this.flexLabel5.BindEvents = null;
            this.flexLabel5.Location = new System.Drawing.Point(14, 236);
            this.flexLabel5.Name = "flexLabel5";
            this.flexLabel5.Size = new System.Drawing.Size(66, 16);
            this.flexLabel5.TabIndex = 23;
            this.flexLabel5.Text = "公告图片：";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "图片文件|*.jpg;*.png;*.gif;*.bmp";
            // 
            // btnSelectFileImage
            // 
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.btnSelectFileImage.Appearance = appearance6;
            this.btnSelectFileImage.BindEvents = null;
            this.btnSelectFileImage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btnSelectFileImage.Location = new System.Drawing.Point(244, 231);
            this.btnSelectFileImage.Name = "btnSelectFileImage";
            this.btnSelectFileImage.ShowFocusRect = false;
            this.btnSelectFileImage.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFileImage.TabIndex = 25;
            this.btnSelectFileImage.Text = "浏览";
            this.btnSelectFileImage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnSelectFileImage.Click += new System.EventHandler(this.btnSelectFileImage_Click);
            // 
            // tbFilePath
            // 
            this.tbFilePath.BindEvents = null;
            this.tbFilePath.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2010;
            this.tbFilePath.Location = new System.Drawing.Point(82, 233);
            this.tbFilePath.MaxLength = 100;
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.Required = false;
            this.tbFilePath.Size = new System.Drawing.Size(156, 21);
            this.tbFilePath.TabIndex = 28;
            this.tbFilePath.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // groupBox
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox.Appearance = appearance7;
            this.groupBox.BindEvents = null;
            this.groupBox.Controls.Add(this.picBox);
            this.groupBox.Location = new System.Drawing.Point(12, 260);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(417, 231);
            this.groupBox.TabIndex = 29;
            this.groupBox.Text = "图片预览";
            this.groupBox.Visible = false;
            // 
            // picBox
            // 
            this.picBox.BindEvents = null;
            this.picBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.picBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox.Location = new System.Drawing.Point(3, 18);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(411, 210);
            this.picBox.TabIndex = 30;
            // 
            // NewsEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 529);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.tbFilePath);
            this.Controls.Add(this.flexLabel5);
            this.Controls.Add(this.btnSelectFileImage);
            this.Controls.Add(this.flexLabel1);
            this.Controls.Add(this.flexLabel2);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.dtAdviseTime);
            this.Controls.Add(this.flexLabel4);
            this.Controls.Add(this.flexLabel3);
            this.Controls.Add(this.txtAdviser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.FormImage = Resources.newspaper;
            this.FormTitle = "添加公告";
            this.HideDialogButton = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewsEditForm";
            this.Text = "添加公告";
            this.Controls.SetChildIndex(this.txtAdviser, 0);
            this.Controls.SetChildIndex(this.flexLabel3, 0);
            this.Controls.SetChildIndex(this.flexLabel4, 0);
            this.Controls.SetChildIndex(this.dtAdviseTime, 0);
            this.Controls.SetChildIndex(this.txtContent, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.flexLabel2, 0);
            this.Controls.SetChildIndex(this.flexLabel1, 0);
            this.Controls.SetChildIndex(this.btnSelectFileImage, 0);
            this.Controls.SetChildIndex(this.flexLabel5, 0);
            this.Controls.SetChildIndex(this.tbFilePath, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdviser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAdviseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
