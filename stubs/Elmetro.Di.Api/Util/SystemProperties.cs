// Stand-in for the maker's Elmetro.Di.Api library (시스템 설정 정보 형식).
namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     시스템 설정 정보 (에이전트는 형식만 쓴다)
    /// </summary>
    public class SystemProperties
    {
    }
}
