// Stand-in for the licence server (LicenseService.svc): a plain SOAP 1.1 endpoint on 127.0.0.1
// that answers the ILicenseService operations the add-in calls, and always refuses.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public sealed class LicenseServer : IDisposable
{
    private const string ActionPrefix = "http://tempuri.org/ILicenseService/";

    private readonly HttpListener listener_ = new HttpListener();
    private readonly int port_;
    private Thread thread_;
    private int requests_;

    public LicenseServer(int port)
    {
        port_ = port;
        listener_.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    /// <summary>The endpoint address (for OUTLOOKCRYPTO_LICENSE_URL).</summary>
    public string Url
    {
        get { return "http://127.0.0.1:" + port_ + "/LicenseService.svc"; }
    }

    /// <summary>Number of SOAP requests answered so far.</summary>
    public int Requests
    {
        get { return Volatile.Read(ref requests_); }
    }

    public void Start()
    {
        listener_.Start();
        thread_ = new Thread(Run) { IsBackground = true, Name = "LicenseServer" };
        thread_.Start();
    }

    public void Dispose()
    {
        try
        {
            listener_.Close();
        }
        catch (ObjectDisposedException)
        {
        }
        thread_?.Join(5000);
    }

    private void Run()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener_.GetContext();
            }
            catch (Exception)
            {
                // listener closed
                return;
            }
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("LicenseServer: " + ex.Message);
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }
    }

    private void Handle(HttpListenerContext context)
    {
        string body;
        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
        {
            // The request body, including any licence code, is read but never used, so every
            // caller gets the same fixed answer.
            body = reader.ReadToEnd();
        }
        string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
        string op = action.StartsWith(ActionPrefix) ? action.Substring(ActionPrefix.Length) : action;

        string result = Answer(op);
        int status = 200;
        string xml;
        if (result == null)
        {
            status = 500;
            xml = Envelope("<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang=\"en-US\">Unknown action: "
                + System.Security.SecurityElement.Escape(action) + "</faultstring></s:Fault>");
        }
        else
        {
            xml = Envelope("<" + op + "Response xmlns=\"http://tempuri.org/\">" + result + "</" + op + "Response>");
        }
        Interlocked.Increment(ref requests_);

        byte[] bytes = new UTF8Encoding(false).GetBytes(xml);
        context.Response.StatusCode = status;
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    // The body of <OpResponse>, or null for an operation this stand-in does not answer.
    private static string Answer(string op)
    {
        switch (op)
        {
            // Activation always answers NoRegistration with no last date, whatever licence is
            // sent.
            case "DoActivationNew2":
                return "<DoActivationNew2Result>NoRegistration</DoActivationNew2Result>"
                    + "<licenseLastDate i:nil=\"true\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"/>";
            case "DoDeactivationAll":
                return "<DoDeactivationAllResult>false</DoDeactivationAllResult>";
            case "DoDeactivation":
                return "<DoDeactivationResult>0</DoDeactivationResult>";
            // Always reports IsReActivation true, so ServerHostingChecker.Check leaves IsPro false
            // and returns the reactivation message.
            case "GetSystemInformation":
                return "<GetSystemInformationResult xmlns:a=\"http://schemas.datacontract.org/2004/07/LicenseManager\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">"
                    + "<a:Charge>0</a:Charge>"
                    + "<a:IsMustUpdate>false</a:IsMustUpdate>"
                    + "<a:IsReActivation>true</a:IsReActivation>"
                    + "<a:UploadMBPrice>0</a:UploadMBPrice>"
                    + "<a:Version>2.00</a:Version>"
                    + "</GetSystemInformationResult>";
        }
        return null;
    }

    private static string Envelope(string body)
    {
        return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>";
    }
}
