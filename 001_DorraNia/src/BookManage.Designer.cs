namespace DorraNia {
    public partial class BookManage : System.Windows.Forms.Form, FormInterface {
        
        private delegate void ATTACHCallback(string text);
        
        private delegate void AUTHORCODECallback(string text);
        
        private delegate void AUTHORCallback(string text);
        
        private delegate void AddExpertMarcCallback(string text);
        
        private delegate void AnnexCallback(string text);
        
        private delegate void BARCODECallback(string text);
        
        private delegate void BOOKNAMECallback(string text);
        
        private delegate void BOOKNAMENUMCallback(string text);
        
        private delegate void BOOKNUMCallback(string text);
        
        private delegate void BookLevelCallback(string text);
        
        private delegate void BookListAddCallBack();
        
        private delegate void BookListCheckCallback(int index, bool bChk);
        
        private delegate void BookListColorCallBack();
        
        private delegate void BookListDeleteCallback(int index);
        
        private delegate void BookListInsertDataSelectCallBack(int row, int col, string data);
        
        private delegate void BookListNoneSetAutoSizeCallBack();
        
        private delegate void BookListSelectCallback(int index);
        
        private delegate void BookListSetAutoSizeCallBack();
        
        private delegate int BookListTotalCountCallback();
        
        private delegate void BookNumFnCallback(string data);
        
        private delegate void BoookListInsertDataCallBack(int col, string data);
        
        private delegate void CATEGORYCallback(string text);
        
        private delegate void COPYNUMCallback(string text);
        
        private delegate void ChageBookListColorCallback(System.Drawing.Color color);
        
        private delegate void ChangeAllListColorCallback();
        
        private delegate void ChangeBookInCallback(int code);
        
        private delegate void ChangeBookInTextCallback(string text);
        
        private delegate void ChangeBookListVisibleCallback(bool visible);
        
        private delegate void ChangeBookLocationCallback(int code);
        
        private delegate void ChangeBookLocationTextCallback(string text);
        
        private delegate void ChangeBookStateCallback(int code);
        
        private delegate void ChangeBookStateTextCallback(string text);
        
        private delegate void CommiteCallback(string text);
        
        private delegate void ConTypeCallback(string text);
        
        private delegate void CopyNumFnCallback(string data);
        
        private delegate void CorpCallback(string text);
        
        private delegate void DataSectionCallback(string text);
        
        private delegate void EXCATECallback(string text);
        
        private delegate void EmptyExpertMarcCallback();
        
        private delegate int GetBOokStateCodeCallback();
        
        private delegate int GetBookInCodeCallback();
        
        private delegate string GetBookInTextCallback();
        
        private delegate string GetBookInfoCallback(string ctlName);
        
        private delegate int GetBookListCountCallback();
        
        private delegate int GetBookLocationCodeCallback();
        
        private delegate string GetBookLocationTextCallback();
        
        private delegate string GetBookStateTextCallback();
        
        private delegate System.Collections.Generic.List<string> GetBookcodeListCallback();
        
        private delegate string GetBooklistColumnHeaderCallback(int index);
        
        private delegate int GetBooklistColumnsCountCallback();
        
        private delegate System.Data.DataTable GetBooklistSourceCallback();
        
        private delegate string GetBooklistValueCallback(int row, int col);
        
        private delegate string GetCategoryCallback();
        
        private delegate bool GetCheckBookListCallback(int index);
        
        private delegate void ISBNCallback(string text);
        
        private delegate void InLevelCallback(string text);
        
        private delegate void IndexCallback(string text);
        
        private delegate void LOCATIONCallback(string text);
        
        private delegate void LanguageCallback(string text);
        
        private delegate void LifeCallback(string text);
        
        private delegate void LiterCallback(string text);
        
        private delegate void NationCallback(string text);
        
        private delegate void PAGECallback(string text);
        
        private delegate void PRICECallback(string text);
        
        private delegate void PUBLISHCallback(string text);
        
        private delegate void PaperCallback(string text);
        
        private delegate void PictureTypeCallback(string text);
        
        private delegate void RecordFormCallback(string text);
        
        private delegate void RecordModifyCallback(string text);
        
        private delegate void RecordStateCallback(string text);
        
        private delegate void RelationCallback(string text);
        
        private delegate void SIZECallback(string text);
        
        private delegate void SelectLastBookListCallBack();
        
        private delegate void SetBookInfoCallback(string ctlName, string text);
        
        private delegate void SetBookListAllCheckCallback(bool chk);
        
        private delegate void SetBooklistSourceCallback(System.Data.DataTable _dt);
        
        private delegate void TOTALNAMECallback(string text);
        
        private delegate void TargetCallback(string text);
        
        private delegate void UniversityCallback(string text);
        
        private delegate void WLevelCallback(string text);
        
        private delegate void YEARCallback(string text);
        
        private delegate void Year1Callback(string text);
        
        private delegate void Year2Callback(string text);
        
        private delegate void YearTyoeCallback(string text);
    }
}
