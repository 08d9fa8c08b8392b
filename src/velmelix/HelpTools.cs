using System;
using System.Diagnostics;

namespace velmelix {
    public static class HelpTools {

        public static void ShowHelpPdf() {
            ShowHelpPdf(System.IO.Path.Combine(Program.StartupFolder, "help1.pdf"), "");
        }

        // opens the pdf in the default viewer, at the named destination when one is given
        public static void ShowHelpPdf(string p_pdfPath, string p_namedDestination) {
            string target = p_namedDestination == "" ? p_pdfPath : new Uri(p_pdfPath).AbsoluteUri + "#nameddest=" + p_namedDestination;
            InternetConnection.OpenLink(target);
        }
    }
}
