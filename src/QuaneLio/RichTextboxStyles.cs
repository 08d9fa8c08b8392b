/*
 * Named text styles for a rich text box, numbered 0 through 11 in declaration order.
 */
namespace QuaneLio
{
    public enum RichTextboxStyles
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
