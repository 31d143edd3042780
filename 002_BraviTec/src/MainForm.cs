namespace BraviTec
{
    /// <summary>
    /// 화면 전환과 RFID 처리 (Form1이 구현하고 각 화면이 호출합니다)
    /// </summary>
    public interface MainForm
    {
        void Home();
        void LentBook();
        void ReturnBook();
        void SearchBook();

        string RFID_GetBookData();
        string RFID_GetUserData();
        string RFID_SetEAS(string UID);
        string RFID_ResetEAS(string UID);
    }
}
