// Stand-in for the vendor's server: the licence web service answers every SOAP call (Activate, Upgrade, Deactivate,
// Register) with the refusal "UNKNOWN", and /CheckVersion/Default.aspx serves the version page from a given file.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace LicenseServer
{
    static class Program
    {
        // Usage: LicenseServer.exe [--port N] [--version-page FILE]
        static int Main(string[] args)
        {
            int port = 8731;
            string versionPage = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--version-page") versionPage = args[i + 1];
                else { Console.Error.WriteLine("Usage: LicenseServer.exe [--port N] [--version-page FILE]"); return 2; }
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Answer(context, versionPage); }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context, string versionPage)
        {
            HttpListenerRequest request = context.Request;
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = request.Url.AbsolutePath;
            Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery);
            if (request.HttpMethod == "GET" && path.Equals("/CheckVersion/Default.aspx", StringComparison.OrdinalIgnoreCase) && versionPage != null)
            {
                Write(context.Response, "text/html", File.ReadAllText(versionPage));
                return;
            }
            // The method is the first element of the SOAP body, e.g. <Activate xmlns="http://tempuri.org/">.
            Match method = Regex.Match(body, @"<(?:\w+:)?Body[^>]*>\s*<(?:\w+:)?(\w+)");
            if (request.HttpMethod != "POST" || !method.Success)
            {
                context.Response.StatusCode = 404;
                return;
            }
            string name = method.Groups[1].Value;
            // The client decrypts the reply with the server key and reads it as Base64: a short
            // word other than ACTIVE, CHECKED or INACTIVE is a refusal (unknown product key).
            string reply = Wizard2004.Crypto.encrypt(Convert.ToBase64String(Encoding.UTF8.GetBytes("UNKNOWN")), Wizard2004.Crypto.SALT_VALUE, "SERVER_KEY_PLACEHOLDER", "");
            Console.WriteLine(name + ": refused");
            Write(context.Response, "text/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + name + "Response xmlns=\"http://tempuri.org/\"><" + name + "Result>" + reply + "</" + name + "Result></" + name + "Response>"
                + "</soap:Body></soap:Envelope>");
        }

        static void Write(HttpListenerResponse response, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
