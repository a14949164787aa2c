/*
 * Builds a table of receiving-work settings. There is one row per bizTypes entry, in array order,
 * holding its name, appSettings key, request work code and insurer code. The on or off value of
 * each row is read from the application configuration at call time. The name column is the primary
 * key.
 */
using System.Configuration;
using System.Data;

namespace Elmetro.Di.Agent.Util
{
    /// <summary>
    ///     수신업무 설정(appSettings 의 Doc.Type* 키) 조회
    /// </summary>
    public class ConfigurationMethod
    {
        /// <summary>
        ///     수신업무 명, 설정 키, 자료요청 업무구분코드, 보험자구분코드
        /// </summary>
        private static readonly string[,] bizTypes =
        {
            { "1차심사", "Doc.TypeSq1Rvd", "01", "4" },
            { "1차심사(자보)", "Doc.TypeSq1RvdTA", "01", "8" },
            { "심사보완", "Doc.TypeSupplement", "02", "4" },
            { "심사보완(자보)", "Doc.TypeSupplementTA", "02", "8" },
            { "이의신청 보완", "Doc.TypeDissent", "03", "4" },
            { "이의신청 보완(자보)", "Doc.TypeDissentTA", "03", "8" },
            { "평가", "Doc.TypeAssessment", "04", "" },
            { "진료비확인", "Doc.TypeMedicalfee", "05", "" },
            { "신포괄모니터링", "Doc.TypeNdrgKnd3", "06", "" },
            { "신포괄정보관리평가", "Doc.TypeNdrgAsm", "06", "" },
            { "자료요청 회신", "Doc.TypeDiReqSdbk", "09", "" }
        };

        /// <summary>
        ///     수신업무 설정 목록
        /// </summary>
        /// <returns>ConfigurationName(PK), ConfigurationKey, ConfigurationValue, FOM_REF_BIZ_TP_CD, INSUP_TP_CD</returns>
        public DataTable ConfigurationDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ConfigurationName");
            dt.Columns.Add("ConfigurationKey");
            dt.Columns.Add("ConfigurationValue");
            dt.Columns.Add("FOM_REF_BIZ_TP_CD");
            dt.Columns.Add("INSUP_TP_CD");
            // Names in bizTypes are all distinct, so Rows.Add succeeds; an entry with a repeated
            // name would throw a constraint error.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ConfigurationName"] };

            for (int i = 0; i < bizTypes.GetLength(0); i++)
            {
                // Only the exact, case-sensitive string "Y" turns a setting on; a missing key, "y"
                // or any other value gives "N".
                string value = ConfigurationManager.AppSettings[bizTypes[i, 1]] == "Y" ? "Y" : "N";
                // Entries without an insurer code store an empty string in INSUP_TP_CD, not null.
                dt.Rows.Add(bizTypes[i, 0], bizTypes[i, 1], value, bizTypes[i, 2], bizTypes[i, 3]);
            }

            return dt;
        }
    }
}
