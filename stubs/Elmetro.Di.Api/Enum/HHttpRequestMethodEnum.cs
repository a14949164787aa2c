// Stand-in for the maker's Elmetro.Di.Api library (HTTP 요청 방식 열거형).
namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    ///     HttpUtil 요청 방식
    /// </summary>
    public enum HHttpRequestMethodEnum
    {
        /// <summary>
        ///     HTTP POST
        /// </summary>
        POST
    }
}
