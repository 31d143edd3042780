/*
 * Lists every non-deleted book joined with its BOOK_LENT row, sorted into shelf order. The load
 * event and the refresh button fill the location and separate-mark combo boxes from the database.
 * The search button builds one query, narrowed by whichever combos are not on their first entry.
 * It reads the rows into ShelfBook objects, sorts them in memory with CompareShelf, and then fills
 * the grid and the total-count label.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 도서배가: BOOK 의 도서를 서가에 꽂는 순서(청구기호 순: 별치기호, 분류기호, 저자기호, 권차, 복본)로
    /// 보여준다. 소장위치와 별치기호로 좁혀 볼 수 있다. 메인 화면에 붙는 화면이다.
    /// </summary>
    public partial class OrderBook : Form
    {
        /// <summary>
        /// One result row. The claim-number parts are trimmed on read, so the empty-string tests in
        /// ClaimText and the ordinal comparisons in CompareShelf see no padding.
        /// </summary>
        private class ShelfBook
        {
            public string Barcode, ExCate, Category, AuthorCode, ClaimNum, CopyNum, BookName, Author, Location, State;
        }

        public OrderBook()
        {
            InitializeComponent();
        }

        private void OrderBook_Load(object sender, EventArgs e)
        {
            LoadCombo();
        }

        private void LoadCombo()
        {
            // Index 0 is always "전체", and btn_search_Click treats SelectedIndex 0 as no filter.
            // The real entries must therefore come after it.
            combo_location.Items.Clear();
            combo_location.Items.Add("전체");
            combo_excate.Items.Clear();
            combo_excate.Items.Add("전체");

            // If the database does not open, each combo still holds "전체", so setting SelectedIndex
            // to 0 below still succeeds.
            if (SQLDB.DBOpen())
            {
                DbCommand cmd = SQLDB.GetCmd();
                cmd.CommandText = "SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' ORDER BY SUB_CODE";
                DbDataReader rs = cmd.ExecuteReader();
                while (rs.Read())
                    combo_location.Items.Add(rs[0].ToString());
                rs.Close();

                // Empty EX_CATE values are left out, so books without a separate mark are only
                // listed when "전체" is chosen.
                cmd.CommandText = "SELECT DISTINCT EX_CATE FROM BOOK WHERE DELETE_YN='N' AND EX_CATE<>'' ORDER BY EX_CATE";
                rs = cmd.ExecuteReader();
                while (rs.Read())
                    combo_excate.Items.Add(rs[0].ToString());
                rs.Close();
            }

            combo_location.SelectedIndex = 0;
            combo_excate.SelectedIndex = 0;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            booklist.Rows.Clear();
            if (!SQLDB.DBOpen()) return;

            DbCommand cmd = SQLDB.GetCmd();
            string sql = "SELECT A.BARCODE, A.EX_CATE, A.CATEGORY, A.AUTHOR_CODE, A.CLAIMNUM, A.COPYNUM, A.BOOKNAME, A.AUTHOR, ";
            sql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION, ";
            sql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS BOOKSTATE ";
            sql += "FROM BOOK AS A, BOOK_LENT AS B WHERE A.SEQ=B.SEQ AND A.DELETE_YN='N'";
            if (combo_location.SelectedIndex > 0)
            {
                // The combo shows location names, so the subquery maps the selected name back to
                // its code in CODE_SUB group '002'.
                sql += " AND A.LOCATION=(SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_NAME=@LOCATION)";
                SQLDB.AddParameter("@LOCATION", 0);
                cmd.Parameters["@LOCATION"].Value = combo_location.Text;
            }
            if (combo_excate.SelectedIndex > 0)
            {
                sql += " AND A.EX_CATE=@EX_CATE";
                SQLDB.AddParameter("@EX_CATE", 0);
                cmd.Parameters["@EX_CATE"].Value = combo_excate.Text;
            }
            cmd.CommandText = sql;

            List<ShelfBook> books = new List<ShelfBook>();
            DbDataReader rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                ShelfBook b = new ShelfBook();
                b.Barcode = rs["BARCODE"].ToString().Trim();
                b.ExCate = rs["EX_CATE"].ToString().Trim();
                b.Category = rs["CATEGORY"].ToString().Trim();
                b.AuthorCode = rs["AUTHOR_CODE"].ToString().Trim();
                b.ClaimNum = rs["CLAIMNUM"].ToString().Trim();
                b.CopyNum = rs["COPYNUM"].ToString().Trim();
                b.BookName = rs["BOOKNAME"].ToString();
                b.Author = rs["AUTHOR"].ToString();
                b.Location = rs["BOOKLOCATION"].ToString();
                b.State = rs["BOOKSTATE"].ToString();
                books.Add(b);
            }
            rs.Close();

            // Sorting happens here rather than in SQL because the order mixes numeric and text
            // comparisons for different parts of the claim number.
            books.Sort(CompareShelf);

            for (int i = 0; i < books.Count; i++)
            {
                ShelfBook b = books[i];
                // The first column is the 1-based position in the sorted list, not a stored value.
                booklist.Rows.Add((i + 1).ToString(), b.Barcode, ClaimText(b), b.BookName, b.Author, b.Location, b.State);
            }
            label_count.Text = "총 " + books.Count.ToString() + "권";
        }

        /// <summary>청구기호를 한 줄로: "별치 분류 저자 v.권차 c.복본" (빈 부분은 빠진다).</summary>
        private static string ClaimText(ShelfBook b)
        {
            // Parts are joined in shelf-order sequence. For example, ExCate "R", Category "813.6",
            // AuthorCode "김12", ClaimNum "2" and an empty CopyNum give "R 813.6 김12 v.2".
            List<string> parts = new List<string>();
            if (b.ExCate != "") parts.Add(b.ExCate);
            if (b.Category != "") parts.Add(b.Category);
            if (b.AuthorCode != "") parts.Add(b.AuthorCode);
            if (b.ClaimNum != "") parts.Add("v." + b.ClaimNum);
            if (b.CopyNum != "") parts.Add("c." + b.CopyNum);
            return string.Join(" ", parts.ToArray());
        }

        /// <summary>
        /// 서가 순서: 별치기호, 분류기호 (정수부는 수의 크기, 소수부는 자리마다), 저자기호, 권차, 복본, 등록번호.
        /// </summary>
        private static int CompareShelf(ShelfBook x, ShelfBook y)
        {
            // Ordinal comparison puts an empty separate mark before any non-empty one. The barcode
            // at the end makes the order total when every claim part matches.
            int r = string.CompareOrdinal(x.ExCate, y.ExCate);
            if (r != 0) return r;
            r = CompareCategory(x.Category, y.Category);
            if (r != 0) return r;
            r = string.CompareOrdinal(x.AuthorCode, y.AuthorCode);
            if (r != 0) return r;
            r = CompareNumber(x.ClaimNum, y.ClaimNum);
            if (r != 0) return r;
            r = CompareNumber(x.CopyNum, y.CopyNum);
            if (r != 0) return r;
            return string.CompareOrdinal(x.Barcode, y.Barcode);
        }

        private static int CompareCategory(string x, string y)
        {
            // The value is split at its first dot. The integer parts compare as numbers, and the
            // fraction parts compare ordinally, character by character. For example, "9.1" sorts
            // before "10", and "813.12" sorts before "813.6" because '1' < '6'.
            string xi = x, xf = "", yi = y, yf = "";
            int dx = x.IndexOf('.'), dy = y.IndexOf('.');
            if (dx >= 0) { xi = x.Substring(0, dx); xf = x.Substring(dx + 1); }
            if (dy >= 0) { yi = y.Substring(0, dy); yf = y.Substring(dy + 1); }
            int r = CompareNumber(xi, yi);
            if (r != 0) return r;
            return string.CompareOrdinal(xf, yf);
        }

        /// <summary>앞의 숫자 부분을 수로 비교한다. 숫자가 없는 값(빈 값 포함)이 앞에 온다.</summary>
        private static int CompareNumber(string x, string y)
        {
            long nx, ny;
            // With NumberStyles.None only plain digits parse. An empty digit prefix, or one too
            // large for long, fails and makes the flag false.
            bool bx = long.TryParse(LeadingDigits(x), NumberStyles.None, CultureInfo.InvariantCulture, out nx);
            bool by = long.TryParse(LeadingDigits(y), NumberStyles.None, CultureInfo.InvariantCulture, out ny);
            if (bx && by && nx != ny) return nx.CompareTo(ny);
            // A value with a leading number sorts after one without, so the empty value sorts
            // first.
            if (bx != by) return bx ? 1 : -1;
            // This covers an equal number or both values non-numeric. The whole string then
            // decides, so "2" sorts before "2a".
            return string.CompareOrdinal(x, y);
        }

        private static string LeadingDigits(string s)
        {
            int i = 0;
            while (i < s.Length && char.IsDigit(s[i])) i++;
            return s.Substring(0, i);
        }

        /// <summary>
        /// Only the combo lists are rebuilt and reset to "전체". The grid keeps its rows until the
        /// next search.
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            LoadCombo();
        }
    }
}
