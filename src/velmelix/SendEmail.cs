using System;
using System.Diagnostics;

namespace velmelix {
    public static class SendEmail {

        // a mailto: to the default mail program; the body comes already encoded (%0A line breaks)
        public static void SendMessage(string p_to, string p_subject, string p_body) {
            InternetConnection.OpenLink("mailto:" + p_to + "?subject=" + Uri.EscapeDataString(p_subject) + "&body=" + p_body.Replace(" ", "%20"));
        }
    }
}
