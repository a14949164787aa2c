// Stand-in for the maker's Elmetro.Di.Api library (HTTP 요청 도우미).
using System.IO;
using System.Net;
using System.Text;
using Elmetro.Di.Api.Enum;
using Newtonsoft.Json;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     Url 로 HTTP 요청을 보내고 응답 본문을 돌려준다. 네트워크 오류와 시간 초과는 WebException 으로 던진다.
    /// </summary>
    public class HttpUtil
    {
        /// <summary>
        ///     요청 주소 (쿼리 문자열 포함)
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        ///     응답 대기 시간 (ms, 기본 60000)
        /// </summary>
        public int Timeout { get; set; } = 60000;

        /// <summary>
        ///     보안 유형 (STANDARD: 일반 HTTP/HTTPS)
        /// </summary>
        public HSecurityTypeEnum SecurityType { get; set; } = HSecurityTypeEnum.STANDARD;

        /// <summary>
        ///     Url 로 요청을 보내고 응답 본문을 돌려준다.
        /// </summary>
        /// <param name="method">요청 방식</param>
        /// <param name="contentType">본문 형식</param>
        /// <returns>응답 본문</returns>
        public string Request(HHttpRequestMethodEnum method, HContentTypeEnum contentType)
        {
            return Send(method.ToString(), contentType);
        }

        /// <summary>
        ///     Url 을 GET 으로 요청하고 JSON 응답을 T 로 바꿔 돌려준다.
        /// </summary>
        /// <typeparam name="T">응답 모델</typeparam>
        /// <param name="contentType">본문 형식</param>
        public T Request<T>(HContentTypeEnum contentType)
        {
            return JsonConvert.DeserializeObject<T>(Send("GET", contentType));
        }

        /// <summary>
        ///     Url 로 본문 없는 요청을 보내고 응답 본문을 UTF-8 문자열로 돌려준다.
        /// </summary>
        internal string Send(string method, HContentTypeEnum contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = method;
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            request.Accept = "application/json";

            if (method != "GET")
            {
                request.ContentType = "application/json; charset=utf-8";
                request.ContentLength = 0;
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
