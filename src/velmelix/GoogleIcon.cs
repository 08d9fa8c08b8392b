using System;
using System.Drawing;

namespace velmelix
{
    /// <summary>
    /// Represents Google map marker icon.
    /// </summary>
    public class GoogleIcon
    {
        /// <summary>
        /// Icon type string.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Icon URI.
        /// </summary>
        public Uri Uri { get; set; }

        /// <summary>
        /// Cached <see cref="Bitmap"/>.
        /// </summary>
        public Bitmap IconBitmap { get; set; }
    }
}
