/*
 * Holds the same twelve style names in the same order, so each member matches RichTextboxStyles'
 * value, 0 through 11.
 */
namespace QuaneLio
{
    public enum RichTextboxStylesForPhoton
    {
        Bodytext,
        Heading1,
        Heading2,
        Heading3,
        Label,
        Big,
        Photo1Header,
        Photo2Header,
        Photo1Info,
        Photo2Info,
        InfoHeader,
        Attention,
    }

}
