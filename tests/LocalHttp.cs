/*
 * Runs an HttpListener on a free loopback port and serves requests on one background thread, one
 * at a time, answering each with the text from the reply callback, so tests can check what a
 * client sent.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace stm.tests
{
    // A one-route HTTP server on 127.0.0.1 for the tests: answers every request with reply(request, body).
    public class localHttp : IDisposable
    {
        HttpListener mListener = new HttpListener();
        public string Url;

        public localHttp(Func<HttpListenerRequest, string, string> reply)
        {
            // A TcpListener on port 0 gets a free port from the system and is stopped at once, so
            // HttpListener can bind the same port.
            TcpListener t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            mListener.Prefixes.Add(Url);
            mListener.Start();
            new Thread(() => {
                while (mListener.IsListening) {
                    HttpListenerContext c;
                    // GetContext throws once Dispose closes the listener, and the catch ends the
                    // thread.
                    try { c = mListener.GetContext(); } catch { return; }
                    string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    byte[] b = Encoding.UTF8.GetBytes(reply(c.Request, body));
                    // Setting ContentLength64 before writing lets the client read the reply to its
                    // end without waiting for the connection to close.
                    c.Response.ContentLength64 = b.Length;
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { mListener.Close(); }
    }
}
