// Stand-in for the collection server that the dashboard (001) uploads its system information to:
// listens on http://localhost:5080/ (the dashboard's Settings.CollectionAddress) and prints each
// JSON document it receives. Stop it with Ctrl+C.
using System;
using System.IO;
using System.Net;

HttpListener listener = new HttpListener();
listener.Prefixes.Add("http://localhost:5080/");
listener.Start();
Console.WriteLine("Listening on http://localhost:5080/");
while (true)
{
    HttpListenerContext context = listener.GetContext();
    using (StreamReader reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
    {
        Console.WriteLine(reader.ReadToEnd());
    }
    context.Response.Close();
}
