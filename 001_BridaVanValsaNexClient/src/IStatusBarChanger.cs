/*
 * Contract with one method, ChangeColor, taking an RGBColor and returning nothing.
 */
namespace BridaVan.ValsaNex.Client
{
    public interface IStatusBarChanger
    {
        void ChangeColor(RGBColor rgbColor);
    }
}
