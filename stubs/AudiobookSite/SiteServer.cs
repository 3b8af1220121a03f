// Stand-in for the free audiobook web sites and the program's update server: an HttpListener
// that builds every page from books.txt (a line a book: site|book|chapters|seconds) and
// answers the version in version.txt. Run: mono AudiobookSite.exe [port], default 18080.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace AudiobookSite
{
    public class SiteServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder = AppDomain.CurrentDomain.BaseDirectory;

        public SiteServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            new SiteServer(port).Start();
            Console.WriteLine("Audiobook site stand-in on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(delegate()
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(delegate { answer(context); });
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                byte[] body = page(context.Request.Url.AbsolutePath, context.Request.QueryString["key"]);
                if (body == null)
                {
                    response.StatusCode = 404;
                    body = Encoding.UTF8.GetBytes("Not Found");
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine("Audiobook site stand-in: " + e.Message);
            }
            response.Close();
        }

        /// <summary>
        /// The page at a path, or null for a 404. Book n is line n of books.txt.
        /// </summary>
        private byte[] page(string path, string key)
        {
            string version = File.ReadAllText(Path.Combine(folder, "version.txt")).Trim();
            string[] books = File.ReadAllLines(Path.Combine(folder, "books.txt"), Encoding.UTF8);
            if (path == "/version.txt")
            {
                return Encoding.UTF8.GetBytes(version);
            }
            if (path == "/download.html")
            {
                return html("下载", "<p>新版本 " + version + "</p>");
            }
            Match search = Regex.Match(path, "^/(?<site>\\w+)/search$");
            if (search.Success)
            {
                StringBuilder list = new StringBuilder("<ul>\n");
                for (int n = 1; n <= books.Length; n++)
                {
                    string[] book = books[n - 1].Split('|');
                    if (book[0] == search.Groups["site"].Value && key != null && book[1].Contains(key))
                    {
                        list.Append("<li><a href=\"/" + book[0] + "/book/" + n + "\">" + book[1] + "</a></li>\n");
                    }
                }
                return html("搜索", list.Append("</ul>").ToString());
            }
            Match m = Regex.Match(path, "^/(?<site>\\w+)/(?<kind>book)/(?<n>\\d+)$|^/(?<site>\\w+)/(?<kind>play|down)/(?<n>\\d+)/(?<i>\\d+)$|^/(?<kind>media)/(?<n>\\d+)/(?<i>\\d+)\\.wav$");
            int index = m.Success ? int.Parse(m.Groups["n"].Value) : 0;
            if (index < 1 || index > books.Length)
            {
                return null;
            }
            string[] fields = books[index - 1].Split('|');
            int chapters = int.Parse(fields[2]);
            int i = m.Groups["i"].Success ? int.Parse(m.Groups["i"].Value) : 1;
            if ((m.Groups["site"].Success && m.Groups["site"].Value != fields[0]) || i < 1 || i > chapters)
            {
                return null;
            }
            switch (m.Groups["kind"].Value)
            {
                case "book":
                    StringBuilder links = new StringBuilder();
                    for (int c = 1; c <= chapters; c++)
                    {
                        links.Append("<a class=\"play\" href=\"/" + fields[0] + "/play/" + index + "/" + c + "\">第" + c + "集</a>\n");
                        links.Append("<a class=\"down\" href=\"/" + fields[0] + "/down/" + index + "/" + c + "\">第" + c + "集</a>\n");
                    }
                    return html(fields[1], links.ToString());
                case "play":
                    return html(fields[1] + " 第" + i + "集", "<embed src=\"/media/" + index + "/" + i + ".wav\">");
                case "down":
                    return html(fields[1] + " 第" + i + "集", "<a href=\"/media/" + index + "/" + i + ".wav\">下载</a>");
                default:
                    return silentWav(int.Parse(fields[3]));
            }
        }

        private static byte[] html(string title, string body)
        {
            return Encoding.UTF8.GetBytes("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head>\n<body>\n" + body + "\n</body></html>");
        }

        /// <summary>
        /// A silent PCM WAV: 8 kHz, 8-bit, mono.
        /// </summary>
        private static byte[] silentWav(int seconds)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            int size = 8000 * seconds;
            bw.Write(Encoding.ASCII.GetBytes("RIFF"));
            bw.Write(36 + size);
            bw.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            bw.Write(16);
            bw.Write((short)1);
            bw.Write((short)1);
            bw.Write(8000);
            bw.Write(8000);
            bw.Write((short)1);
            bw.Write((short)8);
            bw.Write(Encoding.ASCII.GetBytes("data"));
            bw.Write(size);
            for (int i = 0; i < size; i++)
            {
                bw.Write((byte)0x80);
            }
            return ms.ToArray();
        }
    }
}
