/*
 * Contract for the main window, where each menu selection call takes an int index. RFID operations
 * are exposed as connect and disconnect calls returning int, plus read, write and EAS calls
 * returning string. Book writes come in two forms, one of which also takes a uid.
 */
using System.Windows.Forms;

namespace DorraNia
{
    public interface interface_Main
    {
        void BoardClick();

        void SelectLentMenu(int index);
        void SelectBookMenu(int index);
        void SelectUserMenu(int index);
        void SelectBankBookMenu(int index);
        void SelectStatsMenu(int index);
        void SelectDataMenu(int index);
        void SelectBoardMenu(int index);

        void ConnectRFID();
        void ConnectRFIDSimple();

        int RFID_Connect(int Port);
        int RFID_Disconnect();
        string RFID_GetBookData_Single();
        string RFID_GetBookData();
        string RFID_GetUserData();
        string RFID_GetEAS();
        string RFID_WriteBook(string Data);
        string RFID_WriteBook_Select(string Data, string uid);
        string RFID_SetEAS(string UID);
        string RFID_ResetEAS(string UID);
    }
}
