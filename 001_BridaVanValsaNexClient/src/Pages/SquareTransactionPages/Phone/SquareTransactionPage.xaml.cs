using BridaVan.ValsaNex.Client.Views;
using SVG.Forms.Plugin.Abstractions;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone
{
    public partial class SquareTransactionPage : ContentPage
    {
        private sealed partial class TransactionCellTemplate
        {
            /// <summary>
            /// Builds one row for the transaction list; each call returns a new cell, so rows never
            /// share views. Every binding path resolves against the row's binding context.
            /// </summary>
            internal object LoadDataTemplate()
            {
                ExtendedViewCell cell = new ExtendedViewCell();
                // A transparent selected background keeps a tapped row showing the grid's own
                // bound BackgroundColor instead of a platform highlight.
                cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Transparent);

                Grid grid = new Grid { ColumnSpacing = 9 };
                grid.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor");
                grid.MinimumHeightRequest = 58;
                // The 58-unit first column matches the icon stack's WidthRequest, so the icons and
                // card text stay centred in a fixed band.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(58) });
                // The star column takes whatever width the icon and amount columns leave, so long
                // reasons wrap here and do not push the amount off screen.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                StackLayout iconStack = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    WidthRequest = 58,
                    HeightRequest = 58,
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10, 12, 0, 0),
                    Spacing = 0
                };

                // Both icons sit in the same stack and are shown or hidden by ShowCashIcon and
                // ShowCreditCardIcon; if both are true, both are stacked, and if both are false,
                // the brand text moves up.
                SvgImage cashIcon = new SvgImage();
                cashIcon.SetBinding(SvgImage.SvgAssemblyProperty, "SVG.SvgAssembly");
                cashIcon.SetBinding(SvgImage.SvgPathProperty, "SVG.CashColorSix");
                cashIcon.WidthRequest = 36;
                // Width and height keep the drawing's aspect ratio: 36 by 25.852 is about 1.39 to
                // 1, while the card icon's 36 by 21.358 is about 1.69 to 1.
                cashIcon.HeightRequest = 25.852;
                cashIcon.HorizontalOptions = LayoutOptions.Center;
                cashIcon.VerticalOptions = LayoutOptions.Center;
                cashIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowCashIcon");
                iconStack.Children.Add(cashIcon);

                SvgImage creditCardIcon = new SvgImage();
                creditCardIcon.SetBinding(SvgImage.SvgAssemblyProperty, "SVG.SvgAssembly");
                creditCardIcon.SetBinding(SvgImage.SvgPathProperty, "SVG.CreditCardColorSix");
                creditCardIcon.WidthRequest = 36;
                creditCardIcon.HeightRequest = 21.358;
                creditCardIcon.HorizontalOptions = LayoutOptions.Center;
                creditCardIcon.VerticalOptions = LayoutOptions.Center;
                creditCardIcon.SetBinding(VisualElement.IsVisibleProperty, "ShowCreditCardIcon");
                iconStack.Children.Add(creditCardIcon);

                Label brandLabel = new Label();
                brandLabel.SetBinding(Label.TextProperty, "CardBrand");
                brandLabel.SetBinding(Label.TextColorProperty, "TextColor");
                brandLabel.HorizontalOptions = LayoutOptions.Center;
                brandLabel.SetBinding(Label.FontSizeProperty, "FontSize.Twelve");
                brandLabel.Margin = new Thickness(0, 3, 0, 0);
                iconStack.Children.Add(brandLabel);

                Label lastFourLabel = new Label();
                lastFourLabel.SetBinding(Label.TextProperty, "CardLastFour");
                lastFourLabel.SetBinding(Label.TextColorProperty, "TextColor");
                lastFourLabel.HorizontalOptions = LayoutOptions.Center;
                lastFourLabel.SetBinding(Label.FontSizeProperty, "FontSize.Ten");
                iconStack.Children.Add(lastFourLabel);

                grid.Children.Add(iconStack);

                StackLayout detailsStack = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 3,
                    Margin = new Thickness(0, 12)
                };
                // With no Grid.SetRow calls, every child lands in row 0, so the columns line up
                // side by side in a single row.
                Grid.SetColumn(detailsStack, 1);

                Label dateLabel = new Label();
                dateLabel.SetBinding(Label.TextProperty, "Date");
                dateLabel.SetBinding(Label.TextColorProperty, "TextColor");
                dateLabel.SetBinding(Label.FontSizeProperty, "FontSize.Fourteen");
                detailsStack.Children.Add(dateLabel);

                Label statusLabel = new Label();
                statusLabel.SetBinding(Label.TextProperty, "Status");
                statusLabel.SetBinding(Label.TextColorProperty, "TextColor");
                statusLabel.SetBinding(Label.FontSizeProperty, "FontSize.Thirteen");
                detailsStack.Children.Add(statusLabel);

                Label reasonLabel = new Label();
                reasonLabel.SetBinding(Label.TextProperty, "Reason");
                reasonLabel.SetBinding(Label.TextColorProperty, "TextColor");
                reasonLabel.SetBinding(Label.FontSizeProperty, "FontSize.Thirteen");
                // CharacterWrap lets a reason with no spaces still break inside the narrow star
                // column.
                reasonLabel.LineBreakMode = LineBreakMode.CharacterWrap;
                detailsStack.Children.Add(reasonLabel);

                grid.Children.Add(detailsStack);

                Label amountLabel = new Label();
                amountLabel.SetBinding(Label.TextProperty, "RefundAmount");
                Grid.SetColumn(amountLabel, 2);
                amountLabel.SetBinding(Label.TextColorProperty, "TextColor");
                amountLabel.SetBinding(Label.FontSizeProperty, "FontSize.Fourteen");
                amountLabel.Margin = new Thickness(0, 12, 10, 0);
                grid.Children.Add(amountLabel);

                // The separator also sits in row 0; spanning all three columns and aligned to End,
                // it draws a 1-unit line along the bottom of the row.
                BoxView separator = new BoxView { HeightRequest = 1 };
                Grid.SetColumnSpan(separator, 3);
                separator.SetBinding(VisualElement.BackgroundColorProperty, "Theme.ColorSeven");
                separator.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(separator);

                cell.View = grid;
                return cell;
            }
        }
    }
}
