// Stand-in for the project web service (the calls of 024's ExportFilter): each call is a form POST
// to <address><operation>. It serves a data folder:
//   users.txt          "workspace user password" lines: who may connect (connect answers a session)
//   queries/<name>.xml  the stored result of each named query
//   pages.txt          "key address" lines: the service's page addresses
//   relations.txt      "relation source target key" lines: relations between objects
//   changes.txt        written: one line per change sent (update, property, delete, release, unrelate)
//   imports/<file>     written: each file sent through an import template
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace ProjectService
{
    public class Service : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly HashSet<string> sessions = new HashSet<string>();

        public Service(string address, string folder)
        {
            this.folder = folder;
            listener.Prefixes.Add(address.EndsWith("/") ? address : address + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (Exception) { return; }
                NameValueCollection fields;
                using (var reader = new StreamReader(context.Request.InputStream))
                    fields = HttpUtility.ParseQueryString(reader.ReadToEnd());
                string operation = context.Request.Url.AbsolutePath.Trim('/');
                byte[] body = Encoding.UTF8.GetBytes(operation == "connect" || sessions.Contains(fields["session"] ?? string.Empty) ? Answer(operation, fields) : string.Empty);
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>The answer to one call; empty when refused or unknown.</summary>
        private string Answer(string operation, NameValueCollection fields)
        {
            switch (operation)
            {
                case "connect":
                    if (!Lines("users.txt").Any(l => l.SequenceEqual(new[] { fields["workspace"], fields["user"], fields["password"] })))
                        return string.Empty;
                    string session = Guid.NewGuid().ToString("N");
                    sessions.Add(session);
                    return session;
                case "session":
                    return "active";
                case "query":
                    string query = Path.Combine(folder, "queries", fields["name"] + ".xml");
                    return File.Exists(query) ? File.ReadAllText(query) : string.Empty;
                case "address":
                    return Lines("pages.txt").Where(l => l.Length == 2 && l[0] == fields["key"]).Select(l => l[1]).FirstOrDefault() ?? string.Empty;
                case "relation":
                    return Lines("relations.txt").Where(l => l.Length == 4 && l.Take(3).SequenceEqual(new[] { fields["relation"], fields["source"], fields["target"] })).Select(l => l[3]).FirstOrDefault() ?? string.Empty;
                case "key":
                    return fields["type"] + "-" + Guid.NewGuid().ToString("N");
                case "import":
                    Directory.CreateDirectory(Path.Combine(folder, "imports"));
                    File.WriteAllBytes(Path.Combine(folder, "imports", Path.GetFileName(fields["file"])), Convert.FromBase64String(fields["content"]));
                    return "ok";
                case "update":
                case "property":
                case "delete":
                case "release":
                case "unrelate":
                    File.AppendAllText(Path.Combine(folder, "changes.txt"), operation + " " + string.Join(" ", fields.AllKeys.Where(k => k != "session").Select(k => fields[k])) + Environment.NewLine);
                    return "ok";
                default:
                    return string.Empty;
            }
        }

        private IEnumerable<string[]> Lines(string name)
        {
            string path = Path.Combine(folder, name);
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) : Enumerable.Empty<string[]>();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
