// Stand-in for the maker's Elmetro.Di.Api library (인증서 로그인 오류 정보).
namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    ///     인증서 로그인(DocService.userToken) 실패 정보
    /// </summary>
    public class HRespTokenError
    {
        /// <summary>
        ///     오류 코드 ("Cancel_Error" 는 사용자가 취소한 경우)
        /// </summary>
        public string ErrorCode { get; set; } = "";

        /// <summary>
        ///     사용자에게 보일 오류 문구
        /// </summary>
        public string ErrorMessage { get; set; } = "";
    }
}
