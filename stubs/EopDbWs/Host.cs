// Host of the EOP database stand-in: serves SqlAccess.asmx through ASP.NET
// (ApplicationHost and a SimpleWorkerRequest) on an HttpListener.
// Usage: mono bin/EopDbWs.exe http://127.0.0.1:<port>/
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;
using Mono.Data.Sqlite;

namespace EopDbWs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string sDir = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
            if (!File.Exists(Path.Combine(sDir, "eop.db")))
                Seed(sDir);

            AspNetHost host = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", sDir);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("EopDbWs listening on " + args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    byte[] aryBody;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ctx.Request.InputStream.CopyTo(ms);
                        aryBody = ms.ToArray();
                    }
                    List<string> lstHeaders = new List<string>();
                    foreach (string sName in ctx.Request.Headers.AllKeys)
                    {
                        lstHeaders.Add(sName);
                        lstHeaders.Add(ctx.Request.Headers[sName]);
                    }
                    int nStatus;
                    string sContentType;
                    byte[] aryResponse = host.Process(ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath.TrimStart('/'),
                        ctx.Request.Url.Query.TrimStart('?'), lstHeaders.ToArray(), aryBody, out nStatus, out sContentType);
                    ctx.Response.StatusCode = nStatus;
                    ctx.Response.ContentType = sContentType;
                    ctx.Response.OutputStream.Write(aryResponse, 0, aryResponse.Length);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        // Makes eop.db from seed.sql.
        private static void Seed(string sDir)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(sDir, "eop.db")))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(sDir, "seed.sql")), conn))
                    cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Runs one request in the ASP.NET application domain.
    /// </summary>
    public class AspNetHost : MarshalByRefObject
    {
        public byte[] Process(string sVerb, string sPage, string sQuery, string[] aryHeaders, byte[] aryBody,
            out int nStatus, out string sContentType)
        {
            WorkerRequest wr = new WorkerRequest(sVerb, sPage, sQuery, aryHeaders, aryBody);
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            nStatus = wr.Status;
            sContentType = wr.ContentType;
            return wr.Response.ToArray();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    internal class WorkerRequest : SimpleWorkerRequest
    {
        private readonly string _sVerb;
        private readonly string[] _aryHeaders;
        private readonly byte[] _aryBody;

        internal readonly MemoryStream Response = new MemoryStream();
        internal readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
        internal int Status = 200;
        internal string ContentType = "text/xml";

        public WorkerRequest(string sVerb, string sPage, string sQuery, string[] aryHeaders, byte[] aryBody)
            : base(sPage, sQuery, TextWriter.Null)
        {
            _sVerb = sVerb;
            _aryHeaders = aryHeaders;
            _aryBody = aryBody;
        }

        private string Header(string sName)
        {
            for (int i = 0; i < _aryHeaders.Length; i += 2)
                if (string.Equals(_aryHeaders[i], sName, StringComparison.OrdinalIgnoreCase))
                    return _aryHeaders[i + 1];
            return null;
        }

        public override string GetHttpVerbName() { return _sVerb; }
        public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name) { return Header(name); }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> lst = new List<string[]>();
            for (int i = 0; i < _aryHeaders.Length; i += 2)
                if (GetKnownRequestHeaderIndex(_aryHeaders[i]) < 0)
                    lst.Add(new[] { _aryHeaders[i], _aryHeaders[i + 1] });
            return lst.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return _aryBody; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index == HeaderContentType)
                ContentType = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { Response.Write(data, 0, length); }
        public override void EndOfRequest() { Done.Set(); }
    }
}
