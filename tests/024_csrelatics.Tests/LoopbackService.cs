using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// A small stand-in of the project web service on loopback: answers each operation ("connect",
// "query", ...) with the reply given for it, and records the requests' bodies.
public class LoopbackService : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    public readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
    public readonly List<string> Requests = new List<string>();
    public readonly string Address;

    public LoopbackService()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Address = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Address);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); } catch { return; }
            string operation = context.Request.Url.AbsolutePath.Trim('/');
            using (var reader = new StreamReader(context.Request.InputStream))
                lock (Requests) Requests.Add(operation + " " + Uri.UnescapeDataString(reader.ReadToEnd()));
            string reply;
            byte[] body = Encoding.UTF8.GetBytes(Replies.TryGetValue(operation, out reply) ? reply : string.Empty);
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
