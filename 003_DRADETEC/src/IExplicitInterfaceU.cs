/*
 * Declares a smaller reader contract: open state, error text, two char settings, connect and
 * disconnect, reader info and two EPC string queries.
 */
namespace DRADETEC
{
    /// <summary>
    /// ReaderMaker에서 생성시 Interface 선언구 입니다.
    /// </summary>
    public interface IExplicitInterfaceU
    {
        bool IsOpen { get; }
        string ErrorMsg { get; }
        char TagSplit { get; set; }
        char Multi { get; set; }
        int ConnectAuto();
        int Connect(string port);

        int Disconnect();

        string GetReaderInfo();

        string GetEPC();

        string GetEPC_SingleEx();
    }
}
