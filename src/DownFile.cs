/*
 * Downloads one URL into a folder on a background thread that the constructor starts. Another
 * thread can poll the byte counts, the percentage and the Finish flag while it runs. The saved
 * name is the given name plus the extension of the URL's path. After a complete download, the
 * media tag title is set to that name, and only then does Finish turn true. Request or stream
 * failures are printed to the console and leave Finish false.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 在后台线程中下载一个文件，下载完毕后把文件的标题属性改为文件名
    /// </summary>
    public class DownFile
    {
        private string url;
        private string path;
        private string fileName;

        /// <summary>
        /// 开始下载 url 到 path 文件夹，文件名为 fileName 加上 url 的扩展名
        /// </summary>
        public DownFile(string url, string path, string fileName)
        {
            this.url = url;
            this.path = path;
            this.fileName = fileName;
            // The constructor returns at once. IsBackground lets the process exit without waiting
            // for an unfinished download.
            Thread downThread = new Thread(new ThreadStart(downLoad));
            downThread.IsBackground = true;
            downThread.Start();
        }

        /// <summary>
        /// 文件总字节数，未知时为 0
        /// </summary>
        public long TotalBytes { get; private set; }

        /// <summary>
        /// 已下载的字节数
        /// </summary>
        public long DownBytes { get; private set; }

        /// <summary>
        /// 下载进度（百分比），总字节数未知时为 0
        /// </summary>
        public int DownProgress { get; private set; }

        /// <summary>
        /// 文件是否已完整写入并关闭
        /// </summary>
        public bool Finish { get; private set; }

        private void downLoad()
        {
            try
            {
                Directory.CreateDirectory(path);
                string filePath = Path.Combine(path, fileName + Path.GetExtension(new Uri(url).AbsolutePath));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 10000;
                request.ReadWriteTimeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (Stream rs = response.GetResponseStream())
                // 卡住的下载可能还占着文件，重新下载时也要能写入
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    // ContentLength is -1 when the server sends no length. Clamping it to 0 marks
                    // the size as unknown, which skips the percentage below and makes the
                    // completeness check pass.
                    TotalBytes = Math.Max(response.ContentLength, 0);
                    byte[] buffer = new byte[8192];
                    int count;
                    while ((count = rs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, count);
                        DownBytes += count;
                        if (TotalBytes > 0)
                        {
                            // Example: 4096 of 8000 bytes gives 409600 / 8000 = 51. The product is
                            // computed in long, so large files do not overflow int.
                            DownProgress = (int)(DownBytes * 100 / TotalBytes);
                        }
                    }
                }
                // A stream that ends before the announced length returns without setting Finish or
                // the title. The partial file stays on disk.
                if (DownBytes < TotalBytes)
                {
                    return;
                }
                setTitle(filePath);
                Finish = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("下载文件错误：" + url + " " + e.Message);
            }
        }

        /// <summary>
        /// 修改文件的标题属性，不能修改的文件保持原样
        /// </summary>
        private void setTitle(string filePath)
        {
            try
            {
                TagLib.File file = TagLib.File.Create(filePath);
                file.Tag.Title = fileName;
                file.Save();
                file.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("修改标题属性错误：" + e.Message);
            }
        }
    }
}
