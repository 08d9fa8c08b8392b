/*
 * Gives typed access to four arrow images. On every read, each property asks one shared
 * ResourceManager for the named object and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace velmelix.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx, by name.
    /// </summary>
    internal static class Resources
    {
        static readonly ResourceManager resourceManager = new ResourceManager("velmelix.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// An unknown name yields null, because GetObject returns null when no resource has that
        /// name.
        /// </summary>
        internal static Bitmap arrow_up => (Bitmap)resourceManager.GetObject("arrow_up");
        internal static Bitmap arrow_down => (Bitmap)resourceManager.GetObject("arrow_down");
        internal static Bitmap arrow_left => (Bitmap)resourceManager.GetObject("arrow_left");
        internal static Bitmap arrow_right => (Bitmap)resourceManager.GetObject("arrow_right");
    }
}
