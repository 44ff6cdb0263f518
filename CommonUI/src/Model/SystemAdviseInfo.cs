using System;

namespace CommonUI.Model
{
    /// <summary>
    /// 通知公告
    /// </summary>
    [Serializable]
    public class SystemAdviseInfo : FlexGUI.Common.DataCurrency
    {
        /// <summary>
        /// Tag (from DataCurrency) holds "-1" for a notice a super administrator made, otherwise the
        /// franchiser ID of its author.
        /// </summary>
        private string _Title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        private string _Content;
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        private DateTime _AdviseTime = FlexGUI.Common.Consts.NullDate;
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime AdviseTime
        {
            get { return _AdviseTime; }
            set { _AdviseTime = value; }
        }

        private string _Adviser;
        /// <summary>
        /// 发布人
        /// </summary>
        public string Adviser
        {
            get { return _Adviser; }
            set { _Adviser = value; }
        }

        private string _Description;
        /// <summary>
        /// 备注
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private int _Offset;
        /// <summary>
        /// 图片位置
        /// </summary>
        public int Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        private string _ImgRelativePath;
        /// <summary>
        /// 图片相对路径
        /// </summary>
        public string ImgRelativePath
        {
            get { return _ImgRelativePath; }
            set { _ImgRelativePath = value; }
        }

        private string _LocalImageGuid;
        /// <summary>
        /// 本地图片GUID
        /// </summary>
        public string LocalImageGuid
        {
            get { return _LocalImageGuid; }
            set { _LocalImageGuid = value; }
        }

    }
}
