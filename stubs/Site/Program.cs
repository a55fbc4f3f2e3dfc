/*
 * Stand-in for the property site: serves the ads and users of data.json on localhost.
 *   GET /api/ads?q=KEYWORD&page=N  {"data":[ads]}, the ads whose title holds the keyword, case ignored,
 *                                  two to a page, empty past the end
 *   GET /api/users/{id}            {"data":{user}}, or 404 for an unknown id
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public static class Program
{
    const int PageSize = 2;

    public static HttpListener Serve(string prefix)
    {
        var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
                Answer(data, context);
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Answer(JObject data, HttpListenerContext context)
    {
        var request = context.Request;
        string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
        JToken answer = null;
        if (path.Length == 2 && path[0] == "api" && path[1] == "ads")
        {
            string keyword = request.QueryString["q"] ?? "";
            int page = int.TryParse(request.QueryString["page"], out int n) ? n : 1;
            answer = new JArray(data["ads"]
                .Where(ad => ((string)ad["title"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                .Skip((page - 1) * PageSize).Take(PageSize));
        }
        else if (path.Length == 3 && path[0] == "api" && path[1] == "users")
        {
            answer = data["users"][path[2]];
        }
        var response = context.Response;
        if (answer == null) response.StatusCode = 404;
        else
        {
            byte[] body = Encoding.UTF8.GetBytes(new JObject { ["data"] = answer }.ToString());
            response.ContentType = "application/json";
            response.OutputStream.Write(body, 0, body.Length);
        }
        response.Close();
    }

    static void Main(string[] args)
    {
        string prefix = "http://localhost:" + (args.Length > 0 ? args[0] : "8089") + "/";
        Serve(prefix);
        Console.WriteLine("Serving " + prefix);
        Thread.Sleep(Timeout.Infinite);
    }
}
