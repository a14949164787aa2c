// Stand-in for the e-Form document server that the ELMETRO e-Form Agent talks to:
// its REST service ({rest}: selectSwVersion, selectLinkUrl, efomNtfcList, efomNtfcReqList,
// selectConnNtfc), its file service ({file}/agentDownload) and the /efweb/index.do pages.
// Answers are computed from the request and from the data files in data/ beside the exe.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DocServer
{
    /// <summary>
    ///     A running document server stand-in on 127.0.0.1. Start it with <see cref="Start(int, string, string)"/>,
    ///     end it with <see cref="Stop"/>.
    /// </summary>
    public sealed class Server : IDisposable
    {
        /// <summary>
        ///     Fields of a NoticeInfos item, always sent (as "" when the data has none).
        /// </summary>
        private static readonly string[] NoticeFields =
        {
            "REQ_DATA_NO", "FOM_REF_BIZ_TP_CD", "DTL_BIZ_CD", "INSUP_TP_CD", "COUNT", "NTFC_TY_SYM",
            "ESS_PARA_DTL_TXT", "SHW_PARA_DTL_TXT", "CRD_DT", "YKIHO"
        };

        /// <summary>
        ///     Fields of a selectConnNtfc item.
        /// </summary>
        private static readonly string[] ConnFields =
        {
            "FOM_REF_BIZ_TP_CD", "INSUP_TP_CD", "ESS_PARA_DTL_TXT", "SHW_PARA_DTL_TXT", "REG_DT", "YKIHO"
        };

        private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private readonly HttpListener _listener;
        private readonly Thread _thread;
        private readonly string _restPath;
        private readonly string _filePath;

        private Server(int port, string rest, string file, string baseDir)
        {
            Port = port;
            _restPath = "/" + Trim(rest);
            _filePath = "/" + Trim(file);
            BaseDir = baseDir;

            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();

            _thread = new Thread(Loop);
            _thread.IsBackground = true;
            _thread.Name = "DocServer";
            _thread.Start();
        }

        /// <summary>
        ///     Port on 127.0.0.1.
        /// </summary>
        public int Port { get; }

        /// <summary>
        ///     http://127.0.0.1:{port}/
        /// </summary>
        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        /// <summary>
        ///     Folder holding data/ (and the component files named in data/components.json).
        /// </summary>
        public string BaseDir { get; }

        /// <summary>
        ///     Starts the server on 127.0.0.1:port with the REST path (e.g. "emrmgr/rest") and the file path
        ///     (e.g. "emrmgr/file"), reading data/ beside DocServer.exe.
        /// </summary>
        public static Server Start(int port, string rest, string file)
        {
            return Start(port, rest, file, null);
        }

        /// <summary>
        ///     Same, reading data/ under baseDir (null: the folder of DocServer.exe).
        /// </summary>
        public static Server Start(int port, string rest, string file, string baseDir)
        {
            if (string.IsNullOrEmpty(baseDir))
            {
                // CodeBase rather than Location: a shadow-copying test runner moves Location elsewhere.
                baseDir = Path.GetDirectoryName(new Uri(typeof(Server).Assembly.CodeBase).LocalPath);
            }
            return new Server(port, rest ?? "emrmgr/rest", file ?? "emrmgr/file", baseDir);
        }

        /// <summary>
        ///     Stops listening.
        /// </summary>
        public void Stop()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }
            _listener.Close();
            _thread.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest req = context.Request;
            HttpListenerResponse res = context.Response;
            int status = 200;
            if (IsMono && req.HttpMethod == "POST" && req.Headers["Content-Length"] == null && req.Headers["Transfer-Encoding"] == null)
            {
                // Mono's HttpListener has already answered 411 Length Required: a bodyless POST
                // must send Content-Length: 0 (Mono's HttpWebRequest does not unless ContentLength = 0 is set).
                Console.WriteLine("[DocServer] {0} {1} -> 411 (POST without Content-Length)", req.HttpMethod, req.Url.PathAndQuery);
                return;
            }
            try
            {
                NameValueCollection p = ReadParameters(req);
                string path = req.Url.AbsolutePath.TrimEnd('/');

                if (path == _restPath + "/selectSwVersion")
                {
                    SendJson(res, new JObject(new JProperty("Data", SelectSwVersion())));
                }
                else if (path == _restPath + "/selectLinkUrl")
                {
                    SendJson(res, new JObject(new JProperty("Data", SelectLinkUrl(req.Url.GetLeftPart(UriPartial.Authority)))));
                }
                else if (path == _restPath + "/efomNtfcList")
                {
                    SendJson(res, new JObject(new JProperty("NoticeInfos", EfomNtfcList(p["reqDataNo"], p["ykiho"], p["ntfcTySym"]))));
                }
                else if (path == _restPath + "/efomNtfcReqList")
                {
                    SendJson(res, new JObject(new JProperty("NoticeInfos", EfomNtfcReqList(p["reqDataNo"], p["ykiho"], p["ntfcTySym"]))));
                }
                else if (path == _restPath + "/selectConnNtfc")
                {
                    JArray items = SelectConnNtfc(p["ykiho"], p["fomRefBizTpCd"], p["insupTpCd"]);
                    SendJson(res, new JObject(new JProperty("Data", items.Count > 0 ? (JToken)items : JValue.CreateNull())));
                }
                else if (path == _filePath + "/agentDownload")
                {
                    status = AgentDownload(res, p["sw_biz_tp_cd"], p["compo_ver"]);
                }
                else if (path == "/efweb/index.do")
                {
                    SendHtml(res, IndexPage(p));
                }
                else
                {
                    status = 404;
                    SendText(res, 404, "not found: " + path);
                }
            }
            catch (Exception e)
            {
                status = 500;
                try
                {
                    SendText(res, 500, e.ToString());
                }
                catch (Exception)
                {
                    // the client has gone
                }
            }
            Console.WriteLine("[DocServer] {0} {1} -> {2}", req.HttpMethod, req.Url.PathAndQuery, status);
        }

        // ---- routes ----------------------------------------------------------------------

        private JArray SelectSwVersion()
        {
            JArray list = new JArray();
            foreach (JObject c in LoadData("components.json"))
            {
                FileInfo fi = ComponentFile(c);
                if (fi == null)
                {
                    Console.WriteLine("[DocServer] component file missing: " + Str(c, "file"));
                    continue;
                }
                list.Add(new JObject(
                    new JProperty("SW_BIZ_TP_CD", Str(c, "SW_BIZ_TP_CD")),
                    new JProperty("COMPO_VER", Str(c, "COMPO_VER")),
                    new JProperty("APND_FILE_NM", Str(c, "APND_FILE_NM")),
                    new JProperty("APND_FILE_SZ", fi.Length.ToString())));
            }
            return list;
        }

        private JArray SelectLinkUrl(string baseAddress)
        {
            JArray list = new JArray();
            foreach (JObject m in LoadData("menus.json"))
            {
                JObject item = (JObject)m.DeepClone();
                item["menuUrlAddr"] = Str(m, "menuUrlAddr").Replace("{base}", baseAddress);
                list.Add(item);
            }
            return list;
        }

        private JArray EfomNtfcList(string reqDataNo, string ykiho, string ntfcTySym)
        {
            decimal above = Number(reqDataNo);
            ykiho = ykiho ?? "";
            IEnumerable<JObject> rows = LoadData("notices.json").Cast<JObject>()
                .Where(r => Str(r, "NTFC_TY_SYM") == ntfcTySym)
                .Where(r => Str(r, "YKIHO") == "" || Str(r, "YKIHO") == ykiho)
                .Where(r => Number(Str(r, "REQ_DATA_NO")) > above);
            return Notices(rows);
        }

        private JArray EfomNtfcReqList(string reqDataNo, string ykiho, string ntfcTySym)
        {
            // The agent asks with ntfcTySym=01 and takes both 01 (request counts) and 02 (texts) from
            // the answer; 02 asks for texts only.
            decimal above = Number(reqDataNo);
            ykiho = ykiho ?? "";
            string[] kinds = ntfcTySym == "02" ? new[] { "02" } : new[] { "01", "02" };
            IEnumerable<JObject> rows = LoadData("alerts.json").Cast<JObject>()
                .Where(r => kinds.Contains(Str(r, "NTFC_TY_SYM")))
                .Where(r => ykiho != "" && Str(r, "YKIHO") == ykiho)
                .Where(r => Number(Str(r, "REQ_DATA_NO")) > above);
            return Notices(rows);
        }

        private JArray SelectConnNtfc(string ykiho, string fomRefBizTpCd, string insupTpCd)
        {
            ykiho = ykiho ?? "";
            string[] foms = Codes(fomRefBizTpCd);
            string[] insups = Codes(insupTpCd);
            JArray list = new JArray();
            foreach (JObject r in LoadData("connntfc.json"))
            {
                if (ykiho == "" || Str(r, "YKIHO") != ykiho)
                {
                    continue;
                }
                if (foms != null && !foms.Contains(Str(r, "FOM_REF_BIZ_TP_CD")))
                {
                    continue;
                }
                if (insups != null && !insups.Contains(Str(r, "INSUP_TP_CD")))
                {
                    continue;
                }
                list.Add(Pick(r, ConnFields));
            }
            return list;
        }

        private int AgentDownload(HttpListenerResponse res, string swBizTpCd, string compoVer)
        {
            foreach (JObject c in LoadData("components.json"))
            {
                if (Str(c, "SW_BIZ_TP_CD") != swBizTpCd || Str(c, "COMPO_VER") != compoVer)
                {
                    continue;
                }
                FileInfo fi = ComponentFile(c);
                if (fi == null)
                {
                    break;
                }
                byte[] bytes = File.ReadAllBytes(fi.FullName);
                res.StatusCode = 200;
                res.ContentType = "application/octet-stream";
                res.AddHeader("Content-Disposition", "attachment; filename=\"" + Str(c, "APND_FILE_NM") + "\"");
                res.ContentLength64 = bytes.Length;
                res.OutputStream.Write(bytes, 0, bytes.Length);
                res.OutputStream.Close();
                return 200;
            }
            SendText(res, 404, "no file for sw_biz_tp_cd=" + swBizTpCd + " compo_ver=" + compoVer);
            return 404;
        }

        private static string IndexPage(NameValueCollection p)
        {
            string menuId = p["MENU_ID"] ?? "";
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\">");
            html.Append("<title>ELMETRO e-Form " + WebUtility.HtmlEncode(menuId) + "</title></head>\n<body>\n");
            html.Append("<h1>ELMETRO e-Form</h1>\n<p>문서서버 대역(stand-in) 화면입니다.</p>\n<table border=\"1\">\n");
            foreach (string key in p.AllKeys)
            {
                html.Append("<tr><th>" + WebUtility.HtmlEncode(key ?? "") + "</th><td>" + WebUtility.HtmlEncode(p[key] ?? "") + "</td></tr>\n");
            }
            html.Append("</table>\n</body></html>\n");
            return html.ToString();
        }

        // ---- helpers ---------------------------------------------------------------------

        private JArray LoadData(string name)
        {
            string path = Path.Combine(BaseDir, "data", name);
            return JArray.Parse(File.ReadAllText(path, Encoding.UTF8));
        }

        private FileInfo ComponentFile(JObject component)
        {
            string rel = Str(component, "file");
            if (rel == "")
            {
                return null;
            }
            string path = BaseDir;
            foreach (string part in rel.Split('/', '\\'))
            {
                path = Path.Combine(path, part);
            }
            FileInfo fi = new FileInfo(path);
            return fi.Exists ? fi : null;
        }

        private static JArray Notices(IEnumerable<JObject> rows)
        {
            JArray list = new JArray();
            foreach (JObject r in rows.OrderBy(r => Number(Str(r, "REQ_DATA_NO"))))
            {
                list.Add(Pick(r, NoticeFields));
            }
            return list;
        }

        private static JObject Pick(JObject row, string[] fields)
        {
            JObject item = new JObject();
            foreach (string f in fields)
            {
                item[f] = Str(row, f);
            }
            return item;
        }

        private static string Str(JObject row, string field)
        {
            JToken t = row[field];
            return t == null || t.Type == JTokenType.Null ? "" : t.ToString();
        }

        private static decimal Number(string s)
        {
            decimal n;
            return decimal.TryParse(s, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        /// <summary>
        ///     "01,02" → {"01","02"}; missing → null (no filter).
        /// </summary>
        private static string[] Codes(string list)
        {
            if (list == null)
            {
                return null;
            }
            return list.Split(',').Select(s => s.Trim()).Where(s => s != "").ToArray();
        }

        /// <summary>
        ///     Query string parameters, and for a POST also those of a form or JSON object body.
        /// </summary>
        private static NameValueCollection ReadParameters(HttpListenerRequest req)
        {
            NameValueCollection p = ParseForm(req.Url.Query.TrimStart('?'));
            if (req.HasEntityBody)
            {
                string body;
                using (StreamReader reader = new StreamReader(req.InputStream, req.ContentEncoding ?? Encoding.UTF8))
                {
                    body = reader.ReadToEnd().Trim();
                }
                if (body.StartsWith("{"))
                {
                    try
                    {
                        foreach (JProperty prop in JObject.Parse(body).Properties())
                        {
                            p[prop.Name] = prop.Value.Type == JTokenType.Null ? "" : prop.Value.ToString();
                        }
                    }
                    catch (JsonException)
                    {
                        // not parameters
                    }
                }
                else if (body.Contains("="))
                {
                    NameValueCollection form = ParseForm(body);
                    foreach (string key in form.AllKeys)
                    {
                        p[key] = form[key];
                    }
                }
            }
            return p;
        }

        private static NameValueCollection ParseForm(string text)
        {
            NameValueCollection p = new NameValueCollection();
            foreach (string pair in text.Split('&'))
            {
                if (pair == "")
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                p[Unescape(key)] = Unescape(value);
            }
            return p;
        }

        private static string Unescape(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        private static string Trim(string path)
        {
            return (path ?? "").Trim('/', '\\', ' ');
        }

        private static void SendJson(HttpListenerResponse res, JObject body)
        {
            Send(res, 200, "application/json; charset=utf-8", body.ToString(Formatting.None));
        }

        private static void SendHtml(HttpListenerResponse res, string html)
        {
            Send(res, 200, "text/html; charset=utf-8", html);
        }

        private static void SendText(HttpListenerResponse res, int status, string text)
        {
            Send(res, status, "text/plain; charset=utf-8", text);
        }

        private static void Send(HttpListenerResponse res, int status, string contentType, string text)
        {
            byte[] bytes = Utf8.GetBytes(text);
            res.StatusCode = status;
            res.ContentType = contentType;
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.OutputStream.Close();
        }
    }
}
