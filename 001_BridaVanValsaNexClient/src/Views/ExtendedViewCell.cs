/*
 * Adds a bindable SelectedBackgroundColor, defaulting to Color.Default, to ViewCell; the class
 * only stores the value and does no drawing itself.
 */
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Views
{
    public class ExtendedViewCell : ViewCell
    {
        /// <summary>
        /// The name passed through nameof must match the property below for bindings and XAML to
        /// resolve it.
        /// </summary>
        public static readonly BindableProperty SelectedBackgroundColorProperty = BindableProperty.Create(
            nameof(SelectedBackgroundColor),
            typeof(Color),
            typeof(ExtendedViewCell),
            Color.Default);

        public Color SelectedBackgroundColor
        {
            get { return (Color)GetValue(SelectedBackgroundColorProperty); }
            set { SetValue(SelectedBackgroundColorProperty, value); }
        }
    }
}
