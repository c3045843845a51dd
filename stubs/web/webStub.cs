// Stand-in for the outside web services the client names by host (see mHosts): one HTTP server on
// 127.0.0.1:80 that hands each request to the handler of its Host header. /etc/hosts points those
// host names at 127.0.0.1. Each host's handler lives in its own file of this project and reads its
// data from the data folder given to start (default: the folder of web.exe).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Web;

namespace stubs.web
{
    public static partial class webStub
    {
        /// <summary>
        /// Host name -> handler. A new host gets one line here and its handler in its own file.
        /// </summary>
        static readonly Dictionary<string, Action<HttpListenerContext>> mHosts = new Dictionary<string, Action<HttpListenerContext>>
        {
            { "maps.googleapis.com", geoGoogle },
            { "apis.daum.net", geoDaum },
            { "ai.bradelin.example", geoAi },
            { "api.cardsales.example", cardSales },
            { "www.shop-portal.example", shopPortal },
        };

        static HttpListener mListener;
        static string mDataDir;

        static void Main(string[] args)
        {
            start(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("listening on 127.0.0.1:80 for " + string.Join(", ", mHosts.Keys));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening once per process; later calls do nothing. Each host name must resolve
        /// to 127.0.0.1 (/etc/hosts), which is the address the listener binds.
        /// </summary>
        public static void start(string dataDir)
        {
            lock (mHosts)
            {
                if (mListener != null)
                {
                    return;
                }
                mDataDir = dataDir;
                HttpListener l = new HttpListener();
                foreach (string host in mHosts.Keys)
                {
                    l.Prefixes.Add("http://" + host + ":80/");
                }
                l.Start();
                mListener = l;
                Thread t = new Thread(loop);
                t.IsBackground = true;
                t.Start();
            }
        }

        static void loop()
        {
            while (true)
            {
                HttpListenerContext c = mListener.GetContext();
                try
                {
                    Action<HttpListenerContext> handler;
                    if (mHosts.TryGetValue(c.Request.Url.Host, out handler))
                    {
                        handler(c);
                    }
                    else
                    {
                        reply(c, 404, "text/plain", "unknown host");
                    }
                }
                catch (Exception e)
                {
                    try { reply(c, 500, "text/plain", e.ToString()); } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// The data file of this name in the data folder.
        /// </summary>
        static string dataFile(string name)
        {
            return Path.Combine(mDataDir, name);
        }

        /// <summary>
        /// Query string values, percent-decoded as UTF-8.
        /// </summary>
        static NameValueCollection query(HttpListenerContext c)
        {
            string raw = c.Request.RawUrl;
            int q = raw.IndexOf('?');
            return HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1), Encoding.UTF8);
        }

        /// <summary>
        /// Values of a form-encoded request body, read as UTF-8.
        /// </summary>
        static NameValueCollection form(HttpListenerContext c)
        {
            string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
            return HttpUtility.ParseQueryString(body, Encoding.UTF8);
        }

        /// <summary>
        /// &lt;name&gt;value&lt;/name&gt; with the value escaped.
        /// </summary>
        static string el(string name, object value)
        {
            return "<" + name + ">" + SecurityElement.Escape(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) + "</" + name + ">";
        }

        static void reply(HttpListenerContext c, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            c.Response.StatusCode = status;
            c.Response.ContentType = contentType + "; charset=utf-8";
            c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.OutputStream.Close();
        }
    }
}
