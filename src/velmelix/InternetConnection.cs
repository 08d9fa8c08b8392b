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

        // opens the page (or a document, a mailto:) in the default program; Mono's shell execute never runs xdg-open,
        // so under Mono xdg-open is run here
        public static void OpenLink(string p_url) {
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start(new ProcessStartInfo("xdg-open", "\"" + p_url.Replace("\"", "%22") + "\"") { UseShellExecute = false });
            else Process.Start(p_url);
        }
    }
}
