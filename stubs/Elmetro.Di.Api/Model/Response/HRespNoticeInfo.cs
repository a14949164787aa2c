// Stand-in for the maker's Elmetro.Di.Api library (알림 조회 응답 모델).
using Newtonsoft.Json;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    ///     알림(공지사항, 자료요청) 조회 응답: {"NoticeInfos":[...]}
    /// </summary>
    public class HRespNoticeInfo
    {
        private NoticeInfo[] _noticeInfos = new NoticeInfo[0];

        /// <summary>
        ///     알림 목록 (없으면 빈 배열)
        /// </summary>
        [JsonProperty("NoticeInfos")]
        public NoticeInfo[] NoticeInfos
        {
            get { return _noticeInfos; }
            set { _noticeInfos = value ?? new NoticeInfo[0]; }
        }

        /// <summary>
        ///     알림 한 건
        /// </summary>
        public class NoticeInfo
        {
            /// <summary>요청자료 번호</summary>
            [JsonProperty("REQ_DATA_NO")]
            public string req_data_no { get; set; } = "";

            /// <summary>자료요청 업무구분코드</summary>
            [JsonProperty("FOM_REF_BIZ_TP_CD")]
            public string fom_ref_biz_tp_cd { get; set; } = "";

            /// <summary>세부업무코드</summary>
            [JsonProperty("DTL_BIZ_CD")]
            public string dtl_biz_cd { get; set; } = "";

            /// <summary>보험자구분코드</summary>
            [JsonProperty("INSUP_TP_CD")]
            public string insup_tp_cd { get; set; } = "";

            /// <summary>건수</summary>
            [JsonProperty("COUNT")]
            public string count { get; set; } = "";

            /// <summary>알림 구분코드 (01, 02 자료요청 / 03, 04 공지)</summary>
            [JsonProperty("NTFC_TY_SYM")]
            public string ntfc_ty_sym { get; set; } = "";

            /// <summary>제목</summary>
            [JsonProperty("ESS_PARA_DTL_TXT")]
            public string ess_para_dtl_txt { get; set; } = "";

            /// <summary>내용</summary>
            [JsonProperty("SHW_PARA_DTL_TXT")]
            public string shw_para_dtl_txt { get; set; } = "";

            /// <summary>등록일시</summary>
            [JsonProperty("CRD_DT")]
            public string crd_dt { get; set; } = "";

            /// <summary>요양기관기호 (기관 구분 없는 알림은 null)</summary>
            [JsonProperty("YKIHO")]
            public string ykiho { get; set; }
        }
    }
}
