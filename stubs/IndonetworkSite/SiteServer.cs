/*
 * Stand-in for the indonetwork.co.id web site, which cannot be reached here: serves the users of
 * users.json beside it. Usage: mono IndonetworkSite.exe http://127.0.0.1:8090/ USERNAME PASSWORD
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;

namespace IndonetworkSite
{
    /// <summary>
    /// Serves a small HTTP site from the users in users.json: a POST to /login with the configured
    /// username and password sets a session cookie, /search lists links to users whose name or
    /// about contains q, two per page, and /api/users/{id} returns that user as JSON, with phone
    /// nulled and is_phone_visible false unless the request carries a known session. One background
    /// loop answers requests one at a time.
    /// </summary>
    public class SiteServer
    {
        private readonly HttpListener Listener = new HttpListener();
        private readonly List<JObject> Users;
        private readonly string Username, Password;
        private readonly HashSet<string> Sessions = new HashSet<string>();

        public SiteServer(string address, string username, string password)
        {
            Listener.Prefixes.Add(address.TrimEnd('/') + "/");
            Username = username;
            Password = password;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.json");
            Users = JArray.Parse(File.ReadAllText(file)).Cast<JObject>().ToList();
        }

        public void Start()
        {
            Listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            Listener.Close();
        }

        private async Task Serve()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await Listener.GetContextAsync(); }
                catch (Exception) { return; }
                Answer(context.Request, context.Response); // one request at a time
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath, body = "";
            response.ContentType = "text/html; charset=utf-8";
            if (request.HttpMethod == "POST" && path == "/login")
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                if (form["username"] != Username || form["password"] != Password) response.StatusCode = 401;
                else
                {
                    string token = Guid.NewGuid().ToString("N");
                    Sessions.Add(token);
                    response.AppendCookie(new Cookie("session", token, "/"));
                }
            }
            else if (path == "/search")
            {
                string keyword = request.QueryString["q"] ?? "";
                int page = int.Parse(request.QueryString["page"] ?? "1");
                var found = Users.Where(u => Has(u, "name", keyword) || Has(u, "about", keyword)).Skip((page - 1) * 2).Take(2);
                body = "<html><body>" + string.Concat(found.Select(u => "<a class=\"user\" href=\"/user/" + u["id"] + "\">" + WebUtility.HtmlEncode((string)u["name"]) + "</a>")) + "</body></html>";
            }
            else if (path.StartsWith("/api/users/") && Users.Any(u => (string)u["id"] == path.Substring(11)))
            {
                var data = (JObject)Users.First(u => (string)u["id"] == path.Substring(11)).DeepClone();
                Cookie cookie = request.Cookies["session"];
                if (cookie == null || !Sessions.Contains(cookie.Value))
                {
                    data["phone"] = null;
                    data["is_phone_visible"] = false;
                }
                response.ContentType = "application/json";
                body = new JObject { ["data"] = data }.ToString();
            }
            else response.StatusCode = 404;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static bool Has(JObject user, string field, string keyword)
        {
            return ((string)user[field] ?? "").IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static void Main(string[] args)
        {
            new SiteServer(args[0], args[1], args[2]).Start();
            Console.WriteLine("Serving the site's stand-in at " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
