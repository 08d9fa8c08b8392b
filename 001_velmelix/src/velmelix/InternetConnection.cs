using System;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace velmelix {
    public static class InternetConnection {

        public static bool NetworkIsAvailable() {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        // points a service URL https://host/path?query at the address in VELMELIX_SERVICES (<address>/host/path?query); unchanged when that is unset
        public static string ServiceUrl(string p_url) {
            string services = Environment.GetEnvironmentVariable("VELMELIX_SERVICES");
            if (string.IsNullOrEmpty(services)) return p_url;
            return services.TrimEnd('/') + "/" + p_url.Substring(p_url.IndexOf("://") + 3);
        }

        // opens the page in the default browser
        public static void OpenLink(string p_url) {
            Process.Start(p_url);
        }
    }
}
