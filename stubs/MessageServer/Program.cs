// Stand-in for the two message servers the reminders and licence mails talk to: the SMS gateway
// (HTTP POST of the form fields from, token, to, text to the sms_url setting) and the SMTP server.
// Listens on 127.0.0.1 only and appends every SMS and every mail it receives to a log file.
// Usage: mono MessageServer.exe <http port> <smtp port> <log file>
// The gateway answers 200 with {"response_code":200,"count":N} when all four fields are given, else
// 400 with the name of the missing field. The SMTP side speaks plain SMTP without STARTTLS or AUTH.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace MessageServer
{
    public static class Program
    {
        static string _logFile;
        static readonly object _lock = new object();

        public static void Main(string[] args)
        {
            _logFile = args[2];
            HttpListener http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            http.Start();
            TcpListener smtp = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            smtp.Start();
            new Thread(() => { while (true) Sms(http.GetContext()); }) { IsBackground = true }.Start();
            Console.WriteLine("listening on 127.0.0.1: http {0}, smtp {1}", args[0], args[1]);
            while (true)
            {
                TcpClient client = smtp.AcceptTcpClient();
                new Thread(() => Mail(client)) { IsBackground = true }.Start();
            }
        }

        static void Log(string text)
        {
            lock (_lock) File.AppendAllText(_logFile, text + "\r\n");
        }

        static void Sms(HttpListenerContext ctx)
        {
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            Log("=== SMS " + ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + "\r\n"
                + string.Join("\r\n", form.AllKeys.Select(k => k + "=" + form[k])));
            string missing = new[] { "from", "token", "to", "text" }.FirstOrDefault(k => string.IsNullOrEmpty(form[k]));
            ctx.Response.StatusCode = missing == null ? 200 : 400;
            string answer = missing == null
                ? "{\"response_code\":200,\"count\":" + form["to"].Split(',').Length + "}"
                : "{\"response_code\":400,\"response\":\"" + missing + " is missing\"}";
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static void Mail(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
                StringBuilder envelope = new StringBuilder();
                writer.WriteLine("220 127.0.0.1 SMTP stand-in");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "EHLO" || verb == "HELO" || verb == "NOOP")
                        writer.WriteLine("250 127.0.0.1");
                    else if (verb == "MAIL" || verb == "RCPT")
                    {
                        envelope.Append(line).Append("\r\n");
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "RSET")
                    {
                        envelope.Length = 0;
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        Log("=== MAIL\r\n" + envelope + data);
                        envelope.Length = 0;
                        writer.WriteLine("250 OK queued");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        break;
                    }
                    else
                        writer.WriteLine("502 Command not implemented");
                }
            }
        }
    }
}
