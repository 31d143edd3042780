/*
 * Runs StartPage's private start-up checks one at a time against a seeded database and reads the
 * outcome back with SQL. Each test calls Harness.FreshDb, inserts its own rows with AddUser and
 * AddBookLent, invokes one check through RunCheck, then queries columns with Harness.Scalar. All
 * dates come from Day, so they are relative to the day the tests run and the expectations hold on
 * any day.
 */
using System;
using System.Reflection;
using DorraNia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start-up checks of StartPage (run by its worker thread before the main window opens)
    /// on a fresh copy of the shipped DRABEZO.db, through SQLDB and the shipped config.
    /// </summary>
    public class StartupChecksTests
    {
        /// <summary>
        /// Formats today shifted by offset days as yyyy-MM-dd, the same text the asserts compare
        /// with, so Day(-2) is two days ago and Day(0) is today.
        /// </summary>
        private static string Day(int offset)
        {
            return DateTime.Now.AddDays(offset).ToString("yyyy-MM-dd");
        }

        /// <summary>Runs one of the checks ThreadRunFn runs, on a start page as the program makes it.</summary>
        private static void RunCheck(string name)
        {
            // A new StartPage is made and disposed for each call. GetMethod looks only at
            // non-public instance methods and Invoke passes no arguments, so name must be a
            // parameterless private check; a misspelt name makes GetMethod return null and the
            // call fail.
            using (StartPage page = new StartPage())
                typeof(StartPage).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
        }

        private static void AddUser(string code, int state, string disableDate)
        {
            // SEQ is the current maximum plus one, or 1 on an empty table through IFNULL, so
            // repeated calls never clash; every member is registered 30 days ago.
            Harness.Exec("INSERT INTO USERS (SEQ,USER_CODE,USER_NAME,PHONE_NUMBER,ADDRESS,EMAIL,USER_LEVEL,USER_STATE,NOTICE,USER_IMAGE,DISABLE_DATE,DELAY_DAY,DELAY_CHARGE,REG_DATE,MOD_DATE,DELETE_YN) " +
                "VALUES ((SELECT IFNULL(MAX(SEQ),0)+1 FROM USERS),@p0,'홍길동','','','',0,@p1,'','',@p2,0,0,@p3,'','N')", code, state, disableDate, Day(-30));
        }

        private static void AddBookLent(string barcode, int stats, string user, string returnDate, string reserveUser, string reserveDate)
        {
            // LENT_DATE is ten days ago only when a borrower is given; a held book with no
            // borrower gets an empty lent date.
            Harness.Exec("INSERT INTO BOOK_LENT (SEQ, BARCODE, STATS, USERS, LENT_DATE, RETURN_DATE, RESERVE_USER, RESERVE_DATE, EXTEND_COUNT, DELETE_YN) " +
                "VALUES ((SELECT IFNULL(MAX(SEQ),0)+1 FROM BOOK_LENT),@p0,@p1,@p2,@p3,@p4,@p5,@p6,0,'N')",
                barcode, stats, user, user == "" ? "" : Day(-10), returnDate, reserveUser, reserveDate);
        }

        [Fact]
        public void OverdueLoanIsMarkedAndItsBorrowerSuspendedOnce()
        {
            Harness.FreshDb();
            AddUser("1", 0, "");
            AddUser("2", 0, "");
            AddBookLent("B1", 1, "1", Day(-2), "", "");
            AddBookLent("B2", 1, "2", Day(1), "", "");

            // Running the check twice shows it acts once per overdue loan: the second pass must
            // not add another history row.
            RunCheck("CheckDelayBooks");
            RunCheck("CheckDelayBooks");

            // B1 was due two days ago, so it moves from STATS 1 to 3 and its borrower to
            // USER_STATE 1; B2 is due tomorrow, so it and user 2 stay as they were.
            Assert.Equal(3L, Harness.Scalar("SELECT STATS FROM BOOK_LENT WHERE BARCODE='B1'"));
            Assert.Equal(1L, Harness.Scalar("SELECT USER_STATE FROM USERS WHERE USER_CODE='1'"));
            Assert.Equal(1L, Harness.Scalar("SELECT COUNT(*) FROM RENTAL_HISTORY WHERE BOOK_CODE='B1' AND BOOK_STATE=3 AND USER_CODE='1'"));
            Assert.Equal(1L, Harness.Scalar("SELECT STATS FROM BOOK_LENT WHERE BARCODE='B2'"));
            Assert.Equal(0L, Harness.Scalar("SELECT USER_STATE FROM USERS WHERE USER_CODE='2'"));
        }

        [Fact]
        public void ExpiredHoldPassesToTheNextReserverOrReturnsToTheShelf()
        {
            Harness.FreshDb();
            // held 5 days, longer than RESERVE_DAY (3 in the shipped LENT_OPTION)
            AddBookLent("B1", 2, "", "", "1", Day(-5));
            // User 1 reserved a day before user 2, so user 2 is next in line once user 1's hold on
            // B1 lapses.
            Harness.Exec("INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (1,'B1','1',@p0)", Day(-9) + " 10:00:00");
            Harness.Exec("INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (2,'B1','2',@p0)", Day(-8) + " 10:00:00");
            AddBookLent("B2", 2, "", "", "3", Day(-5));
            Harness.Exec("INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (3,'B2','3',@p0)", Day(-9) + " 10:00:00");
            AddBookLent("B3", 2, "", "", "4", Day(-2));

            RunCheck("ReservationBooks");

            // The expired holds of users 1 and 3 are gone; B1 passes to user 2 with the hold
            // restarting today, B2 with no one waiting goes back to STATS 0, and B3, held only two
            // days, keeps its holder.
            Assert.Equal(0L, Harness.Scalar("SELECT COUNT(*) FROM RESERVATION WHERE USER_CODE IN ('1','3')"));
            Assert.Equal("2", Harness.Scalar("SELECT RESERVE_USER FROM BOOK_LENT WHERE BARCODE='B1'"));
            Assert.Equal(2L, Harness.Scalar("SELECT STATS FROM BOOK_LENT WHERE BARCODE='B1'"));
            Assert.Equal(Day(0), Harness.Scalar("SELECT RESERVE_DATE FROM BOOK_LENT WHERE BARCODE='B1'"));
            Assert.Equal(0L, Harness.Scalar("SELECT STATS FROM BOOK_LENT WHERE BARCODE='B2'"));
            // The concatenation is an empty string only if both columns are empty; a NULL in
            // either would make the result NULL and fail the check.
            Assert.Equal("", Harness.Scalar("SELECT RESERVE_USER || RESERVE_DATE FROM BOOK_LENT WHERE BARCODE='B2'"));
            Assert.Equal("4", Harness.Scalar("SELECT RESERVE_USER FROM BOOK_LENT WHERE BARCODE='B3'"));
        }

        [Fact]
        public void EndedSuspensionIsLifted()
        {
            Harness.FreshDb();
            AddUser("1", 1, Day(-1));
            AddUser("2", 1, Day(1));

            RunCheck("CheckUsers");

            // User 1's suspension ended yesterday, so the state goes back to 0 and the date is
            // cleared; user 2's ends tomorrow and is left alone.
            Assert.Equal(0L, Harness.Scalar("SELECT USER_STATE FROM USERS WHERE USER_CODE='1'"));
            Assert.Equal("", Harness.Scalar("SELECT DISABLE_DATE FROM USERS WHERE USER_CODE='1'"));
            Assert.Equal(1L, Harness.Scalar("SELECT USER_STATE FROM USERS WHERE USER_CODE='2'"));
            Assert.Equal(Day(1), Harness.Scalar("SELECT DISABLE_DATE FROM USERS WHERE USER_CODE='2'"));
        }
    }
}
