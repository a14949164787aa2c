// Stand-in for the maker's Elmetro.Di.Api library (HTTP 보안 유형 열거형).
namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    ///     HttpUtil 요청의 보안 유형
    /// </summary>
    public enum HSecurityTypeEnum
    {
        /// <summary>
        ///     일반 HTTP/HTTPS (기본 인증서 검증)
        /// </summary>
        STANDARD
    }
}
