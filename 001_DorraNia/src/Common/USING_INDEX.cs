namespace DorraNia.Common
{
    /// <summary>
    /// Column indexes of the BookManage book list as TotalProgerssDlg fills it (the same grid as
    /// DorraNia.Recode.Columns). Entry k of SearchMarc.GetBookListRow belongs at index k + 2.
    /// </summary>
    public enum USING_INDEX
    {
        BOOKCODE = 2,
        RFID = 3,
        STATE = 4,
        BOOKNAME = 5,
        AUTHOR = 6,
        PUBLISHER = 7,
        PUBYEAR = 8,
        CATEGORY = 9,
        AUTHOR_CODE = 10,
        BOOKNUM = 11,
        COPYNUM = 12,
        EXCATE = 13,
        ISBN = 14,
        LOCATION = 15,
        BOOKIN = 16,
        REGDATE = 17,
        MODDATE = 18,
        MARC = 19,
        SEQ = 20
    }
}
