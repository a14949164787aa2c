// Stand-in for the maker's Elmetro.Di.Api library (로컬 DB data/fhira.db 의 로그와 알림 조회).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     로컬 DB(data/fhira.db)의 Log 테이블 기록/조회와 TBIEF101(알림) 조회
    /// </summary>
    public class LogUtil : IDisposable
    {
        /// <summary>
        ///     Log.date 에 저장하는 일시 형식
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly string[] Levels = { "DEBUG", "INFO", "WARN", "ERROR" };

        /// <summary>
        ///     프로그램 옆 data 폴더
        /// </summary>
        internal static readonly string DataDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>
        ///     data/fhira.db 경로
        /// </summary>
        internal static readonly string DbPath = Path.Combine(DataDirectory, "fhira.db");

        private SQLiteConnection _conn;

        /// <summary>
        ///     data 폴더와 fhira.db 의 Log 테이블을 만든다.
        /// </summary>
        static LogUtil()
        {
            try
            {
                Directory.CreateDirectory(DataDirectory);

                using (SQLiteConnection conn = OpenDb())
                using (SQLiteCommand cmd = new SQLiteCommand(
                    "CREATE TABLE IF NOT EXISTS Log (id INTEGER PRIMARY KEY AUTOINCREMENT, date DATETIME NOT NULL, level TEXT, logger TEXT, kind INTEGER DEFAULT 0, message TEXT)", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("LogUtil: " + e.Message);
            }
        }

        /// <summary>
        ///     조회/삭제용으로 DB 를 연다.
        /// </summary>
        /// <param name="connectionString">예: "Data Source=C:\\Agent\\data\\fhira.db; Version = 3;"</param>
        public LogUtil(string connectionString)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder(connectionString);
            builder.DataSource = builder.DataSource.Replace('\\', Path.DirectorySeparatorChar);

            _conn = new SQLiteConnection(builder.ToString());
            _conn.Open();
        }

        /// <summary>
        ///     data/fhira.db 를 연다.
        /// </summary>
        internal static SQLiteConnection OpenDb()
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = DbPath;

            SQLiteConnection conn = new SQLiteConnection(builder.ToString());
            conn.Open();
            return conn;
        }

        /// <summary>
        ///     로그를 기록한다. 설정 WriteLogLevel(없으면 INFO) 이상인 수준만 기록한다.
        ///     생성자 없이 만든 인스턴스에서도 쓸 수 있다.
        /// </summary>
        /// <param name="message">내용</param>
        /// <param name="logger">기록한 곳</param>
        /// <param name="level">DEBUG, INFO, WARN, ERROR</param>
        public void SaveErrorLog(string message, string logger, string level)
        {
            try
            {
                level = (level ?? "INFO").ToUpperInvariant();

                int minLevel = Array.IndexOf(Levels, (ConfigurationManager.AppSettings["WriteLogLevel"] ?? "").ToUpperInvariant());
                if (minLevel < 0)
                {
                    minLevel = Array.IndexOf(Levels, "INFO");
                }

                int curLevel = Array.IndexOf(Levels, level);
                if (curLevel < 0)
                {
                    curLevel = Levels.Length;
                }

                if (curLevel < minLevel)
                {
                    return;
                }

                using (SQLiteConnection conn = OpenDb())
                using (SQLiteCommand cmd = new SQLiteCommand(
                    "INSERT INTO Log (date, level, logger, message) VALUES (@date, @level, @logger, @message)", conn))
                {
                    cmd.Parameters.AddWithValue("@date", DateTime.Now.ToString(DateFormat));
                    cmd.Parameters.AddWithValue("@level", level);
                    cmd.Parameters.AddWithValue("@logger", logger ?? string.Empty);
                    cmd.Parameters.AddWithValue("@message", message ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("LogUtil.SaveErrorLog: " + e.Message);
            }
        }

        /// <summary>
        ///     기준일시 이전의 로그를 지운다.
        /// </summary>
        /// <param name="date">이 일시보다 오래된 로그 삭제</param>
        public void DeleteLogByDate(DateTime date)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM Log WHERE date < @date", _conn))
            {
                cmd.Parameters.AddWithValue("@date", date.ToString(DateFormat));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        ///     기간과 내용으로 로그를 최신순으로 한 페이지 조회한다.
        /// </summary>
        /// <param name="frDate">시작일</param>
        /// <param name="toDate">종료일 (그날 전체 포함)</param>
        /// <param name="page">페이지 번호 (1부터)</param>
        /// <param name="pageSize">페이지당 건수</param>
        /// <param name="kind">로그 구분 (0 이면 전체)</param>
        /// <param name="message">내용에 포함된 문자열 (빈 값이면 전체)</param>
        /// <returns>id, date, level, logger, kind, message, totCnt(전체 건수)</returns>
        public DataTable SelectLogsUseDataTableOrderBYDate(DateTime frDate, DateTime toDate, int page, int pageSize, int kind, string message)
        {
            string where = " WHERE date >= @frDate AND date < @toDate AND instr(message, @message) > 0";
            if (kind != 0)
            {
                where += " AND kind = @kind";
            }

            string sql = "SELECT id, date, level, logger, kind, message"
                       + ", (SELECT COUNT(*) FROM Log" + where + ") AS totCnt"
                       + " FROM Log" + where
                       + " ORDER BY date DESC, id DESC LIMIT @pageSize OFFSET @offset";

            using (SQLiteCommand cmd = new SQLiteCommand(sql, _conn))
            {
                cmd.Parameters.AddWithValue("@frDate", frDate.Date.ToString(DateFormat));
                cmd.Parameters.AddWithValue("@toDate", toDate.Date.AddDays(1).ToString(DateFormat));
                cmd.Parameters.AddWithValue("@message", message ?? string.Empty);
                cmd.Parameters.AddWithValue("@kind", kind);
                AddPaging(cmd, page, pageSize);
                return Fill(cmd);
            }
        }

        /// <summary>
        ///     maxId 이후에 since 부터 쌓인 ERROR 로그의 건수와 마지막 id 를 조회한다.
        /// </summary>
        /// <param name="since">이 일시 이후의 로그만</param>
        /// <param name="maxId">이미 알린 마지막 로그 id</param>
        /// <returns>cnt, maxid 한 행. 해당 로그가 없으면 null</returns>
        public DataTable SelectDocLogUseDataTableOrderBYDateTime(DateTime since, string maxId)
        {
            long lastId;
            long.TryParse(maxId, out lastId);

            using (SQLiteCommand cmd = new SQLiteCommand(
                "SELECT COUNT(*) AS cnt, MAX(id) AS maxid FROM Log WHERE level = 'ERROR' AND id > @maxId AND date >= @since", _conn))
            {
                cmd.Parameters.AddWithValue("@maxId", lastId);
                cmd.Parameters.AddWithValue("@since", since.ToString(DateFormat));

                DataTable dt = Fill(cmd);
                if (dt.Rows.Count == 0 || Convert.ToInt64(dt.Rows[0]["cnt"]) == 0)
                {
                    return null;
                }
                return dt;
            }
        }

        /// <summary>
        ///     공지사항(TBIEF101)을 최신순으로 한 페이지 조회한다.
        /// </summary>
        /// <param name="frDate">시작일</param>
        /// <param name="toDate">종료일</param>
        /// <param name="page">페이지 번호 (1부터)</param>
        /// <param name="pageSize">페이지당 건수</param>
        /// <param name="ntfcTySym">알림 구분코드 목록. 예: "03', '04" 또는 "04"</param>
        /// <param name="serverType">서버 유형 (Ope, Dev ...)</param>
        /// <param name="ykiho">요양기관기호</param>
        /// <returns>READ_CHECK, CRD_DT, GUBUN, ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT, totCnt(전체 건수)</returns>
        public DataTable SelectNotice(DateTime frDate, DateTime toDate, int page, int pageSize, string ntfcTySym, string serverType, string ykiho)
        {
            List<string> kinds = new List<string>();
            foreach (string kind in (ntfcTySym ?? string.Empty).Split('\'', ','))
            {
                if (kind.Trim().Length > 0)
                {
                    kinds.Add(kind.Trim());
                }
            }

            List<string> names = new List<string>();
            for (int i = 0; i < kinds.Count; i++)
            {
                names.Add("@kind" + i);
            }
            if (names.Count == 0)
            {
                names.Add("NULL");
            }

            string where = " WHERE NTFC_TY_SYM IN (" + string.Join(", ", names) + ")"
                         + " AND CRD_DT >= @frDate AND CRD_DT <= @toDate"
                         + " AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho";

            string sql = "SELECT IFNULL(READ_CHECK, 'N') AS READ_CHECK, CRD_DT"
                       + ", CASE NTFC_TY_SYM WHEN '03' THEN '개발자 공지사항' WHEN '04' THEN '사용자 공지사항' ELSE NTFC_TY_SYM END AS GUBUN"
                       + ", ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT"
                       + ", (SELECT COUNT(*) FROM TBIEF101" + where + ") AS totCnt"
                       + " FROM TBIEF101" + where
                       + " ORDER BY CRD_DT DESC, REQ_DATA_NO DESC LIMIT @pageSize OFFSET @offset";

            using (SQLiteCommand cmd = new SQLiteCommand(sql, _conn))
            {
                for (int i = 0; i < kinds.Count; i++)
                {
                    cmd.Parameters.AddWithValue("@kind" + i, kinds[i]);
                }
                AddNoticeParameters(cmd, frDate, toDate, serverType, ykiho);
                AddPaging(cmd, page, pageSize);
                return Fill(cmd);
            }
        }

        /// <summary>
        ///     자료요청 알림(TBIEF101 의 구분코드 01, 02)을 최신순으로 한 페이지 조회한다.
        /// </summary>
        /// <param name="frDate">시작일</param>
        /// <param name="toDate">종료일</param>
        /// <param name="page">페이지 번호 (1부터)</param>
        /// <param name="pageSize">페이지당 건수</param>
        /// <param name="fomRefBizTpCd">자료요청 업무구분코드 (빈 값이면 전체)</param>
        /// <param name="insupTpCd">보험자구분코드: "8" 은 8(자보)만, "4" 는 8 미만, 빈 값이면 전체</param>
        /// <param name="serverType">서버 유형 (Ope, Dev ...)</param>
        /// <param name="ykiho">요양기관기호</param>
        /// <returns>READ_CHECK, CRD_DT, FOM_REF_BIZ_TP_CD, INSUP_TP_CD, ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT, totCnt(전체 건수)</returns>
        public DataTable SelectBizNotice(DateTime frDate, DateTime toDate, int page, int pageSize, string fomRefBizTpCd, string insupTpCd, string serverType, string ykiho)
        {
            string where = " WHERE NTFC_TY_SYM IN ('01', '02')"
                         + " AND CRD_DT >= @frDate AND CRD_DT <= @toDate"
                         + " AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho";

            if (!string.IsNullOrEmpty(fomRefBizTpCd))
            {
                where += " AND FOM_REF_BIZ_TP_CD = @fomRefBizTpCd";
            }

            if (insupTpCd == "8")
            {
                where += " AND CAST(INSUP_TP_CD AS INTEGER) = 8";
            }
            else if (!string.IsNullOrEmpty(insupTpCd))
            {
                where += " AND CAST(INSUP_TP_CD AS INTEGER) < 8";
            }

            string sql = "SELECT IFNULL(READ_CHECK, 'N') AS READ_CHECK, CRD_DT, FOM_REF_BIZ_TP_CD, INSUP_TP_CD"
                       + ", ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT"
                       + ", (SELECT COUNT(*) FROM TBIEF101" + where + ") AS totCnt"
                       + " FROM TBIEF101" + where
                       + " ORDER BY CRD_DT DESC, REQ_DATA_NO DESC LIMIT @pageSize OFFSET @offset";

            using (SQLiteCommand cmd = new SQLiteCommand(sql, _conn))
            {
                cmd.Parameters.AddWithValue("@fomRefBizTpCd", fomRefBizTpCd ?? string.Empty);
                AddNoticeParameters(cmd, frDate, toDate, serverType, ykiho);
                AddPaging(cmd, page, pageSize);
                return Fill(cmd);
            }
        }

        /// <summary>
        ///     DB 연결을 닫는다.
        /// </summary>
        public void Dispose()
        {
            if (_conn != null)
            {
                _conn.Dispose();
                _conn = null;
            }
        }

        private static void AddNoticeParameters(SQLiteCommand cmd, DateTime frDate, DateTime toDate, string serverType, string ykiho)
        {
            cmd.Parameters.AddWithValue("@frDate", frDate.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@toDate", toDate.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@serverType", serverType ?? string.Empty);
            cmd.Parameters.AddWithValue("@ykiho", ykiho ?? string.Empty);
        }

        /// <summary>
        ///     LIMIT @pageSize OFFSET @offset 값을 넣는다.
        /// </summary>
        internal static void AddPaging(SQLiteCommand cmd, int page, int pageSize)
        {
            if (pageSize < 1)
            {
                pageSize = 1;
            }
            if (page < 1)
            {
                page = 1;
            }
            cmd.Parameters.AddWithValue("@pageSize", pageSize);
            cmd.Parameters.AddWithValue("@offset", (long)(page - 1) * pageSize);
        }

        internal static DataTable Fill(SQLiteCommand cmd)
        {
            DataTable dt = new DataTable();
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                adapter.Fill(dt);
            }
            return dt;
        }
    }
}
