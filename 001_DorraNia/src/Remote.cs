using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// The remote-support window of the work screens: RemoteService.RemoteWeb, which shows the
    /// vendor's remote-support page.
    /// </summary>
    public class Remote : RemoteService.RemoteWeb
    {
        /// <summary>
        /// The page needs a network; without one the user is told before the window opens.
        /// </summary>
        public void CheckRemoteSession()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
                MessageBox.Show("인터넷에 연결되어 있지 않아 원격지원을 받을 수 없습니다.");
        }
    }
}
