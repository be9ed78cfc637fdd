// Stand-in for the cloud drives (OneDrive through Microsoft Graph, Google Drive): a loopback HTTP
// server that answers the two simple-upload requests UploadManager sends, keeps the files in memory
// and serves them back under the link it returns.
//   PUT  /me/drive/root:/OutlookCrypto/{name}:/content   -> 201 {"id","name","webUrl"}
//   POST /upload/drive/v3/files?uploadType=media         -> 200 {"kind","id","name"};
//        with fields=webViewLink                          -> 200 {"webViewLink"}
//   GET  /files/{id}                                     -> the stored bytes (404 when unknown)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public sealed class CloudDrive : IDisposable
{
    const string OneDrivePrefix = "/me/drive/root:/OutlookCrypto/";
    const string OneDriveSuffix = ":/content";
    const string GoogleDrivePath = "/upload/drive/v3/files";
    const string FilesPrefix = "/files/";

    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
    Thread thread;

    public CloudDrive(int port)
    {
        Url = "http://127.0.0.1:" + port;
        listener.Prefixes.Add(Url + "/");
    }

    /// <summary>base URL, no trailing slash</summary>
    public string Url { get; }

    /// <summary>when true every upload gets 500</summary>
    public bool Refuse { get; set; }

    public void Start()
    {
        listener.Start();
        thread = new Thread(Loop) { IsBackground = true };
        thread.Start();
    }

    public void Dispose()
    {
        listener.Close();
    }

    void Loop()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return; // closed
            }
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }
    }

    void Handle(HttpListenerContext context)
    {
        // No Authorization header is checked here, unlike the Microsoft Graph and Google Drive
        // endpoints, which reject requests without a valid bearer token.
        var request = context.Request;
        var raw = request.RawUrl;
        int q = raw.IndexOf('?');
        var path = q < 0 ? raw : raw.Substring(0, q);
        var query = q < 0 ? "" : raw.Substring(q + 1);

        if (request.HttpMethod == "PUT" && path.StartsWith(OneDrivePrefix) && path.EndsWith(OneDriveSuffix)
            && path.Length > OneDrivePrefix.Length + OneDriveSuffix.Length)
        {
            var name = Uri.UnescapeDataString(path.Substring(OneDrivePrefix.Length, path.Length - OneDrivePrefix.Length - OneDriveSuffix.Length));
            if (Refuse)
            {
                Reply(context, 500, "{\"error\":{\"code\":\"refused\"}}");
                return;
            }
            // Every PUT stores a new item with a new id even when the same name was uploaded
            // before, whereas OneDrive replaces the file at that path.
            var id = Store(request);
            // webUrl points at this server's own download link, while OneDrive's webUrl opens the
            // item in its web viewer.
            Reply(context, 201, "{\"id\":\"" + id + "\",\"name\":\"" + Escape(name) + "\",\"webUrl\":\"" + Url + FilesPrefix + id + "\"}");
        }
        else if (request.HttpMethod == "POST" && path == GoogleDrivePath && Array.IndexOf(query.Split('&'), "uploadType=media") >= 0)
        {
            if (Refuse)
            {
                Reply(context, 500, "{\"error\":{\"code\":500}}");
                return;
            }
            var id = Store(request);
            if (Array.IndexOf(query.Split('&'), "fields=webViewLink") >= 0)
            {
                Reply(context, 200, "{\"webViewLink\":\"" + Url + FilesPrefix + id + "\"}");
                return;
            }
            // Google names a simple (media) upload "Untitled".
            Reply(context, 200, "{\"kind\":\"drive#file\",\"id\":\"" + id + "\",\"name\":\"Untitled\"}");
        }
        else if (request.HttpMethod == "GET" && path.StartsWith(FilesPrefix))
        {
            byte[] body;
            lock (files)
            {
                files.TryGetValue(path.Substring(FilesPrefix.Length), out body);
            }
            if (body == null)
            {
                Reply(context, 404, "{\"error\":\"not found\"}");
                return;
            }
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
        else
        {
            Reply(context, 404, "{\"error\":\"not found\"}");
        }
    }

    string Store(HttpListenerRequest request)
    {
        var ms = new MemoryStream();
        request.InputStream.CopyTo(ms);
        var id = Guid.NewGuid().ToString("N");
        lock (files)
        {
            files[id] = ms.ToArray();
        }
        return id;
    }

    static void Reply(HttpListenerContext context, int status, string json)
    {
        var body = Encoding.UTF8.GetBytes(json);
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.ContentLength64 = body.Length;
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    static string Escape(string s)
    {
        var sb = new StringBuilder();
        foreach (var c in s)
        {
            if (c == '"' || c == '\\')
                sb.Append('\\').Append(c);
            else if (c < ' ')
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            else
                sb.Append(c);
        }
        return sb.ToString();
    }
}
