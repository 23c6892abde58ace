using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
	public partial class FooterView : ContentView
	{
		public FooterView()
		{
			InitializeComponent ();
			// BridaVanLabel exists only after InitializeComponent has loaded the XAML, so styling
			// must follow it.
			BridaVanLabel.FontSize = FontSize.Instance.Nine;
			BridaVanLabel.TextColor = Color.FromHex(Theme.Instance.Black);
		}

		/// <summary>
		/// Callers on dark backgrounds switch the label to ColorFour; nothing switches it back.
		/// </summary>
		public void UseLightText(){
			BridaVanLabel.TextColor = Color.FromHex(Theme.Instance.ColorFour);
		}
	}
}
