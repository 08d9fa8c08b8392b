/*
 * Stateless helpers used across the program, grouped by the dashed section comments: files and
 * folders, locale-independent number and coordinate text, colour conversion, screen bounds,
 * embedded resources, picture printing, file association and starting JOSM. Failures are reported
 * in different ways: FolderExists and the last two methods return false, while number parsing and
 * fileSize let exceptions reach the caller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using Microsoft.Win32;

namespace ValteLor {
    public static class general {

        // ---------- files and folders
        public static bool FolderExists(string p_folder, bool p_create, bool p_showError) {
            if (Directory.Exists(p_folder)) return true;
            if (!p_create) return false;
            try {
                Directory.CreateDirectory(p_folder);
                return true;
            } catch (Exception ex) {
                // Unless p_showError is set, the returned false is the only sign of the error.
                if (p_showError) infoBox.Display(ex.Message, "Cannot create folder");
                return false;
            }
        }

        public static long fileSize(string p_file) {
            return new FileInfo(p_file).Length;
        }

        public static string nonExistentFilename(string p_file) {
            string folder = Path.GetDirectoryName(p_file);
            string name = Path.GetFileNameWithoutExtension(p_file);
            string ext = Path.GetExtension(p_file);
            string newFile = p_file;
            // Each try is built from the original name, so an existing map.gpx leads to
            // map(1).gpx, then map(2).gpx; a free p_file comes back unchanged.
            for (int i = 1; File.Exists(newFile); i++) {
                newFile = Path.Combine(folder, name + "(" + i + ")" + ext);
            }
            return newFile;
        }

        public static string addExtensionToFileName(string p_file, string p_extension) {
            // Leading dots are stripped, so "gpx" and ".gpx" both give "name.gpx"; an extension
            // already present is kept, not replaced.
            return p_file + "." + p_extension.TrimStart('.');
        }

        public static string selectFilePath(string p_folder, string p_filter) {
            using (SaveFileDialog sfd = new SaveFileDialog()) {
                sfd.InitialDirectory = p_folder;
                sfd.Filter = p_filter;
                return sfd.ShowDialog() == DialogResult.OK ? sfd.FileName : "";
            }
        }

        // ---------- numbers, coordinates, text
        public static string MakeWebStringFromDouble(double p_value) {
            // Invariant culture keeps '.' as the decimal separator whatever the user's locale, so
            // 52.5 stays "52.5" and never becomes "52,5".
            return p_value.ToString(CultureInfo.InvariantCulture);
        }

        public static double MakeDoubleFromWebString(string p_value) {
            return double.Parse(p_value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static string PointLatLonString(PointLatLng p_point, string p_separator) {
            return MakeWebStringFromDouble(p_point.Lat) + p_separator + MakeWebStringFromDouble(p_point.Lng);
        }

        // KML wants longitude first
        public static string PuntLonLatString(PointLatLng p_point) {
            return MakeWebStringFromDouble(p_point.Lng) + "," + MakeWebStringFromDouble(p_point.Lat);
        }

        public static string formattedTime(int p_seconds) {
            // Rounds to whole minutes first, so 3599 s gives 60 min and then "1 h 00 min";
            // Math.Round rounds halves to even, so 150 s gives 2 min.
            int minutes = (int)Math.Round(p_seconds / 60.0);
            if (minutes < 60) return minutes + " min";
            return (minutes / 60) + " h " + (minutes % 60).ToString("00") + " min";
        }

        public static string InitialCap(string p_text) {
            if (string.IsNullOrEmpty(p_text)) return p_text;
            return char.ToUpper(p_text[0]) + p_text.Substring(1);
        }

        public static double MilesToKm(double p_miles) {
            return p_miles * 1.609344;
        }

        public static string cvQuotesCsharpToSqlite(string p_text) {
            return p_text.Replace("'", "''");
        }

        // ---------- colours and pens; with alpha the form is #AARRGGBB, else #RRGGBB
        public static string makeHtmlFromColor(Color p_color, bool p_withAlpha) {
            // Upper-case hex: opaque orange (255, 165, 0) gives "#FFA500", or "#FFFFA500" with
            // alpha first.
            string rgb = p_color.R.ToString("X2") + p_color.G.ToString("X2") + p_color.B.ToString("X2");
            return "#" + (p_withAlpha ? p_color.A.ToString("X2") : "") + rgb;
        }

        public static Color makeColorFromHTML(string p_html, Color p_fallback) {
            string hex = (p_html ?? "").Trim().TrimStart('#');
            int argb;
            // Only 6 or 8 hex digits are accepted, and anything else, null included, returns
            // p_fallback. Eight digits parse as two's complement, so "FFFFFFFF" gives -1, which is
            // opaque white.
            if ((hex.Length == 6 || hex.Length == 8)
                && int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out argb)) {
                // Six digits carry no alpha, so it is set to FF: "#ff8000" becomes 0xFFFF8000.
                if (hex.Length == 6) argb |= unchecked((int)0xFF000000);
                return Color.FromArgb(argb);
            }
            return p_fallback;
        }

        public static Pen MakePen(Color p_color, int p_width, DashStyle p_dashStyle, DashCap p_dashCap) {
            Pen pen = new Pen(p_color, p_width);
            pen.DashStyle = p_dashStyle;
            pen.DashCap = p_dashCap;
            return pen;
        }

        // ---------- screen and mouse
        public static int keepOnScreen(int p_position) {
            Rectangle screen = SystemInformation.VirtualScreen;
            // One bound serves both axes: the maximum is the smaller of the right and bottom edges
            // less 100, and the minimum is the smaller of the left and top edges. On a 1920x1080
            // screen at 0,0, 1500 gives 980 and -50 gives 0.
            int max = Math.Min(screen.Right, screen.Bottom) - 100;
            return Math.Max(Math.Min(screen.Left, screen.Top), Math.Min(p_position, max));
        }

        public static bool ClickedInPlace(Point p_up, Point p_down, int p_tolerance) {
            // The tolerance is inclusive and per axis, a square rather than a circle: with 3, a
            // move of (3, -2) still counts as in place.
            return Math.Abs(p_up.X - p_down.X) <= p_tolerance && Math.Abs(p_up.Y - p_down.Y) <= p_tolerance;
        }

        // ---------- embedded resources, by manifest name (e.g. "velmelix.symbols.circle.png")
        public static Image getImageFromResourceManager(string p_resourceName) {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(p_resourceName))
            using (Bitmap b = new Bitmap(s)) {
                return new Bitmap(b);
            }
        }

        public static Cursor setCursor(string p_resourceName) {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(p_resourceName)) {
                return new Cursor(s);
            }
        }

        // ---------- printing; orientation 1 portrait, 2 landscape, 3 whichever fits the picture;
        // margins in hundredths of an inch
        public static void printPictureWithPreview(Image p_picture, int p_orientation, int p_marginL, int p_marginR, int p_marginT, int p_marginB) {
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog()) {
                // Orientation 3 picks landscape only for a picture wider than it is tall; a square
                // picture stays portrait.
                doc.DefaultPageSettings.Landscape = p_orientation == 2 || (p_orientation == 3 && p_picture.Width > p_picture.Height);
                doc.DefaultPageSettings.Margins = new Margins(p_marginL, p_marginR, p_marginT, p_marginB);
                doc.PrintPage += (sender, e) => {
                    Rectangle m = e.MarginBounds;
                    // One scale for both axes keeps the aspect ratio and can also enlarge: margins
                    // of 750x1000 and a 1500x1000 picture give 0.5, drawn as 750x500.
                    float scale = Math.Min((float)m.Width / p_picture.Width, (float)m.Height / p_picture.Height);
                    e.Graphics.DrawImage(p_picture, m.Left, m.Top, p_picture.Width * scale, p_picture.Height * scale);
                };
                preview.Document = doc;
                // Mono's preview dialog (a ToolBar) does not print from its Print button and leaves its own controller on doc.
                foreach (Control c in preview.Controls) if (c is ToolBar bar)
                    bar.ButtonClick += (sender, e) => { if (e.Button.ToolTipText == "Print") { doc.PrintController = new StandardPrintController(); doc.Print(); } };
                preview.ShowDialog();
            }
        }

        // ---------- Windows shell
        public static bool associateFileExtension(string p_extension, string p_progId, string p_description, string p_icon, string p_application, bool p_allUsers) {
            try {
                RegistryKey root = (p_allUsers ? Registry.LocalMachine : Registry.CurrentUser).CreateSubKey(@"Software\Classes");
                // The extension's default value names the ProgID; the ProgID key holds the
                // description, the icon and the open command.
                using (RegistryKey ext = root.CreateSubKey(p_extension)) ext.SetValue("", p_progId);
                using (RegistryKey prog = root.CreateSubKey(p_progId)) {
                    prog.SetValue("", p_description);
                    using (RegistryKey icon = prog.CreateSubKey("DefaultIcon")) icon.SetValue("", p_icon == "" ? p_application + ",0" : p_icon);
                    // Quoting both the program and %1 keeps paths with spaces as single arguments.
                    using (RegistryKey cmd = prog.CreateSubKey(@"shell\open\command")) cmd.SetValue("", "\"" + p_application + "\" \"%1\"");
                }
                root.Close();
                return true;
            } catch {
                return false;
            }
        }

        // p_area is "bottom,left,top,right" (min lat, min lon, max lat, max lon)
        public static bool startJosmBatFile(string p_area) {
            try {
                // Every call overwrites the same file in the temp folder.
                string batFile = Path.Combine(Path.GetTempPath(), "velmelix_josm.bat");
                // cd /d changes the drive as well as the folder; the empty "" after start is its
                // window-title argument.
                File.WriteAllLines(batFile, new string[] {
                    "@echo off",
                    "cd /d \"" + velmelix.MainForm.josmInstallFolder + "\"",
                    "start \"\" javaw -jar josm-tested.jar --download=" + p_area
                });
                velmelix.InternetConnection.OpenLink(batFile);
                // True only means the batch file was written and handed on, not that JOSM started.
                return true;
            } catch {
                return false;
            }
        }
    }
}
