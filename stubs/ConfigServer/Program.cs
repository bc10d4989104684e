// Stands in for the game's config server, which can't be had here. Usage: ConfigServer PORT FOLDER.
// It is meant as the HTTP proxy of the game's requests (http_proxy=http://127.0.0.1:PORT), so each
// request carries the full URL; it serves the file of that URL's name from FOLDER, or 404.
using System;
using System.IO;
using System.Net;

HttpListener listener = new HttpListener();
// Any host: a proxied request names the config server's host, not this one.
listener.Prefixes.Add("http://+:" + int.Parse(args[0]) + "/");
listener.Start();
Console.WriteLine("listening on port " + args[0]);
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string path = Path.Combine(args[1], Path.GetFileName(context.Request.Url.AbsolutePath));
    bool found = File.Exists(path);
    context.Response.StatusCode = found ? 200 : 404;
    Console.WriteLine(context.Request.RawUrl + " " + context.Response.StatusCode);
    if (found)
        context.Response.OutputStream.Write(File.ReadAllBytes(path));
    context.Response.Close();
}
