/*
 * Builds the list-cell template for one payment row on the phone transaction page. The row is a
 * three-column grid: a payment-method icon stack, a description text stack, and an amount stack
 * that ends in a balance. A separator line runs across the bottom of the row. Every shown value,
 * color and font size comes from a binding against the cell's binding context, so this code sets
 * only layout and binding paths and reads no data while building.
 */
using Xamarin.Forms;
using SVG.Forms.Plugin.Abstractions;

using BridaVan.ValsaNex.Client.Views;

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone
{
	public partial class SquareTransactionPage : ContentPage
	{
		/// <summary>
		/// Static and free of page state, so each call returns a new, independent cell tree.
		/// </summary>
		private static object LoadPaymentCellTemplate ()
		{
			var cell = new ExtendedViewCell ();
			// Sets the cell's selected background color to transparent through its bindable
			// property rather than leaving the default.
			cell.SetValue (ExtendedViewCell.SelectedBackgroundColorProperty, Color.Transparent);

			var rowGrid = new Grid {
				ColumnSpacing = 9
			};
			// The fixed 58-unit column matches the icon stack's WidthRequest of 58. The star
			// column gets the width left after the 58-unit column, the auto-sized amount column
			// and the 9-unit gaps are measured.
			rowGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (58) });
			rowGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			rowGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			// Payment method column
			var iconStack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				WidthRequest = 58,
				HeightRequest = 58,
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness (10, 12, 0, 0),
				Spacing = 0
			};

			var cashIcon = new SvgImage {
				WidthRequest = 36,
				HeightRequest = 25.852,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			// Both icons draw from the assembly under SVG.SvgAssembly and differ only in path and
			// visibility flag. If ShowCashIcon and ShowCreditCardIcon are both true, the two icons
			// stack vertically.
			cashIcon.SetBinding (SvgImage.SvgAssemblyProperty, "SVG.SvgAssembly");
			cashIcon.SetBinding (SvgImage.SvgPathProperty, "SVG.CashColorSix");
			cashIcon.SetBinding (VisualElement.IsVisibleProperty, "ShowCashIcon");
			iconStack.Children.Add (cashIcon);

			var creditCardIcon = new SvgImage {
				WidthRequest = 36,
				HeightRequest = 21.358,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			creditCardIcon.SetBinding (SvgImage.SvgAssemblyProperty, "SVG.SvgAssembly");
			creditCardIcon.SetBinding (SvgImage.SvgPathProperty, "SVG.CreditCardColorSix");
			creditCardIcon.SetBinding (VisualElement.IsVisibleProperty, "ShowCreditCardIcon");
			iconStack.Children.Add (creditCardIcon);

			var cardBrandLabel = new Label {
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness (0, 3, 0, 0)
			};
			cardBrandLabel.SetBinding (Label.TextProperty, "CardBrand");
			cardBrandLabel.SetBinding (Label.TextColorProperty, "TextColor");
			// Font sizes resolve through the FontSize object on the binding context. If a path is
			// missing there, the binding does not apply and the label keeps its default size.
			cardBrandLabel.SetBinding (Label.FontSizeProperty, "FontSize.Twelve");
			iconStack.Children.Add (cardBrandLabel);

			var cardLastFourLabel = new Label {
				HorizontalOptions = LayoutOptions.Center
			};
			cardLastFourLabel.SetBinding (Label.TextProperty, "CardLastFour");
			cardLastFourLabel.SetBinding (Label.TextColorProperty, "TextColor");
			cardLastFourLabel.SetBinding (Label.FontSizeProperty, "FontSize.Ten");
			iconStack.Children.Add (cardLastFourLabel);

			// No column is set here, so the stack takes the default column 0 and row 0.
			rowGrid.Children.Add (iconStack);

			// Description column
			var textStack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Spacing = 3,
				Margin = new Thickness (0, 12, 0, 0)
			};
			// Column 1 is the star column, so long payment or negat text gets the flexible width.
			Grid.SetColumn (textStack, 1);

			var paymentTextLabel = new Label ();
			paymentTextLabel.SetBinding (Label.TextProperty, "PaymentText");
			paymentTextLabel.SetBinding (Label.TextColorProperty, "TextColor");
			paymentTextLabel.SetBinding (Label.FontSizeProperty, "FontSize.Fourteen");
			textStack.Children.Add (paymentTextLabel);

			var negatTextLabel = new Label ();
			negatTextLabel.SetBinding (Label.TextProperty, "NegatText");
			negatTextLabel.SetBinding (Label.TextColorProperty, "TextColor");
			negatTextLabel.SetBinding (Label.FontSizeProperty, "FontSize.Fourteen");
			textStack.Children.Add (negatTextLabel);

			rowGrid.Children.Add (textStack);

			// Amount column
			var amountStack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Spacing = 3,
				Margin = new Thickness (0, 12, 10, 0)
			};
			Grid.SetColumn (amountStack, 2);

			var paymentAmountLabel = new Label ();
			paymentAmountLabel.SetBinding (Label.TextProperty, "PaymentAmount");
			paymentAmountLabel.SetBinding (Label.TextColorProperty, "TextColor");
			paymentAmountLabel.SetBinding (Label.FontSizeProperty, "FontSize.Fourteen");
			amountStack.Children.Add (paymentAmountLabel);

			var negatAmountLabel = new Label ();
			negatAmountLabel.SetBinding (Label.TextProperty, "NegatAmount");
			negatAmountLabel.SetBinding (Label.TextColorProperty, "TextColor");
			negatAmountLabel.SetBinding (Label.FontSizeProperty, "FontSize.Fourteen");
			amountStack.Children.Add (negatAmountLabel);

			// A 1-unit-high grid serves as a rule line between the negat amount and the balance,
			// colored by Theme.ColorSix.
			var amountSeparator = new Grid {
				HeightRequest = 1
			};
			amountSeparator.SetBinding (VisualElement.BackgroundColorProperty, "Theme.ColorSix");
			amountStack.Children.Add (amountSeparator);

			var balanceAmountLabel = new Label ();
			balanceAmountLabel.SetBinding (Label.TextProperty, "BalanceAmount");
			balanceAmountLabel.SetBinding (Label.TextColorProperty, "TextColor");
			balanceAmountLabel.SetBinding (Label.FontSizeProperty, "FontSize.Fourteen");
			amountStack.Children.Add (balanceAmountLabel);

			rowGrid.Children.Add (amountStack);

			// Row separator
			var rowSeparator = new Grid {
				HeightRequest = 1,
				VerticalOptions = LayoutOptions.End
			};
			// No row definitions are added, so this separator shares row 0 with the content. With
			// VerticalOptions End it sits along the bottom edge of the row and spans all three
			// columns instead of taking its own row.
			Grid.SetColumnSpan (rowSeparator, 3);
			rowSeparator.SetBinding (VisualElement.BackgroundColorProperty, "Theme.ColorSeven");
			rowGrid.Children.Add (rowSeparator);

			cell.View = rowGrid;
			return cell;
		}
	}
}
