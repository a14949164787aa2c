// Stand-in for the maker's Elmetro.Di.Api library (문서 서버 REST 호출과 인증서 로그인).
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;

namespace Elmetro.Di.Api.Contract.Impl
{
    /// <summary>
    ///     문서 서버(appSettings 의 DocServer.*) REST 호출과 인증서 로그인
    /// </summary>
    public class DocService
    {
        [DllImport("KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int fnLogin(string ykiho);

        private HRespTokenError _tokenErrorResponse = new HRespTokenError();

        /// <summary>
        ///     마지막 userToken 실패 정보 (null 이 아님)
        /// </summary>
        public HRespTokenError TokenErrorResponse
        {
            get { return _tokenErrorResponse; }
        }

        /// <summary>
        ///     미연계건을 조회한다: GET {rest}/selectConnNtfc?query
        /// </summary>
        /// <param name="ykiho">요양기관기호 (조회 조건은 query 에 포함)</param>
        /// <param name="query">쿼리 문자열 (예: ykiho=...&amp;fomRefBizTpCd=01,02&amp;insupTpCd=4,5)</param>
        /// <returns>응답 본문(JSON)</returns>
        public string selectConnNtfc(string ykiho, string query)
        {
            return NewHttpUtil("selectConnNtfc", query).Send("GET", HContentTypeEnum.JSON);
        }

        /// <summary>
        ///     자료요청 알림을 조회한다: GET {rest}/efomNtfcReqList?query
        /// </summary>
        /// <param name="ykiho">요양기관기호 (조회 조건은 query 에 포함)</param>
        /// <param name="query">쿼리 문자열 (예: reqDataNo=0&amp;ykiho=...&amp;ntfcTySym=01)</param>
        /// <returns>알림 목록. 실패하면 null</returns>
        public HRespNoticeInfo efomNtfcReqList(string ykiho, string query)
        {
            try
            {
                return NewHttpUtil("efomNtfcReqList", query).Request<HRespNoticeInfo>(HContentTypeEnum.JSON);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///     인증서 로그인: 요양기관기호로 KAccessCSAPI.dll 의 fnLogin 을 부르고 로그인 상태로 바꾼다.
        /// </summary>
        /// <param name="ykiho">요양기관기호</param>
        /// <returns>로그인 했으면 true. 실패하면 false 이고 TokenErrorResponse 에 사유</returns>
        public bool userToken(string ykiho)
        {
            _tokenErrorResponse = new HRespTokenError();
            try
            {
                fnLogin(ykiho);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                _tokenErrorResponse.ErrorCode = "Login_Error";
                _tokenErrorResponse.ErrorMessage = "인증서 로그인 모듈(KAccessCSAPI.dll)을 불러올 수 없습니다.\r\n자세한 내용: " + e.Message;
                return false;
            }

            PublicTokenService._TokenLoginStatus = true;
            return true;
        }

        /// <summary>
        ///     {http|https}://{DocServer.{Server.Type}.IPAddress}:{Port}/{DocServer.Rest 또는 DocServer.Brk.Rest}/{addUrl}?{query}
        /// </summary>
        private static HttpUtil NewHttpUtil(string addUrl, string query)
        {
            string serverType = ConfigurationManager.AppSettings["Server.Type"] ?? string.Empty;
            string ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", serverType)];
            string port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", serverType)];
            string rest = ConfigurationManager.AppSettings[serverType == "Brk" ? "DocServer.Brk.Rest" : "DocServer.Rest"];
            string protocol = "Y".Equals(ConfigurationManager.AppSettings["Server.Secure"], StringComparison.OrdinalIgnoreCase) ? "https" : "http";

            int timeout;
            if (!int.TryParse(ConfigurationManager.AppSettings["DocService.Timeout"], out timeout) || timeout <= 0)
            {
                timeout = 120000;
            }

            HttpUtil http = new HttpUtil();
            http.Url = string.Format("{0}://{1}:{2}/{3}/{4}?{5}", protocol, ipAddress, port, rest, addUrl, query);
            http.Timeout = timeout;
            http.SecurityType = HSecurityTypeEnum.STANDARD;
            return http;
        }
    }
}
