using System.Drawing;

namespace FlexGUI.Properties
{
    /// <summary>
    /// The images the framework names. The originals are not available, so each is a blank,
    /// transparent 16x16 bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap bullet_error { get { return Blank(); } }
        internal static Bitmap bullet_go { get { return Blank(); } }
        internal static Bitmap control_play_blue { get { return Blank(); } }
        internal static Bitmap control_stop_blue { get { return Blank(); } }
        internal static Bitmap comment_delete { get { return Blank(); } }
        internal static Bitmap page_excel { get { return Blank(); } }
        internal static Bitmap door_out { get { return Blank(); } }

        /// <summary>
        /// A new bitmap on every call, as generated resource classes do, since callers may
        /// dispose of what they get.
        /// </summary>
        private static Bitmap Blank()
        {
            Bitmap bitmap = new Bitmap(16, 16);
            return bitmap;
        }
    }
}
