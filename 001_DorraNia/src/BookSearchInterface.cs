using System.Collections.Generic;

namespace DorraNia
{
    /// <summary>
    /// Contract between the book search form (SearchMarc) and the search/load worker of
    /// TotalProgerssDlg: the search options and the checked rows of the result list.
    /// </summary>
    public interface BookSearchInterface
    {
        void ChageButtonText(string text);
        string GetComboText();
        int GetComboIndex();
        int GetExComboIndex();
        string GetStartDate();
        string GetEndDate();
        bool GetRadioNormal();
        bool GetRadioBarcode();
        List<int> GetChkList();
        string GetBooklistData(int row, int col);
        List<string> GetBookListRow(int row);
        List<string> GetListString();
        List<int> GetListInt();
    }
}
