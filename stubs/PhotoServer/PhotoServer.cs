// Stand-in for the notices' photo server: an HTTP server on 127.0.0.1 that stores the images the
// client sends and gives them back, as NewsEditForm and ShowNewsForm call it.
//   POST DataService/WriteFileHandler.ashx?ImgType=jpg&RequestType=0, body = the image:
//     appends the image to the day's container file <folder>/MediaData/yyyyMMdd.yxpx (a 4-byte length,
//     then the bytes) and answers "1;<container>;<offset>" (state 1 = saved).
//   POST DataService/ReadFileHandler.ashx?path=<container>&offset=<n>: answers the image stored there,
//     or the single byte 0 (no such file).
//   POST DataService/ReadFileHandler.ashx, body = the URL-encoded ".../MediaData/33/<file>": answers the
//     file followed by one byte, or the bytes 0, 0 (no such file).
// usage: mono PhotoServer.exe <port> <folder>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace PhotoServer
{
    static class Program
    {
        static string media;

        static void Main(string[] args)
        {
            media = Path.Combine(Path.GetFullPath(args[1]), "MediaData");
            Directory.CreateDirectory(media);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/DataService/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] answer;
                try
                {
                    answer = Answer(context.Request);
                }
                catch (Exception)
                {
                    answer = new byte[] { 0 };
                }
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        static byte[] Answer(HttpListenerRequest request)
        {
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            string handler = request.Url.AbsolutePath.Substring(request.Url.AbsolutePath.LastIndexOf('/') + 1);
            if (handler.Equals("WriteFileHandler.ashx", StringComparison.OrdinalIgnoreCase))
            {
                string container = DateTime.Now.ToString("yyyyMMdd") + ".yxpx";
                lock (media)
                {
                    using (var file = new FileStream(Path.Combine(media, container), FileMode.Append))
                    {
                        long offset = file.Position;
                        file.Write(BitConverter.GetBytes(body.Length), 0, 4);
                        file.Write(body, 0, body.Length);
                        return Encoding.UTF8.GetBytes("1;" + container + ";" + offset);
                    }
                }
            }
            if (!handler.Equals("ReadFileHandler.ashx", StringComparison.OrdinalIgnoreCase))
                return new byte[] { 0 };
            string path = request.QueryString["path"];
            if (path != null)
            {
                string file = Inside(path);
                if (file == null || !File.Exists(file))
                    return new byte[] { 0 };
                using (var stream = File.OpenRead(file))
                {
                    stream.Seek(long.Parse(request.QueryString["offset"] ?? "0"), SeekOrigin.Begin);
                    var length = new byte[4];
                    stream.Read(length, 0, 4);
                    var image = new byte[BitConverter.ToInt32(length, 0)];
                    stream.Read(image, 0, image.Length);
                    return image;
                }
            }
            string url = HttpUtility.UrlDecode(Encoding.UTF8.GetString(body));
            int at = url.IndexOf("/MediaData/33/", StringComparison.OrdinalIgnoreCase);
            string small = at < 0 ? null : Inside(url.Substring(at + "/MediaData/33/".Length));
            if (small == null || !File.Exists(small))
                return new byte[] { 0, 0 };
            byte[] data = File.ReadAllBytes(small);
            Array.Resize(ref data, data.Length + 1);
            return data;
        }

        /// <summary>The file a relative path names in the media folder; null when it leads outside.</summary>
        static string Inside(string relative)
        {
            string full = Path.GetFullPath(Path.Combine(media, relative.TrimStart('/', '\\')));
            return full.StartsWith(media + Path.DirectorySeparatorChar) ? full : null;
        }
    }
}
