namespace DorraNia.Common
{
    /// <summary>
    /// 장서점검에서 서가에 있어야 하는 도서의 상태 (BOOK_LENT.STATS = CODE_SUB '001' SUB_CODE).
    /// 반납처리는 STATS 를 0 (예약자가 없을 때) 또는 2 (예약자가 있을 때)로 되돌린다 (BookReturn).
    /// 대출, 분실, 파손, 제적 도서는 여기에 들지 않는다.
    /// </summary>
    public enum BOOK_GBN
    {
        DEFAULT = 0,        // 대출가능
        RETURN = 0,         // 반납된 도서 (대출가능으로 돌아감)
        RETURN_REQ = 2      // 예약 (반납되어 예약자를 기다리는 도서)
    }
}
