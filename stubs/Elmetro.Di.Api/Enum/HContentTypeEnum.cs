// Stand-in for the maker's Elmetro.Di.Api library (HTTP 본문 형식 열거형).
namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    ///     HttpUtil 요청/응답 본문 형식
    /// </summary>
    public enum HContentTypeEnum
    {
        /// <summary>
        ///     application/json
        /// </summary>
        JSON
    }
}
