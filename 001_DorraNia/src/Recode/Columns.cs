namespace DorraNia.Recode
{
    /// <summary>
    /// Column indexes of the BookManage book list (booklist), in the order the columns are added
    /// in BookManage.InitializeComponent. Indexes 17 and 18 are the registration and modification
    /// dates; 19 (MATERIAL) holds the MARC text and 20 (BOOKFEATURE) the SEQ of a saved book.
    /// </summary>
    public enum Columns
    {
        CHECK = 0,
        NO = 1,
        BARCODE = 2,
        UID = 3,
        BOOKSTATE = 4,
        BOOKNAME = 5,
        AUTHOR = 6,
        PUBLISHER = 7,
        YEAR = 8,
        CATEGORY = 9,
        AUTHORCODE = 10,
        BOOKNUM = 11,
        COPYNUM = 12,
        EXCATE = 13,
        ISBN = 14,
        BOOKLOCATION = 15,
        BOOKIN = 16,
        MATERIAL = 19,
        BOOKFEATURE = 20
    }
}
