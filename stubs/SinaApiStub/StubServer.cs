// Stand-in for the Sina microblog API v1: the HTTP side. A TcpListener rather than HttpListener,
// because the client's POSTs carry no body and, under Mono, no Content-Length, which
// HttpListener refuses with 411.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SinaApiStub
{
    public class StubServer
    {
        private readonly SinaApi api;
        private TcpListener listener;

        public int Port { get; private set; }

        public StubServer(SinaApi api)
        {
            this.api = api;
        }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            api.BaseUrl = "http://127.0.0.1:" + Port + "/";
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                string[] lines = ReadHead(stream).Split(new[] { "\r\n" }, StringSplitOptions.None);
                string[] requestLine = lines[0].Split(' ');
                if (requestLine.Length < 2) return;
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 1; i < lines.Length; i++)
                {
                    int colon = lines[i].IndexOf(':');
                    if (colon > 0) headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                }
                string value;
                if (headers.TryGetValue("Expect", out value) && value.ToLowerInvariant() == "100-continue")
                    Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                // Only Content-Length sizes the body here, so a chunked request body is read as
                // empty and left unread, whereas an HTTP/1.1 server must accept chunked transfer
                // coding.
                int length = headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
                byte[] body = new byte[length];
                for (int read = 0; read < length; )
                {
                    int n = stream.Read(body, read, length - read);
                    if (n <= 0) break;
                    read += n;
                }
                ApiResponse response = api.Handle(requestLine[0], requestLine[1], headers, body);
                string head = "HTTP/1.1 " + response.Status + " " + (response.Status == 200 ? "OK" : "Error") + "\r\n" +
                              "Content-Type: " + response.ContentType + "\r\n" +
                              "Content-Length: " + response.Body.Length + "\r\n" +
                              "Connection: close\r\n\r\n";
                Write(stream, Encoding.ASCII.GetBytes(head));
                Write(stream, response.Body);
            }
        }

        private static string ReadHead(Stream stream)
        {
            MemoryStream head = new MemoryStream();
            int b, matched = 0;
            while (matched < 4 && (b = stream.ReadByte()) >= 0)
            {
                head.WriteByte((byte)b);
                matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
            }
            return Encoding.UTF8.GetString(head.ToArray()).TrimEnd('\r', '\n');
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class ApiResponse
    {
        public int Status;
        public string ContentType;
        public byte[] Body;
    }
}
