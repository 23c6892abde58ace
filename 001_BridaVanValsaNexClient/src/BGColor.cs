/*
 * Seven background color choices; Transparent comes first, so it is the zero default.
 */
namespace BridaVan.ValsaNex.Client
{
    public enum BGColor
    {
        Transparent,
        ColorOne,
        ColorTwo,
        ColorThree,
        ColorFour,
        ColorFive,
        ColorSix,
    }
}
