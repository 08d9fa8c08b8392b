/*
 * Link kinds, each tagged with a readable Description attribute from System.ComponentModel.
 */
using System.ComponentModel;
namespace QuaneLio
{
    #region The Enums

    public enum LinkTypes
    {
        [Description("Any file with an name that ends in .exe or  .com")]
        Program,
        [Description("A content file (text, photograph, music, video, etc...")]
        Document,
        [Description("A file with a name that starts with http or www")]
        WebPage,
        [Description("A file system directory or folder")]
        Directory,
        /// <summary>
        /// None has an empty description and the value 9, so the values 4 through 8 go unused.
        /// </summary>
        [Description("")]
        None = 9
    }

    #endregion The Enums
}
