/*
 * Builds SQL text for library lookups: a user with loan and reservation counts, a single book or
 * barcode substring, a user's current loans or holding history, and keyword searches over books
 * joined to their lending rows. Every method is static and only returns a string, so running it is
 * up to the caller. Values are pasted into quoted literals after EscapeQuote doubles their single
 * quotes. The keyword searches share one shape: a ROW_NUMBER-numbered inner select wrapped as
 * derived table C. They pick literal and concatenation syntax from SQLDB.mode. Status and location
 * names come from CODE_SUB rows selected by a code number.
 */
using System;

namespace BraviTec {
    /// <summary>
    /// Every member is static and the class holds no fields, so no instance is needed to use it.
    /// </summary>
    public sealed class DBQuery { 
        public DBQuery() {
        }

        /// <summary>
        /// 문자열 리터럴에 넣을 값의 작은따옴표 처리
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeQuote(string value) {
            // Doubling quotes keeps a value such as it's inside its literal as 'it''s'. A null
            // value is returned as null and then concatenates as an empty string. % and _ are left
            // untouched, so in the LIKE searches they act as wildcards.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 유저 정보를 검색하는 쿼리문
        /// </summary>
        /// <param name="USERCODE"></param>
        /// <returns></returns>
        public static string SelectUserQuery(string USERCODE) {
            // USERCODE is trimmed before escaping, so a null code throws here instead of producing
            // SQL, and leading or trailing spaces never reach the literal.
            string strSql = string.Empty;
            // Each parenthesised subquery is scalar, so CODE_SUB may hold at most one row per
            // CODE_NUMBER and SUB_CODE pair, and USER_LEVEL one row per CODE_NUMBER; otherwise the
            // database raises an error when the query runs. RENTAL_COUNT counts lending rows with
            // STATS 1 or 3, the same set SearchLentUser_BookQuery lists, so both conditions must
            // change together to stay in step. RESERVE_COUNT counts undeleted RESERVATION rows for
            // the user.
            strSql = "select USER_CODE, USER_NAME, " +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE," +
                     "USER_LEVEL, USER_STATE, PHONE_NUMBER, ADDRESS, EMAIL," +
                     "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE," +
                     "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE AND (STATS=1 OR STATS=3)) AS RENTAL_COUNT," +
                     "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX," +
                     "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT," +
                     "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX," +
                     "NOTICE, USER_IMAGE, REG_DATE, DISABLE_DATE from users AS A where A.DELETE_YN='N' AND A.USER_CODE='" + EscapeQuote(USERCODE.Trim()) + "'";

            return strSql;
        }

        /// <summary>
        /// 도서 상세 쿼리문
        /// </summary>
        /// <param name="BOOKCODE"></param>
        /// <returns></returns>
        public static string SelectBookQuery(string BOOKCODE) {//BARCODE 로 조회

            string strSql = string.Empty;
            // BOOK and BOOK_LENT are inner-joined on BARCODE. A book with no undeleted lending row
            // returns nothing, and several undeleted lending rows for one barcode return several
            // rows. RESERVE_NAME is NULL when RESERVE_USER matches no undeleted user.
            strSql = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION," +
                     "A.CLAIM," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS, B.USERS, B.RESERVE_USER," +
                     "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.RESERVE_USER AND DELETE_YN='N') AS RESERVE_NAME " +
                     "FROM BOOK AS A, BOOK_LENT AS B " +
                     "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE " +
                     "AND A.BARCODE = '" + EscapeQuote(BOOKCODE.Trim()) + "' " +
                     "ORDER BY A.BARCODE";
            return strSql;
        }

        /// <summary>
        /// 도서 상세 쿼리문
        /// </summary>
        /// <param name="BOOKCODE"></param>
        /// <returns></returns>
        public static string SelectLikeBookQuery(string BOOKCODE) {

            string strSql = string.Empty;
            // Same join and columns as SelectBookQuery except BOOKNUM is left out, so column
            // positions from the third onward differ between the two. The barcode matches anywhere
            // inside A.BARCODE; for example, 123 matches A0012345.
            strSql = "SELECT A.BARCODE, A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION," +
                     "A.CLAIM," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS, B.USERS, B.RESERVE_USER," +
                     "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.RESERVE_USER AND DELETE_YN='N') AS RESERVE_NAME " +
                     "FROM BOOK AS A, BOOK_LENT AS B " +
                     "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE " +
                     "AND A.BARCODE LIKE '%" + EscapeQuote(BOOKCODE.Trim()) + "%' " +
                     "ORDER BY A.BARCODE";
            return strSql;
        }

        /// <summary>
        /// 대출자 관련 도서 쿼리문
        /// </summary>
        /// <param name="USERCODE"></param>
        /// <returns></returns>
        public static string SearchLentUser_BookQuery(string USERCODE) {
            string strSql = string.Empty;
            // Returns the user's lending rows with STATS 1 or 3, in ascending LENT_DATE order,
            // with the status name resolved from CODE_SUB code number '001'.
            strSql = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY," +
                     "A.CLAIM," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS " +
                     "FROM BOOK AS A, BOOK_LENT AS B " +
                     "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND (STATS=1 OR STATS=3)" +
                     "AND B.USERS = '" + EscapeQuote(USERCODE.Trim()) + "'" +
                     "ORDER BY B.LENT_DATE";
            return strSql;
        }

        /// <summary>
        /// 보유이력 관련 쿼리문
        /// </summary>
        /// <param name="USERCODE"></param>
        /// <returns></returns>
        public static string SearchHaveUser_BookQuery(string USERCODE) {
            string strSql = string.Empty;
            // Same columns as SearchLentUser_BookQuery but limited to STATS 9, ordered by
            // LENT_DATE and then STATS for rows sharing a date.
            strSql = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY," +
                     "A.CLAIM," +
                     "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS " +
                     "FROM BOOK AS A, BOOK_LENT AS B " +
                     "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND B.STATS=9 " +
                     "AND B.USERS = '" + EscapeQuote(USERCODE.Trim()) + "'" +
                     "ORDER BY B.LENT_DATE, B.STATS";
            return strSql;
        }

        #region 4개 통합검색
        /// <summary>
        /// 도서명에 해당되는 목록 출력 쿼리
        /// </summary>
        /// <param name="BOOKNAME"></param>
        /// <returns></returns>
        public static string SearchBookName(string BOOKNAME) {
            string strSql = string.Empty;
            // ROW_NUMBER numbers the rows that pass the inner WHERE in barcode order. Because the
            // keyword filter sits inside, the ROW_NUM values run 1, 2, 3 and so on with no gaps.
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            // MARC_DATA comes from a scalar subquery on MARC by SEQ, so it is NULL for a book with
            // no MARC row.
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";

            // Mode 0 puts N before the pattern, marking a national (Unicode) character literal;
            // other modes use a plain literal. The column is uppercased and stripped of spaces,
            // but the keyword goes in untrimmed and as given. A title Data Book is compared as
            // DATABOOK, so the keyword DATAB can match, while Data B never can because of its
            // space. Only lending rows with STATS 0, 1, 2, 3 or 7 are kept.
            if(SQLDB.mode == 0)
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.BOOKNAME,' ','')) LIKE N'%" + EscapeQuote(BOOKNAME) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            else
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.BOOKNAME,' ','')) LIKE '%" + EscapeQuote(BOOKNAME) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }

        /// <summary>
        /// 저자명에 해당되는 목록 출력 쿼리
        /// </summary>
        /// <param name="Author"></param>
        /// <returns></returns>
        public static string SearchAuthor(string Author) {
            string strSql = string.Empty;
            // Same select list as SearchBookName; a change to that shared list has to be repeated
            // in every method of this region.
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";

            // Only the compared column differs from SearchBookName: here it is AUTHOR.
            if(SQLDB.mode == 0)
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.AUTHOR,' ','')) LIKE N'%" + EscapeQuote(Author) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            else
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.AUTHOR,' ','')) LIKE '%" + EscapeQuote(Author) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }

        /// <summary>
        /// 발행사에 해당되는 목록 출력 쿼리
        /// </summary>
        /// <param name="Publish"></param>
        /// <returns></returns>
        public static string SearchPublish(string Publish) {
            string strSql = string.Empty;
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";

            // Compares against PUBLISH, with the same mode switch, space removal and status filter
            // as SearchBookName.
            if(SQLDB.mode == 0)
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.PUBLISH,' ','')) LIKE N'%" + EscapeQuote(Publish) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            else
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.PUBLISH,' ','')) LIKE '%" + EscapeQuote(Publish) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }

        /// <summary>
        /// 도서정보에 해당되는 목록 출력 쿼리
        /// </summary>
        /// <param name="BOOKCODE"></param>
        /// <returns></returns>
        public static string SearchBookCode(string BOOKCODE) {
            string strSql = string.Empty;
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";
            // Unlike SelectLikeBookQuery, the barcode is uppercased and stripped of spaces before
            // matching, and the keyword is not trimmed.
            if(SQLDB.mode == 0)
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.BARCODE,' ','')) LIKE N'%" + EscapeQuote(BOOKCODE) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            else
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.BARCODE,' ','')) LIKE '%" + EscapeQuote(BOOKCODE) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }

        /// <summary>
        /// 원표제에 해당되는 목록 출력 쿼리
        /// </summary>
        /// <param name="TOTALNAME"></param>
        /// <returns></returns>
        public static string SearchTotalName(string TOTALNAME) {
            string strSql = string.Empty;
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";

            // TOTAL_NAME is filtered on but not returned in the select list.
            if(SQLDB.mode == 0)
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.TOTAL_NAME,' ','')) LIKE N'%" + EscapeQuote(TOTALNAME) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            else
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND UPPER(REPLACE(A.TOTAL_NAME,' ','')) LIKE '%" + EscapeQuote(TOTALNAME) + "%' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }

        /// <summary>
        /// 전체 통합 쿼리
        /// </summary>
        /// <param name="Keyword"></param>
        /// <returns></returns>
        public static string SearchTotal(string Keyword) {
            string strSql = string.Empty;
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            // + joins strings in T-SQL and || does so in standard SQL, so TOTAL follows the same
            // mode switch as the literal prefix. A row with BARCODE B1, BOOKNAME Data Book and
            // empty remaining columns gets TOTAL B1Data Book. That is compared as B1DATABOOK, so
            // the keyword 1DATA matches across the field boundary.
            if (SQLDB.mode == 0)
                strSql += "(A.BARCODE + A.BOOKNAME + A.AUTHOR + A.PUBLISH + A.CLAIM + A.TOTAL_NAME) AS TOTAL, ";
            else
                strSql += "(A.BARCODE || A.BOOKNAME || A.AUTHOR || A.PUBLISH || A.CLAIM || A.TOTAL_NAME) AS TOTAL, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";

            // TOTAL is an alias of the inner select, so it cannot appear in that select's own
            // WHERE; the keyword filter runs in the outer WHERE over C. Because of this, ROW_NUM
            // is assigned before the keyword is applied and the returned values can have gaps: if
            // rows 1 to 5 qualify by status and only 2 and 4 match, ROW_NUM is 2 and 4.
            if(SQLDB.mode == 0)
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND B.STATS IN ('0','1','2','3','7')) AS C WHERE UPPER(REPLACE(TOTAL,' ','')) LIKE N'%" + EscapeQuote(Keyword) + "%'";
            else
                strSql = strSql + "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND B.STATS IN ('0','1','2','3','7')) AS C WHERE UPPER(REPLACE(TOTAL,' ','')) LIKE '%" + EscapeQuote(Keyword) + "%'";
            return strSql;
        }

        /// <summary>
        /// 전체 통합 쿼리
        /// </summary>
        /// <returns></returns>
        public static string SearchTotal() {
            string strSql = string.Empty;
            // No keyword and no mode switch: TOTAL always uses + and leaves out TOTAL_NAME. Every
            // undeleted book whose lending row has STATS 0, 1, 2, 3 or 7 is returned.
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(A.BARCODE + A.BOOKNAME + A.AUTHOR + A.PUBLISH + A.CLAIM) AS TOTAL, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC ,";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";
            strSql += "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }

        /// <summary>
        /// 출판년에 해당되는 목록 출력 쿼리
        /// </summary>
        /// <returns></returns>
        public static string SearchYear() {
            string strSql = string.Empty;
            // Produces the same columns and conditions as the parameterless SearchTotal, including
            // the + concatenation regardless of SQLDB.mode.
            strSql = "SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY A.BARCODE) AS ROW_NUM, A.BARCODE, A.BOOKNAME, ";
            strSql += "A.AUTHOR, A.PUBLISH, A.CLAIM, A.BOOKNUM, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, ";
            strSql += "(A.BARCODE + A.BOOKNAME + A.AUTHOR + A.PUBLISH + A.CLAIM) AS TOTAL, ";
            strSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS LOC, ";
            strSql += "(SELECT MARC_DATA FROM MARC WHERE SEQ=A.SEQ) AS MARC_DATA, B.RETURN_DATE  ";
            strSql += "FROM BOOK AS A, BOOK_LENT AS B ";
            strSql += "WHERE A.BARCODE=B.BARCODE AND A.DELETE_YN='N' AND B.STATS IN ('0','1','2','3','7')) AS C";
            return strSql;
        }
        #endregion
    }
}
