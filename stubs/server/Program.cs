// Stand-in for the game's HTTP servers: the remote config (POST .../zalrelix/cross), the coupon check
// (POST .../coupon/verify) and the notice feed (GET .../sample_blogger.xml), on 127.0.0.1. Port: first argument,
// else env PORT, else 8080. The feed answer is feed.xml (RSS 2.0: rss/channel/item, each with title and description).
// The config answer is config.json (JSON of strings). A coupon code from coupons.json answers
// {"resultCode":0,"type":"<coupon type>"} once; a second use answers resultCode 2, an unknown code resultCode 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;

string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("PORT") ?? "8080";
string Setting(string file) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file));
var config = JsonSerializer.Deserialize<Dictionary<string, string>>(Setting("config.json"));
var coupons = JsonSerializer.Deserialize<Dictionary<string, string>>(Setting("coupons.json"));
string feed = Setting("feed.xml");
var used = new HashSet<string>();

var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
listener.Start();
Console.WriteLine("Listening on http://127.0.0.1:" + port + "/");

while (true)
{
    HttpListenerContext context = listener.GetContext();
    HttpListenerRequest request = context.Request;
    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
    var form = HttpUtility.ParseQueryString(body);
    string path = request.Url.AbsolutePath.TrimEnd('/');
    object reply = null;
    if (request.HttpMethod == "POST" && path.EndsWith("/zalrelix/cross"))
    {
        reply = config;
    }
    else if (request.HttpMethod == "POST" && path.EndsWith("/coupon/verify"))
    {
        string code = form["redeemCode"] ?? "";
        if (!coupons.TryGetValue(code, out string type)) reply = new { resultCode = 1 };
        else if (!used.Add(code)) reply = new { resultCode = 2 };
        else reply = new { resultCode = 0, type };
    }
    else if (request.HttpMethod == "GET" && path.EndsWith("/sample_blogger.xml"))
    {
        reply = feed;
    }
    string text = reply == null ? "{}" : reply as string ?? JsonSerializer.Serialize(reply);
    Console.WriteLine(request.HttpMethod + " " + path + " " + body + " -> " + (reply == null ? "404" : reply is string ? "feed.xml" : text));
    context.Response.StatusCode = reply == null ? 404 : 200;
    context.Response.ContentType = (reply is string ? "application/rss+xml" : "application/json") + "; charset=utf-8";
    byte[] bytes = Encoding.UTF8.GetBytes(text);
    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    context.Response.Close();
}
