/*
 * Checks how WebFrog.DownloadPage decodes a page body. A local HttpListener serves Cyrillic text
 * once with a chosen Content-Type, and each test expects the original string back. One test sends
 * windows-1251 bytes under that charset, and the other names an unknown charset and sends UTF-8
 * bytes.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WildFrog;
using Xunit;

namespace TaggedFrog.Tests
{
    public class WebFrogTests
    {
        private const string Text = "Привет, мир";

        private static string Download(string contentType, byte[] body)
        {
            // Binding port 0 makes the system pick a free port, which is read and then released
            // for HttpListener to use.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();

            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // The server answers exactly one request on another task, because the download
                // runs on this thread.
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.ContentType = contentType;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                string page = WebFrog.DownloadPage(url);
                server.Wait();
                return page;
            }
        }

        [Fact]
        public void PageIsDecodedWithTheCharsetOfTheHeaders()
        {
            Assert.Equal(Text, Download("text/html; charset=windows-1251", Encoding.GetEncoding(1251).GetBytes(Text)));
        }

        [Fact]
        public void UnknownCharsetFallsBackToUtf8()
        {
            Assert.Equal(Text, Download("text/html; charset=x-no-such-charset", Encoding.UTF8.GetBytes(Text)));
        }
    }
}
