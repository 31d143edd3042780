namespace DorraNia.Main
{
    /// <summary>
    /// 도서상태 코드 (BOOK_LENT.STATS = CODE_SUB '001' SUB_CODE).
    /// </summary>
    public enum BookStats
    {
        BOOKSTATS_LOSS = 4,         // 분실
        BOOKSTATS_EXTRA = 7,        // 별치
        BOOKSTATS_CHECKROOM = 8     // 열람실
    }
}
