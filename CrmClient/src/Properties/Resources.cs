using System.Drawing;

namespace CrmClient.Properties
{
    /// <summary>
    /// The program's strings and images. The images are blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        internal static string Program01
        {
            get { return "程序已经在运行中，不能重复启动！"; }
        }

        internal static Bitmap page_white_text_width { get { return Blank(); } }
        internal static Bitmap group_go { get { return Blank(); } }
        internal static Bitmap door_out { get { return Blank(); } }
        internal static Bitmap link { get { return Blank(); } }
        internal static Bitmap link_go { get { return Blank(); } }

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
