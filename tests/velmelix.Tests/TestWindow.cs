using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace velmelix.Tests
{
    /// <summary>
    /// What the window tests share: a fresh data folder, the main window opened as the start opens it,
    /// reflection on its private members, answering modal windows, and the local web-service stand-in.
    /// </summary>
    static class TestWindow
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Points the program's ini files and databases at a new temp folder and returns it; empties MainForm's static overlays.</summary>
        public static string UseTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Program.Velmelix_iniFile = Path.Combine(folder, "velmelix.ini");
            Program.Velmelix_databaseFile = Path.Combine(folder, "velmelix.db");
            Program.Crossmapzz_iniFile = Path.Combine(folder, "crossmapzz.ini");
            // MainForm's overlays and selected area are static: a new window starts empty, as at the program's start,
            // whatever an earlier test left on them.
            MainForm.MainMapSelectedArea = GMap.NET.RectLatLng.Empty;
            foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.GetValue(null) is GMap.NET.WindowsForms.GMapOverlay overlay)
                {
                    overlay.Markers.Clear();
                    overlay.Routes.Clear();
                    overlay.Polygons.Clear();
                }
            }
            return folder;
        }

        /// <summary>Opens the main window with a licensed edition, on a fresh data folder.</summary>
        public static MainForm Open(params string[] p_args)
        {
            UseTempFolder();
            Program.versionInfo = 3;
            MainForm form = new MainForm(p_args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static object Field(object p_target, string p_name)
        {
            Type type = p_target as Type ?? p_target.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(p_name, All);
                if (f != null) return f.GetValue(p_target is Type ? null : p_target);
                PropertyInfo p = type.GetProperty(p_name, All);
                if (p != null) return p.GetValue(p_target is Type ? null : p_target);
            }
            throw new MissingMemberException(p_name);
        }

        /// <summary>Calls a (private, maybe inherited) method by name; p_target may be a Type for a static one.</summary>
        public static object Call(object p_target, string p_method, params object[] p_args)
        {
            Type type = p_target as Type ?? p_target.GetType();
            try
            {
                MethodInfo method = null;
                for (; method == null; type = type.BaseType) method = type.GetMethod(p_method, All);
                return method.Invoke(p_target is Type ? null : p_target, p_args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Drags the mouse over p_control from p_from to p_to with p_button held, through its own mouse handlers (hover, press, move, release).</summary>
        public static void Drag(Control p_control, MouseButtons p_button, System.Drawing.Point p_from, System.Drawing.Point p_to)
        {
            Call(p_control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p_from.X, p_from.Y, 0));
            Call(p_control, "OnMouseDown", new MouseEventArgs(p_button, 1, p_from.X, p_from.Y, 0));
            Call(p_control, "OnMouseMove", new MouseEventArgs(p_button, 0, p_to.X, p_to.Y, 0));
            Call(p_control, "OnMouseUp", new MouseEventArgs(p_button, 1, p_to.X, p_to.Y, 0));
        }

        /// <summary>Runs p_action while a timer hands each visible window titled p_title to p_answer; returns how often it did.</summary>
        public static int WithModal(string p_title, Action<Form> p_answer, Action p_action)
        {
            int seen = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Text == p_title && f.Visible) { seen++; p_answer(f); break; }
                    }
                };
                timer.Start();
                p_action();
            }
            return seen;
        }

        static string services;

        /// <summary>Starts the web-service stand-in (stubs/WebServices) once and points VELMELIX_SERVICES at it.</summary>
        public static string StartServices()
        {
            if (services == null)
            {
                System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                services = WebServices.Server.Start(port);
            }
            Environment.SetEnvironmentVariable("VELMELIX_SERVICES", services);
            return services;
        }
    }
}
