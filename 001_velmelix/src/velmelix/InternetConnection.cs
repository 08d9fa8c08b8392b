using System.Diagnostics;
using System.Net.NetworkInformation;

namespace velmelix {
    public static class InternetConnection {

        public static bool NetworkIsAvailable() {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        // opens the page in the default browser
        public static void OpenLink(string p_url) {
            Process.Start(p_url);
        }
    }
}
