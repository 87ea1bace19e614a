/*
 * The part the HTTP stand-ins (version check, benchmark, telemetry) share: an HttpListener on one
 * port of this machine that reads each request, records its path with query and its body, and
 * sends back the answer that the stand-in builds for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public abstract class HttpStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);
        private readonly Thread server;

        /// <summary>
        /// Path with query, a blank, then the body, one entry a request.
        /// </summary>
        public List<string> Received { get; } = new List<string>();

        protected HttpStandIn(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            server = new Thread(Serve) { IsBackground = true };
            server.Start();
        }

        protected abstract string Answer(string pathAndQuery, string body);

        /// <summary>
        /// Waits until at least the given number of requests has been recorded, or the timeout ends.
        /// </summary>
        public bool WaitForRequests(int count, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (DateTime.Now < end)
            {
                lock (Received)
                {
                    if (Received.Count >= count)
                    {
                        return true;
                    }
                }
                Thread.Sleep(50);
            }
            return false;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                try
                {
                    // Waits for a request or for Dispose: a blocked GetContext outlives Close on Mono.
                    IAsyncResult next = listener.BeginGetContext(null, null);
                    if (WaitHandle.WaitAny(new[] { next.AsyncWaitHandle, stopped }) == 1)
                    {
                        return;
                    }
                    HttpListenerContext context = listener.EndGetContext(next);
                    string body = ReadBody(context.Request);
                    string pathAndQuery = context.Request.Url.PathAndQuery;
                    string answer;
                    lock (Received)
                    {
                        Received.Add(pathAndQuery + " " + body);
                        answer = Answer(pathAndQuery, body);
                    }
                    Console.WriteLine("{0}: {1} {2}", GetType().Name, pathAndQuery, body);

                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "application/json";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // The listener was stopped, or the client went away.
                }
            }
        }

        private static string ReadBody(HttpListenerRequest request)
        {
            Stream stream = request.InputStream;
            if (request.Headers["Content-Encoding"] == "gzip")
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            stopped.Set();
            server.Join();
            listener.Close();
        }
    }
}
