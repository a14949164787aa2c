// Stand-in for the maker's Elmetro.Di.Api library (EMR 프로그램이 부르는 로컬 API 서비스).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     로컬 API 서비스(HttpListener)를 ServiceUrl, DocServiceUrl, ChunaServiceUrl, DynamicServiceUrl 에서 연다.
    ///     요청마다 작은 JSON 상태로 답한다.
    /// </summary>
    public class ServiceManager
    {
        private readonly object _lock = new object();
        private HttpListener _listener;

        /// <summary>기본 서비스 주소 (예: http://localhost:3333/rm)</summary>
        public string ServiceUrl { get; set; }

        /// <summary>문서 서비스 주소 (예: http://localhost:3333/emrmgr)</summary>
        public string DocServiceUrl { get; set; }

        /// <summary>추나 서비스 주소 (예: http://localhost:3333/rtsmgr)</summary>
        public string ChunaServiceUrl { get; set; }

        /// <summary>동적 서비스 주소 (예: http://localhost:3333/dymgr)</summary>
        public string DynamicServiceUrl { get; set; }

        /// <summary>
        ///     서비스를 연다. 이미 열려 있으면 아무것도 하지 않는다.
        /// </summary>
        public void StartUpService()
        {
            lock (_lock)
            {
                if (_listener != null)
                {
                    return;
                }

                HttpListener listener = new HttpListener();
                HashSet<string> prefixes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string url in new[] { ServiceUrl, DocServiceUrl, ChunaServiceUrl, DynamicServiceUrl })
                {
                    if (!string.IsNullOrEmpty(url) && prefixes.Add(url.TrimEnd('/') + "/"))
                    {
                        listener.Prefixes.Add(url.TrimEnd('/') + "/");
                    }
                }

                listener.Start();
                _listener = listener;
                listener.BeginGetContext(OnRequest, listener);
            }
        }

        /// <summary>
        ///     서비스를 닫는다. 여러 번 불러도 된다.
        /// </summary>
        public void ShutdownService()
        {
            lock (_lock)
            {
                if (_listener != null)
                {
                    _listener.Close();
                    _listener = null;
                }
            }
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListener listener = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnRequest, listener);
            }
            catch (Exception)
            {
                return; // 닫힘
            }

            try
            {
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
                {
                    status = "OK",
                    service = "Elmetro.Di.Api",
                    path = context.Request.Url.AbsolutePath
                }));
                context.Response.StatusCode = 200;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }
    }
}
