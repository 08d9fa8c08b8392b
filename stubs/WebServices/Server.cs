// Stand-in for the outside web services that Velmelix calls (MapQuest, Google, Bing, openrouteservice, Overpass, ...).
// One small HTTP server on 127.0.0.1: the program's InternetConnection.ServiceUrl sends https://host/path?query
// to <this address>/host/path?query, and the Service whose Prefix matches "host/path" answers it in that
// service's own format, computed from the request. Each service is a subclass of Service in its own file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace WebServices
{
    public abstract class Service
    {
        /// <summary>"host/path" that this service answers, e.g. "www.mapquestapi.com/directions/v2/route".</summary>
        public abstract string Prefix { get; }

        /// <summary>Answers one request; p_query holds the decoded query string, p_body the posted text (or "").</summary>
        public abstract void Answer(HttpListenerContext p_context, NameValueCollection p_query, string p_body);

        public static void Reply(HttpListenerContext p_context, string p_contentType, string p_text)
        {
            Reply(p_context, p_contentType, Encoding.UTF8.GetBytes(p_text));
        }

        public static void Reply(HttpListenerContext p_context, string p_contentType, byte[] p_data, int p_status = 200)
        {
            p_context.Response.StatusCode = p_status;
            p_context.Response.ContentType = p_contentType;
            p_context.Response.ContentLength64 = p_data.Length;
            p_context.Response.OutputStream.Write(p_data, 0, p_data.Length);
            p_context.Response.OutputStream.Close();
        }
    }

    public static class Server
    {
        static readonly List<Service> services = typeof(Server).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(Service)) && !t.IsAbstract)
            .Select(t => (Service)Activator.CreateInstance(t)).ToList();

        /// <summary>Starts listening on 127.0.0.1:p_port in the background and returns the address.</summary>
        public static string Start(int p_port)
        {
            string address = "http://127.0.0.1:" + p_port + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true };
            thread.Start();
            return address.TrimEnd('/');
        }

        static void Handle(HttpListenerContext p_context)
        {
            string raw = p_context.Request.RawUrl.TrimStart('/');
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            NameValueCollection query = HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1));
            Service service = services.Where(s => path.StartsWith(s.Prefix, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(s => s.Prefix.Length).FirstOrDefault();
            try
            {
                if (service == null) { Service.Reply(p_context, "text/plain", Encoding.UTF8.GetBytes("no service at " + path), 404); return; }
                string body = new System.IO.StreamReader(p_context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                service.Answer(p_context, query, body);
            }
            catch (Exception e)
            {
                try { Service.Reply(p_context, "text/plain", Encoding.UTF8.GetBytes(e.ToString()), 500); } catch { }
            }
        }

        static void Main(string[] args)
        {
            Console.WriteLine(Start(args.Length > 0 ? int.Parse(args[0]) : 8079));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
