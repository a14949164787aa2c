// Stand-in for the maker's Elmetro.Di.Api library (파일전송 업로더 대기열 TBFILEUP 조회/삭제).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     파일전송 업로더의 전송목록(data/fhira.db 의 TBFILEUP 테이블)
    /// </summary>
    public class FileUpListUtil
    {
        /// <summary>
        ///     전송 상태 (TBFILEUP.STAT_CD)
        /// </summary>
        public enum FileUpState
        {
            /// <summary>대기중</summary>
            WAIT,
            /// <summary>복사됨</summary>
            COPY,
            /// <summary>예약됨</summary>
            RESV,
            /// <summary>전송중</summary>
            TRAN,
            /// <summary>실패</summary>
            ERR,
            /// <summary>성공</summary>
            SUCCESS
        }

        /// <summary>
        ///     전송목록 테이블. CRD_DT 는 'yyyy-MM-dd HH:mm:ss' 문자열.
        /// </summary>
        private const string CreateSql = "CREATE TABLE IF NOT EXISTS TBFILEUP ("
            + "CRD_NO TEXT PRIMARY KEY, GRP_NO TEXT, STAT_CD TEXT DEFAULT 'WAIT', YKIHO TEXT"
            + ", BIZ_CD TEXT, BIZ_TY TEXT, REQ_CD TEXT, REQ_TY TEXT, REQ_NO TEXT, RLY_NO TEXT"
            + ", IMG_CD TEXT, IMG_TY TEXT, IMG_TXT TEXT"
            + ", FILE_CD TEXT, FILE_TY TEXT, FILE_NAME TEXT, FILE_SZ TEXT, FILE_PATH TEXT, FILE_CASH TEXT, FILE_SET_CNT TEXT, FILE_SVR TEXT"
            + ", TOKEN TEXT, DOC_CD TEXT, DOC_TY TEXT, TRY_CNT INTEGER DEFAULT 0, CRD_DT TEXT)";

        /// <summary>
        ///     기간과 상태로 전송목록을 최신순으로 한 페이지 조회한다.
        /// </summary>
        /// <param name="frDate">시작일</param>
        /// <param name="toDate">종료일 (그날 전체 포함)</param>
        /// <param name="page">페이지 번호 (1부터)</param>
        /// <param name="pageSize">페이지당 건수</param>
        /// <param name="state">FileUpState 이름 (빈 값이면 전체)</param>
        /// <returns>AgentFileUploadForm 그리드의 컬럼들과 totCnt(전체 건수)</returns>
        public DataTable SelectFileUploadList(DateTime frDate, DateTime toDate, int page, int pageSize, string state)
        {
            string where = " WHERE CRD_DT >= @frDate AND CRD_DT < @toDate";
            if (!string.IsNullOrEmpty(state))
            {
                where += " AND STAT_CD = @state";
            }

            string sql = "SELECT CRD_NO"
                       + ", CASE STAT_CD WHEN 'WAIT' THEN '대기중' WHEN 'COPY' THEN '복사됨' WHEN 'RESV' THEN '예약됨'"
                       + " WHEN 'TRAN' THEN '전송중' WHEN 'ERR' THEN '실패' WHEN 'SUCCESS' THEN '성공' ELSE STAT_CD END AS STAT_TY"
                       + ", BIZ_TY, REQ_TY, REQ_NO, RLY_NO, IMG_TY, FILE_NAME, TRY_CNT, CRD_DT, GRP_NO, STAT_CD, YKIHO"
                       + ", REQ_CD, FILE_CD, FILE_TY, FILE_SZ, FILE_PATH, FILE_CASH, FILE_SET_CNT, IMG_CD, BIZ_CD, FILE_SVR"
                       + ", TOKEN, DOC_CD, DOC_TY, IMG_TXT"
                       + ", (SELECT COUNT(*) FROM TBFILEUP" + where + ") AS totCnt"
                       + " FROM TBFILEUP" + where
                       + " ORDER BY CRD_DT DESC, CRD_NO DESC LIMIT @pageSize OFFSET @offset";

            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@frDate", frDate.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@toDate", toDate.Date.AddDays(1).ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@state", state ?? string.Empty);
                LogUtil.AddPaging(cmd, page, pageSize);
                return LogUtil.Fill(cmd);
            }
        }

        /// <summary>
        ///     전송목록에서 항목들을 지운다.
        /// </summary>
        /// <param name="crdNos">지울 CRD_NO 들. 예: "'k1','k2'" (작은따옴표는 '' 로 이스케이프)</param>
        /// <returns>한 건 이상 지웠으면 true</returns>
        public bool DeleteFileUploadList(string crdNos)
        {
            List<string> keys = new List<string>();
            foreach (Match m in Regex.Matches(crdNos ?? string.Empty, "'((?:[^']|'')*)'"))
            {
                keys.Add(m.Groups[1].Value.Replace("''", "'"));
            }

            if (keys.Count == 0)
            {
                return false;
            }

            List<string> names = new List<string>();
            for (int i = 0; i < keys.Count; i++)
            {
                names.Add("@crdNo" + i);
            }

            try
            {
                using (SQLiteConnection conn = Open())
                using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM TBFILEUP WHERE CRD_NO IN (" + string.Join(", ", names) + ")", conn))
                {
                    for (int i = 0; i < keys.Count; i++)
                    {
                        cmd.Parameters.AddWithValue(names[i], keys[i]);
                    }
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (SQLiteException)
            {
                return false;
            }
        }

        /// <summary>
        ///     data/fhira.db 를 열고 TBFILEUP 이 없으면 만든다.
        /// </summary>
        private static SQLiteConnection Open()
        {
            SQLiteConnection conn = LogUtil.OpenDb();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(CreateSql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                return conn;
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }
    }
}
