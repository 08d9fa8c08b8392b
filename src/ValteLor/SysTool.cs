/*
 * Static helpers that describe the running Windows system and build HTTP request strings from that
 * description. MakeUserAgent joins the product name and version with three OS probes: the registry
 * product name, the 32/64-bit flag and the version numbers. It then picks one of two layouts by
 * map provider index, and MakeReferrer maps the same index to a referrer string. No method keeps
 * state, so they can be called in any order.
 */
using System;
using System.Security.Principal;

namespace ValteLor {
    /// <summary>
    /// Every member except the empty constructor is static, so callers use the type name without an
    /// instance.
    /// </summary>
    public class SysTool {
        public SysTool() {
        }
        /// <summary>
        /// Answers from the access token of the current process: true only when that token is in
        /// the built-in Administrators role, so under User Account Control an unelevated process
        /// gets false even for an administrator account. The using block disposes the identity once
        /// the check is done.
        /// </summary>
        public static bool IsAdministrator() {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent()) {
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
        /// <summary>
        /// Every listed index (0-6, 9-11, 13-17, 19-23, 50) puts the product part first, giving
        /// "Name/Ver (ProductName; 64 bits; Major.Minor build N)". Index 100 and any index not
        /// listed, such as 7, 12 or -1, give "localhost " followed by the OS part and then the
        /// product part.
        /// </summary>
        public static string MakeUserAgent(int p_mapProviderIndex) {
            string appName = velmelix.Program.ProductName + "/" + velmelix.Program.AppVersion;
            // The three probes are joined by "; " inside parentheses; a failed registry read makes
            // the first field "Windows NT", and a null product name concatenates as nothing.
            string os = "(" + GetWindowsVersion() + "; " + Get32or64bit() + "; " + GetWindowsBuildNr() + ")";
            string webUA = "";
            switch (p_mapProviderIndex) {
                case 0: webUA = appName + " " + os; break;      // AzureMaps;
                case 1: webUA = appName + " " + os; break;      // ArcGis AerialImagery;
                case 2: webUA = appName + " " + os; break;      // ArcGis HybridMap
                case 3: webUA = appName + " " + os; break;      // ArcGis StreetMap
                case 4: webUA = appName + " " + os; break;      // ArcGis TopographyMap
                case 5: webUA = appName + " " + os; break;      // BingHybridMaps;
                case 6: webUA = appName + " " + os; break;      // BingMapsApiKey;
                case 9: webUA = appName + " " + os; break;      // OpenStreetMap;
                case 10: webUA = appName + " " + os; break;      // OpenCyclMap;
                case 11: webUA = appName + " " + os; break;      // OpenMtbMap;
                case 13: webUA = appName + " " + os; break;      // OpenStreetMapWithPlaces;
                case 14: webUA = appName + " " + os; break;      // OpenStreetMapWithTransport;
                case 15: webUA = appName + " " + os; break;      // OpenStreetMapWithHillShades;
                case 16: webUA = appName + " " + os; break;      // OpenStreetMapWithHikingTrails;
                case 17: webUA = appName + " " + os; break;      // OpenTopoMap;
                case 19: webUA = appName + " " + os; break;      // ThunderForestTransport;
                case 20: webUA = appName + " " + os; break;      // ThunderForestTransportDark;
                case 21: webUA = appName + " " + os; break;      // ThunderForestLandscape;
                case 22: webUA = appName + " " + os; break;      // ThunderForestCycle;
                case 23: webUA = appName + " " + os; break;      // ThunderForestOutdoor;
                case 50: webUA = appName + " " + os; break;      // HybridOfArcGisAndOpenStreetMapWithHillShades;
                case 100: webUA = "localhost " + os + " " + appName; break;    // GoogleMapsDebug
                default: webUA = "localhost " + os + " " + appName; break;     // Default
            }
            return webUA;
        }
        /// <summary>
        /// Listed indices give an empty referrer and 100 gives "localhost"; every other index, such
        /// as 7 or -1, falls to "Mozilla/5.0". The grouping of indices matches MakeUserAgent.
        /// </summary>
        public static string MakeReferrer(int p_mapProviderIndex) {
            string referrer = "";
            switch (p_mapProviderIndex) {
                case 0: referrer = ""; break;       // AzureMaps;
                case 1: referrer = ""; break;       // ArcGis AerialImagery;
                case 2: referrer = ""; break;       // ArcGis HybridMap
                case 3: referrer = ""; break;       // ArcGis StreetMap
                case 4: referrer = ""; break;       // ArcGis TopographyMap
                case 5: referrer = ""; break;       // BingHybridMaps;
                case 6: referrer = ""; break;       // BingMapsApiKey;
                case 9: referrer = ""; break;       // OpenStreetMap;
                case 10: referrer = ""; break;       // OpenCyclMap;
                case 11: referrer = ""; break;       // OpenMtbMap;
                case 13: referrer = ""; break;       // OpenStreetMapWithPlaces;
                case 14: referrer = ""; break;       // OpenStreetMapWithTransport;
                case 15: referrer = ""; break;       // OpenStreetMapWithHillShades;
                case 16: referrer = ""; break;       // OpenStreetMapWithHikingTrails;
                case 17: referrer = ""; break;       // OpenTopoMap;
                case 19: referrer = ""; break;       // ThunderForestTransport;
                case 20: referrer = ""; break;       // ThunderForestTransportDark;
                case 21: referrer = ""; break;       // ThunderForestLandscape;
                case 22: referrer = ""; break;       // ThunderForestCycle;
                case 23: referrer = ""; break;       // ThunderForestOutdoor;
                case 50: referrer = ""; break;       // HybridOfArcGisAndOpenStreetMapWithHillShades;
                case 100: referrer = "localhost"; break;   // GoogleMapsDebug
                default: referrer = "Mozilla/5.0"; break;     // Default
            }
            return referrer;
        }
        /// <summary>
        /// Reads the productName value under HKLM\Software\Microsoft\Windows NT\CurrentVersion. Any
        /// exception returns "Windows NT", including the NullReferenceException from GetValue when
        /// the key cannot be opened. A key that opens but lacks the value returns null instead,
        /// since casting null to string does not throw.
        /// </summary>
        public static string GetWindowsVersion() {
            try {
                Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion");
                string p_loc = (string)subKey.GetValue("productName");
                return p_loc;
            } catch {
                return "Windows NT";
            }
        }
        /// <summary>
        /// Reports the bitness of the operating system, not of the process, so a 32-bit process on
        /// 64-bit Windows still gets "64 bits".
        /// </summary>
        public static string Get32or64bit() {
            if (Environment.Is64BitOperatingSystem) {
                return "64 bits";
            } else {
                return "32 bits";
            }
        }
        /// <summary>
        /// Formats Environment.OSVersion as "Major.Minor build Build", so major 1, minor 2, build 3
        /// gives "1.2 build 3"; the revision component is left out.
        /// </summary>
        public static string GetWindowsBuildNr() {
            return Environment.OSVersion.Version.Major.ToString() + "." + Environment.OSVersion.Version.Minor.ToString() + " build " + Environment.OSVersion.Version.Build.ToString();
        }
    }   // End Class
}
