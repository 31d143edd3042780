/*
 * Declares a reader contract: connect and disconnect calls, reader info and UID queries, book and
 * user write and read calls, and EAS set and reset calls, most of them returning int. The _Select
 * variants take a uid so that one tag is addressed.
 */
namespace DRADETEC
{
    /// <summary>
    /// ReaderMaker에서 생성시 Interface 선언구 입니다.
    /// </summary>
    public interface IExplicitInterface
    {
        bool IsOpen { get; }
        string ErrorMsg { get; }
        char TagSplit { get; set; }
        char Multi { get; set; }
        int JALBEVIK_Connect(string port);
        int JALBEVIK_Disconnect();
        int ConnectAuto();
        int Connect(string port);

        int Disconnect();

        string GetReaderInfo();

        string GetUID();

        string GetUID2();

        int WriteBook(string LibNo, string ReqNo);
        int WriteUser(string LibNo, string UserID);

        int EAS_Arlam();

        int SetEAS();

        int ResetEAS();

        int SetEAS_Select(string uid);

        int ResetEAS_Select(string uid);

        string ReadBook();
        string ReadUser();
        string ReadBook_Select(string uid);
        string ReadUser_Select(string uid);


        int WriteBook_Select(string LibNo, string ReqNo, string uid);
        int WriteUser_Select(string LibNo, string UserID, string uid);
    }
}
