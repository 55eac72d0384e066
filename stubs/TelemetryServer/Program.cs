// Stand-in for the installation-telemetry endpoint (https://dsadata*.example/v2/...).
// Listens on 127.0.0.1, accepts a proxy CONNECT, answers TLS with the certificate it is given,
// records each request (Host, request line, User-Agent; tab-separated, one line each) and answers
// 200 with an X-DSA-Version header.
// Usage: mono TelemetryServer.exe <certificate.pfx> <record file> [port]; prints the port it listens on.

using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace TelemetryServer
{
    public static class Program
    {
        private const string DSA_VERSION = "1.0.0.0";
        private static readonly object RecordLock = new object();

        public static void Main(string[] args)
        {
            var certificate = new X509Certificate2(args[0], string.Empty);
            string recordFile = args[1];
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 2 ? int.Parse(args[2]) : 0);
            listener.Start();
            Console.WriteLine(((IPEndPoint)listener.LocalEndpoint).Port);

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client, certificate, recordFile));
            }
        }

        private static void Serve(TcpClient client, X509Certificate2 certificate, string recordFile)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    string[] head = ReadHead(stream);
                    if (head[0].StartsWith("CONNECT ", StringComparison.OrdinalIgnoreCase))
                    {
                        Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n");
                        var tls = new SslStream(stream);
                        tls.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                        stream = tls;
                        head = ReadHead(stream);
                    }

                    Record(recordFile, head);
                    Write(stream, $"HTTP/1.1 200 OK\r\nX-DSA-Version: {DSA_VERSION}\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        private static void Record(string recordFile, string[] head)
        {
            string host = Header(head, "Host");
            string userAgent = Header(head, "User-Agent");
            lock (RecordLock)
            {
                File.AppendAllText(recordFile, $"{host}\t{head[0]}\t{userAgent}\n");
            }
        }

        private static string Header(string[] head, string name)
        {
            foreach (string line in head)
            {
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(name.Length + 1).Trim();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the request line and headers, up to the blank line, byte by byte so that nothing after them is taken.
        /// </summary>
        private static string[] ReadHead(Stream stream)
        {
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException("Connection closed before the request head ended");
                }

                head.Append((char)b);
            }

            return head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
