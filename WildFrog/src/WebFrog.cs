/*
 * Fetches a URL over HTTP and returns its body as text. ReceiveStreamToBytes buffers the whole
 * body first, so it can be scanned for a charset and then decoded once. Both GetCharset overloads
 * share one string scanner, and the byte overload first decodes the page with Encoding.Default.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

namespace WildFrog
{
    /// <summary>
    /// This class is used to pretend a web frog to grab web page content.
    /// </summary>
    public class WebFrog
    {
        #region Download Web Page

        /// <summary>
        /// The first non-empty header in this order picks the charset, and the body scan is only a
        /// last resort; errors from GetResponse reach the caller.
        /// </summary>
        public static string DownloadPage(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // A gzip or deflate body is inflated and its Content-Encoding header dropped, so the
            // compression name is not taken for a charset below.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                Byte[] pageContent;

                using (Stream receiveStream = response.GetResponseStream())
                {
                    pageContent = ReceiveStreamToBytes(receiveStream);
                }

                string charset = string.Empty;
                Encoding encoding = Encoding.UTF8;

                if (response.ContentEncoding != string.Empty)
                {
                    charset = response.ContentEncoding;
                }
                else if (response.CharacterSet != string.Empty)
                {
                    charset = response.CharacterSet;
                }
                else if (response.ContentType != string.Empty)
                {
                    charset = GetCharset(response.ContentType);
                }

                if (charset == string.Empty)
                {
                    // Reached when the headers gave nothing, including a ContentType with no
                    // marker in it.
                    charset = GetCharset(pageContent);
                }

                if (charset != string.Empty)
                {
                    // GetEncoding throws on a name it rejects, and catching that keeps the UTF-8
                    // decoder instead of failing the download.
                    try
                    {
                        encoding = Encoding.GetEncoding(charset);
                    }
                    catch
                    {
                    }
                }

                return encoding.GetString(pageContent);
            }
        }

        /// <summary>
        /// Scans an upper-cased copy, so markers match in any case and the name comes back in upper
        /// case. It finds the last first marker and then the next second marker at or after it. It
        /// skips one character and cuts the trimmed rest at the earliest of four terminators, or
        /// keeps all of it when none occurs. A missing marker yields an empty string.
        /// </summary>
        private static string GetCharset(string originString)
        {
            string allUpper = originString.ToUpper();

            int pos = allUpper.LastIndexOf(WFChar.Get(-1562514788));

            if (pos == -1)
                return string.Empty;

            pos = allUpper.IndexOf(WFChar.Get(-1562514802), pos);
            if (pos == -1)
                return string.Empty;

            pos = pos + 1;

            string chaString = allUpper.Substring(pos).Trim();

            int posEnd = chaString.Length;

            int posEnd1 = chaString.IndexOf(WFChar.Get(-1562514762));
            if (posEnd1 != -1)
                posEnd = posEnd1;

            posEnd1 = chaString.IndexOf(WFChar.Get(-1562514754));
            if (posEnd1 != -1 && posEnd1 < posEnd)
                posEnd = posEnd1;

            posEnd1 = chaString.IndexOf(WFChar.Get(-1562514778));
            if (posEnd1 != -1 && posEnd1 < posEnd)
                posEnd = posEnd1;

            posEnd1 = chaString.IndexOf(WFChar.Get(-1562514770));
            if (posEnd1 != -1 && posEnd1 < posEnd)
                posEnd = posEnd1;

            chaString = chaString.Substring(0, posEnd);
            chaString = chaString.Trim();

            return chaString;
        }

        private static string GetCharset(byte[] page)
        {
            return GetCharset(Encoding.Default.GetString(page));
        }

        /// <summary>
        /// Reads fixed-size chunks until Read returns zero; an empty stream gives an empty array.
        /// </summary>
        private static Byte[] ReceiveStreamToBytes(Stream receiveStream)
        {
            byte[] buffer = new Byte[8096];
            
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    int read = receiveStream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                    {
                        return ms.ToArray();
                    }
                    ms.Write(buffer, 0, read);
                }
            }
        }

        #endregion
    }
}
