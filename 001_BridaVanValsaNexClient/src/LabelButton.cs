using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client
{
    /// <summary>
    /// A menu entry's title; the Button laid over it takes the tap.
    /// </summary>
    public class LabelButton : Label
    {
    }
}
