/*
 * Contract a book form implements so other code can drive its book list and its record fields
 * through method calls. Callers add rows and write cells by column or by row and column. They
 * select, check and read rows by index, and set each record field through its own string setter.
 * MARC saving returns a string and deletion returns a bool, and the whole list can be read or
 * replaced as a DataTable.
 */
using System.Collections.Generic;

namespace DorraNia
{
    public interface FormInterface
    {
        void InitData();
        void BookListAdd();
        void BookListInsertData(int col, string data);
        /// <summary>
        /// Takes an explicit row, unlike BookListInsertData, which receives only a column.
        /// </summary>
        void BookListInsertDataSelect(int row, int col, string data);
        int CompareBarcode(string Barcode);

        void SelectLastBookList();
        void BookListSetAutoSize();
        void BookListNoneSetAutoSize();
        void BookListColor();

        void SetMarcList(string data);
        void SetCategory(string data);

        int GetBookListCount();
        void BookListSelect(int index);
        void BookListCheck(int index, bool bChk);
        bool GetCheckBookList(int index);
        string GetBookNo(int index);
        string GetBookBarcode(int index);
        string GetBookName(int index);
        string GetBookAuthor(int index);
        string GetBookPublish(int index);

        void SelectMarc(int index);
        /// <summary>
        /// bBookCode is optional, and its false default is fixed into each caller at compile time.
        /// </summary>
        string SaveMarcDB(bool bBatch, bool bOverlap,bool bBookCode = false);
        void ModifyMarc(int index, bool bModify);
        /// <summary>
        /// chk_index defaults to -1 when a caller omits it.
        /// </summary>
        bool DeleteMarcDB(bool bBatch, bool bDB, int chk_index = -1);
        List<string> CheckBookCode(int copy_num);
        List<string> CheckClaim(bool v, bool c, bool v_upper, bool c_upper);
        int CheckBookList();
        
        int BookListTotalCount();
        void ChangeBookIn(int code);
        void ChangeBookLocation(int code);
        void ChangeBookState(int code);
        bool CreateAuthorCode(string author, string bookname, bool bBatch);
        void ChangeBookListColor(System.Drawing.Color color);

        void BookAuthorCode(string text);
        void Category(string text);
        string GetCategory();
        void NewMarc();
        void BookNum(string text);
        void Attach(string text);
        void Price(string text);
        void BookSize(string text);
        void Page(string text);
        void Publish(string text);
        void Publi_Year(string text);
        void Publi_Location(string text);
        void Author(string text);
        void BookNameNum(string text);
        void BookName(string text);
        void TotalName(string text);
        void ISBN(string text);

        /// <summary>
        /// Together with the next two members, this lets a caller walk the list by row and column
        /// index and read the header text.
        /// </summary>
        string GetBooklistValue(int row, int col);
        int GetBooklistColumnsCount();
        string GetBooklistColumnHeader(int index);
        string GetBookInfo(string ctlName);
        void SetBookInfo(string ctlName, string text);

        void ChangeBookListVisible(bool visible);
        void ExCate(string text);
        void BookNumFn(string data);
        void CopyNumFn(string data);

        void SetBookListAllCheck(bool chk);

        /// <summary>
        /// Gets the list contents as a DataTable, paired with a setter that replaces them
        /// wholesale.
        /// </summary>
        System.Data.DataTable GetBooklistSource();
        void SetBooklistSource(System.Data.DataTable _dt);

        List<string> GetBookcodeList();

        void ChangeAllListColor();
    }
}
