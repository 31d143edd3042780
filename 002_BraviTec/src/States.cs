namespace BraviTec
{
    // 데이터베이스 모드 (SQLDB.mode)
    public enum DataBaseMode
    {
        MSSql = 0,
        SQLite = 1
    }

    // 회원 상태 (USERS.USER_STATE)
    public enum UserState
    {
        NORMAL = 0,     // 정상
        DELAY = 1,      // 연체
        BLOCK = 2       // 대출정지
    }

    // 도서 상태 (RENTAL_HISTORY.BOOK_STATE)
    public enum BookState
    {
        SHELVES = 0     // 비치
    }
}
