// Part of the stand-ins: the small HTTP plumbing the phone app and vendor server stand-ins share.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Standins
{
    /// <summary>
    /// Serves HTTP on a background thread that passes each request to the thread pool. Helpers
    /// write a reply with its length and close it, read a request body, and cut the first file part
    /// out of a multipart upload by its boundary, using Latin-1 so that each byte maps to one char
    /// and back unchanged.
    /// </summary>
    public static class Http
    {
        /// <summary>Serves prefix; handler answers one request, an exception answers 500.</summary>
        public static void Start(string prefix, Action<HttpListenerContext> handler)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try
                        {
                            handler(ctx);
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine(ctx.Request.Url + ": " + ex.Message);
                            try { Reply(ctx, ex.Message, 500); } catch { }
                        }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        public static void Reply(HttpListenerContext ctx, string text, int status = 200)
        {
            Reply(ctx, Encoding.UTF8.GetBytes(text), status);
        }

        public static void Reply(HttpListenerContext ctx, byte[] body, int status = 200)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        public static byte[] Body(HttpListenerRequest request)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>The bytes of the first file part of a multipart/form-data upload.</summary>
        public static byte[] UploadedFile(HttpListenerRequest request)
        {
            Encoding latin1 = Encoding.GetEncoding(28591);
            string body = latin1.GetString(Body(request));
            string boundary = "--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9).Trim('"');
            int start = body.IndexOf("\r\n\r\n", body.IndexOf(boundary)) + 4;
            int end = body.IndexOf("\r\n" + boundary, start);
            return latin1.GetBytes(body.Substring(start, end - start));
        }
    }
}
