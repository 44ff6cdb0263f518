/*
 * Collects SQL timing entries and error text in a debug window that opens only after a typed
 * phrase matches in a prompt. Recording happens only while that window exists and is visible and
 * BeginListening is in effect; otherwise the begin call returns null and the end and error calls
 * do nothing. The begin call returns the DebugInfo it added to the shared list, and the end call
 * later fills in end time, result and duration on that same object.
 */
using System;
using System.Windows.Forms;
using FlexGUI.Common;
using System.Collections.Generic;
using FlexGUI.Controls;
using System.Text;
using System.Security.Cryptography;

namespace FlexGUI.Helper
{
    public static class DebugHelper
    {
        /// <summary>
        /// Assigned only by the prompt in ShowDebugForm; while it is null, every recording call
        /// skips its work.
        /// </summary>
        static DebugForm debugForm = null;

        /// <summary>
        /// Sequence number for the next entry; it starts at 1, goes up once per recorded entry and
        /// is never reset here.
        /// </summary>
        static long number = 1;

        public static void ShowDebugForm()
        {
            Form frm = new Form();
            frm.StartPosition = FormStartPosition.CenterParent;
            TextBox txtbox = new TextBox();
            frm.Controls.Add(txtbox);
            // Runs on every keystroke: the text is MD5-hashed, the raw hash bytes are decoded as
            // text with the default encoding and compared with a fixed string, and a match opens
            // the debug window and closes the prompt.
            txtbox.TextChanged += new EventHandler(delegate(object s, EventArgs e)
                {
                    MD5 md5 = MD5.Create();
                    byte[] viewHash = md5.ComputeHash(Encoding.Default.GetBytes(txtbox.Text));
                    if (Encoding.Default.GetString(viewHash) == "椓駁房硱咑檺iW脇")
                    {
                        debugForm = new DebugForm();
                        debugForm.Show();
                        frm.Close();
                    }
                });
            // Modal, so this call returns only after the prompt is closed, either by a match or by
            // the user.
            frm.ShowDialog();
        }

        static bool Listening = false;// 正在侦听

        /// <summary>
        /// Grows by one entry per recorded query; nothing in this class removes entries.
        /// </summary>
        public static  List<DebugInfo> debugInfoList = new List<DebugInfo>(); 

        /// <summary>
        /// 记录调试信息开始 此时结束信息未知
        /// </summary>
        /// <param name="sqlStr">sql字符串</param>
        /// <param name="starttime">开始时间</param>
        public static DebugInfo RecordDebugBeginInfo(string sqlStr, DateTime starttime)
        {
            if (debugForm != null && Listening && debugForm.Visible)
            {
              
                DebugInfo info = new DebugInfo();
                // Post-increment: the first entry gets 1 and the counter moves on to 2 for the
                // next call.
                info.number = number++;
                info.sqlStr = sqlStr;
                info.starttime = starttime;
                debugInfoList.Add(info);
                debugForm.UpdateData();
                return info;
            }
            else
                return null;
        }

        /// <summary>
        /// 更新信息后半部分
        /// </summary>
        /// <param name="info"></param>
        /// <param name="endtime"></param>
        /// <param name="result"></param>
        public static void UpdateDebugEndInfo(DebugInfo info, DateTime endtime, object result)
        {
            // Callers may hold null from the begin call; this check skips the update while
            // recording is off or when no entry was recorded.
            if (info != null && debugForm != null && Listening && debugForm.Visible)
            {

                info.endtime = endtime;
                info.result = result;
                // Duration is a TimeSpan, e.g. start 00:00:01 and end 00:00:03 give two seconds;
                // the entry is already in the list, so only a window refresh is needed.
                info.duration = info.endtime - info.starttime;
                debugForm.UpdateData();
            }
        }

        /// <summary>
        /// Forwards the text to the window under the same conditions as the recording calls, and
        /// drops it otherwise.
        /// </summary>
        public static void RecordError(string txt)
        {
            if (debugForm != null && Listening && debugForm.Visible)         
                debugForm.RecordError(txt);
        }

        public static void BeginListening()
        {
            Listening = true;
        }

        public static void StopListening()
        {
            Listening = false;
        }
    }
}
