// Stand-in for the maker's Elmetro.Di.Api library (인증서 로그인 상태 공유).
using System;

namespace Elmetro.Di.Api.Contract
{
    /// <summary>
    ///     인증서(토큰) 로그인 상태와 상태 변경 이벤트
    /// </summary>
    public static class PublicTokenService
    {
        /// <summary>
        ///     로그인 되었을 때 발생
        /// </summary>
        public static event EventHandler TokenLoginSuccess;

        /// <summary>
        ///     로그아웃 되었을 때 발생
        /// </summary>
        public static event EventHandler TokenLogoutSuccess;

        /// <summary>
        ///     로그인 상태 (이벤트 없이 읽기/쓰기)
        /// </summary>
        public static bool _tokenLoginStatus;

        /// <summary>
        ///     로그인 상태. 설정하면 true 는 TokenLoginSuccess, false 는 TokenLogoutSuccess 를 발생시킨다.
        /// </summary>
        public static bool _TokenLoginStatus
        {
            get
            {
                return _tokenLoginStatus;
            }
            set
            {
                _tokenLoginStatus = value;

                EventHandler handler = value ? TokenLoginSuccess : TokenLogoutSuccess;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }
    }
}
