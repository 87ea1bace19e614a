/*
 * Stand-in for the maker's licence activation server. It speaks the engine's own TCP protocol
 * (LicenseManager.SendRequest): it ends the greeting at once with "BYE", then reads one request,
 * whose first byte names the method. A time request (method 2) gets this machine's clock in ticks
 * in bytes 1 to 8; every other request, an activation among them, gets the single byte 0, which
 * the engine reads as a refusal. It never sends an activation code. Each request's method byte is
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public class ActivationServer : IDisposable
    {
        private const byte TimeMethod = 2;
        private readonly TcpListener listener;

        public List<byte> ReceivedMethods { get; } = new List<byte>();

        public ActivationServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Answer(client.GetStream());
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Answer(NetworkStream stream)
        {
            try
            {
                byte[] buffer = new byte[8192];
                if (stream.Read(buffer, 0, buffer.Length) == 0)
                {
                    return;
                }
                byte[] bye = Encoding.UTF8.GetBytes("BYE");
                stream.Write(bye, 0, bye.Length);

                if (stream.Read(buffer, 0, buffer.Length) == 0)
                {
                    return;
                }
                byte method = buffer[0];
                lock (ReceivedMethods)
                {
                    ReceivedMethods.Add(method);
                }
                Console.WriteLine("activation: request with method {0}, {1}", method, method == TimeMethod ? "time sent" : "refused");

                var reply = new List<byte>() { method == TimeMethod ? TimeMethod : (byte)0 };
                if (method == TimeMethod)
                {
                    reply.AddRange(BitConverter.GetBytes(DateTime.Now.Ticks));
                }
                stream.Write(reply.ToArray(), 0, reply.Count);
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
