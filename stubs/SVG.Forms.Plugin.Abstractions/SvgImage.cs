// Stand-in for the Xam.Plugins.Forms.Svg package (SVG.Forms.Plugin.Abstractions): only the members this app calls.
using System.IO;
using System.Reflection;
using Xamarin.Forms;

namespace SVG.Forms.Plugin.Abstractions
{
    /// <summary>
    /// An Image whose source is an SVG embedded resource. With no renderer here, the bytes are
    /// only handed to Source; nothing draws them.
    /// </summary>
    public class SvgImage : Image
    {
        public static readonly BindableProperty SvgAssemblyProperty =
            BindableProperty.Create(nameof(SvgAssembly), typeof(Assembly), typeof(SvgImage), null, propertyChanged: OnSvgChanged);

        public static readonly BindableProperty SvgPathProperty =
            BindableProperty.Create(nameof(SvgPath), typeof(string), typeof(SvgImage), null, propertyChanged: OnSvgChanged);

        public Assembly SvgAssembly
        {
            get => (Assembly)GetValue(SvgAssemblyProperty);
            set => SetValue(SvgAssemblyProperty, value);
        }

        /// <summary>The embedded resource name, e.g. "BridaVan.ValsaNex.Client.Icons.add.svg".</summary>
        public string SvgPath
        {
            get => (string)GetValue(SvgPathProperty);
            set => SetValue(SvgPathProperty, value);
        }

        static void OnSvgChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var image = (SvgImage)bindable;
            if (image.SvgAssembly == null || string.IsNullOrEmpty(image.SvgPath))
                return;

            // A missing resource leaves Source null instead of throwing.
            byte[] bytes;
            using (var stream = image.SvgAssembly.GetManifestResourceStream(image.SvgPath))
            {
                if (stream == null)
                {
                    image.Source = null;
                    return;
                }
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                bytes = copy.ToArray();
            }
            image.Source = ImageSource.FromStream(() => new MemoryStream(bytes));
        }
    }
}
