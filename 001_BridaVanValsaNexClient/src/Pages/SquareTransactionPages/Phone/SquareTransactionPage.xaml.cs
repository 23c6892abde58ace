/*
 * Shows one payment transaction on a phone page with three tabs: a summary, the tenders (payments)
 * and the refunds. The constructor wires the header, tab and list events and makes the page its
 * own binding context. It then subscribes to customer-updated and refund-created messages, calls
 * Load to fill the page from the controller's local data, and calls SyncWithServer to refresh in
 * the background. Load rebuilds both row lists and recomputes the three totals, and every path
 * that changes the data calls it again on the main thread. The properties raise change
 * notifications so the XAML and the refund row template refresh.
 */
using BridaVan.ValsaNex.Client.Views;
using SVG.Forms.Plugin.Abstractions;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone
{
    public partial class SquareTransactionPage : ContentPage
    {
        /// <summary>
        /// Source of all data on this page (tenders, refunds, tender lookup, location) and of the
        /// server sync; created once in the constructor and reused by every Load.
        /// </summary>
        private global::BridaVan.ValsaNex.Client.Controllers.SquareTransactionController _controller;

        /// <summary>
        /// Set once in the constructor before the binding context is assigned, because the customer
        /// and date getters dereference it as soon as bindings evaluate. Its Customer can later be
        /// replaced by the customer-updated handler.
        /// </summary>
        private readonly global::BridaVan.ValsaNex.Client.Models.Transaction _transaction;

        /// <summary>
        /// This field and the five below back the values Load computes. Write them only through
        /// their property setters, or the bound views will not refresh.
        /// </summary>
        private string _locationName;

        private string _totalPayments;

        private string _totalRefunds;

        private string _totalBalance;

        private System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel> _squareTenderCellViewModels;

        private System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel> _squareRefundCellViewModels;

        /// <summary>
        /// SVG, Theme and FontSize hand out shared instances so the page's bindings can use paths
        /// such as "SVG.x" or "FontSize.x" against this page.
        /// </summary>
        public global::BridaVan.ValsaNex.Client.SVG SVG {
            get {
                return global::BridaVan.ValsaNex.Client.SVG.Instance;
            }
        }
        
        public global::BridaVan.ValsaNex.Client.Theme Theme {
            get {
                return global::BridaVan.ValsaNex.Client.Theme.Instance;
            }
        }
        
        public global::BridaVan.ValsaNex.Client.FontSize FontSize {
            get {
                return global::BridaVan.ValsaNex.Client.FontSize.Instance;
            }
        }        
        
        /// <summary>
        /// Null when the transaction has no customer, so the bound image receives no URL.
        /// </summary>
        public string CustomerPictureUrl {
            get {
                if ((_transaction.Customer == null)) {
                    return null;
                }
                return _transaction.Customer.GetPictureUrl();
            }
        }
        
        public string CustomerName {
            get {
                // A transaction without a customer is shown with this fixed placeholder name.
                if ((_transaction.Customer == null)) {
                    return "[Walkin Customer]";
                }
                return _transaction.Customer.GetFullName();
            }
        }
        
        public string TransactionDate {
            get {
                // "f" is the standard full-date, short-time pattern, formatted with the current
                // culture.
                return _transaction.DisplayDate.ToString("f");
            }
        }
        
        public string LocationName {
            get {
                return this._locationName;
            }
            set {
                // Each setter stores the value and then raises a notification under the property's
                // own name. The string must match the property name exactly, or bindings will not
                // update.
                this._locationName = value;
                this.OnPropertyChanged("LocationName");
            }
        }
        
        public string TotalPayments {
            get {
                return this._totalPayments;
            }
            set {
                this._totalPayments = value;
                this.OnPropertyChanged("TotalPayments");
            }
        }
        
        public string TotalRefunds {
            get {
                return this._totalRefunds;
            }
            set {
                this._totalRefunds = value;
                this.OnPropertyChanged("TotalRefunds");
            }
        }
        
        public string TotalBalance {
            get {
                return this._totalBalance;
            }
            set {
                this._totalBalance = value;
                this.OnPropertyChanged("TotalBalance");
            }
        }
        
        public global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel> SquareTenderCellViewModels {
            get {
                return this._squareTenderCellViewModels;
            }
            set {
                this._squareTenderCellViewModels = value;
                this.OnPropertyChanged("SquareTenderCellViewModels");
            }
        }
        
        public global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel> SquareRefundCellViewModels {
            get {
                return this._squareRefundCellViewModels;
            }
            set {
                this._squareRefundCellViewModels = value;
                this.OnPropertyChanged("SquareRefundCellViewModels");
            }
        }
        
        /// <summary>
        /// Hides the base IsBusy so that setting it also raises a notification under "IsBusy"; the
        /// value itself is still stored on the base page.
        /// </summary>
        public new bool IsBusy {
            get
            {
                return base.IsBusy;
            }
            set
            {
                base.IsBusy = value;
                this.OnPropertyChanged("IsBusy");
            }
        }
        
        public SquareTransactionPage(global::BridaVan.ValsaNex.Client.Models.Transaction transaction) {
            // Must run first: the named elements used below (HeaderView, NavigationView, the
            // buttons and lists) exist only after it.
            this.InitializeComponent();
            // The system navigation bar is hidden; HeaderView supplies the menu, sync and back
            // buttons instead.
            global::Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            
            this.NavigationView.Init(base.Navigation);
            
            this.HeaderView.Init(true);
            
            // The header's menu button opens the side navigation view, which was given this page's
            // Navigation just above.
            this.HeaderView.HeaderButton_Tapped += this.NavigationView.ShowNavigationView;
            
            this.HeaderView.HeaderSyncButton_Tapped += ((object sender, global::System.EventArgs e) => {
                    SyncWithServer();
                });
            
            this.HeaderView.HeaderBackButton_Tapped += ((object sender, global::System.EventArgs e) => {
                    // Back pops this page with animation; the returned task is not awaited.
                    base.Navigation.PopAsync(true);
                });
            
            // Assigned before BindingContext and Load, both of which read the transaction.
            this._transaction = transaction;
            _controller = new global::BridaVan.ValsaNex.Client.Controllers.SquareTransactionController();
            // The tab headers get tap recognizers rather than Clicked events, so each one needs
            // its own TapGestureRecognizer added to its GestureRecognizers.
            global::Xamarin.Forms.TapGestureRecognizer summaryTap = new global::Xamarin.Forms.TapGestureRecognizer();
            summaryTap.Tapped += this.SummaryButton_Tapped;
            this.SummaryButton.GestureRecognizers.Add(summaryTap);
            global::Xamarin.Forms.TapGestureRecognizer paymentsTap = new global::Xamarin.Forms.TapGestureRecognizer();
            paymentsTap.Tapped += this.PaymentsButton_Tapped;
            this.PaymentsButton.GestureRecognizers.Add(paymentsTap);
            global::Xamarin.Forms.TapGestureRecognizer refundsTap = new global::Xamarin.Forms.TapGestureRecognizer();
            refundsTap.Tapped += this.RefundsButton_Tapped;
            this.RefundsButton.GestureRecognizers.Add(refundsTap);
            global::Xamarin.Forms.TapGestureRecognizer customerTap = new global::Xamarin.Forms.TapGestureRecognizer();
            customerTap.Tapped += this.OnCustomerButtonClicked;
            this.CustomerButton.GestureRecognizers.Add(customerTap);
            this.IssueRefundButton.Clicked += this.OnMakeRefundButtonClicked;
            // Payment rows come from LoadPaymentCellTemplate on this page, and refund rows from
            // the nested RefundCellTemplate. Each row binds to its own cell view model, not to the
            // page.
            this.PaymentListView.ItemTemplate = new DataTemplate(LoadPaymentCellTemplate);
            this.RefundListView.ItemTemplate = new DataTemplate(new RefundCellTemplate().LoadDataTemplate);
            // Clears the selection at once so a tapped row does not stay highlighted; rows have no
            // tap action.
            this.PaymentListView.ItemSelected += ((object sender, global::Xamarin.Forms.SelectedItemChangedEventArgs e) => {
                    PaymentListView.SelectedItem = null;
                });
            this.RefundListView.ItemSelected += ((object sender, global::Xamarin.Forms.SelectedItemChangedEventArgs e) => {
                    RefundListView.SelectedItem = null;
                });
            // The page binds to itself, so the XAML binding paths name this class's properties.
            this.BindingContext = this;
            // Subscriptions are keyed on this page instance as subscriber; both handlers marshal
            // their work onto the main thread.
            global::Xamarin.Forms.MessagingCenter.Subscribe<global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch, global::BridaVan.ValsaNex.Client.Models.Customer>(this, global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);
            global::Xamarin.Forms.MessagingCenter.Subscribe<global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch, global::BridaVan.ValsaNex.Client.Models.SquareIssueRefund>(this, global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch.SquareRefundCreatedMsgKey, MessageDispatch_RefundCreated);
            // Load shows whatever the controller already holds right away. SyncWithServer then
            // refreshes in the background and calls Load again only when it reports success.
            Load();
            SyncWithServer();
        }
        
        /// <summary>
        /// The refund payload is not read; the page simply rebuilds everything from the controller
        /// so the new refund and the changed totals both appear.
        /// </summary>
        private void MessageDispatch_RefundCreated(global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch sender, global::BridaVan.ValsaNex.Client.Models.SquareIssueRefund squareIssueRefund) {
            global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                try {
                    Load();
                }catch(global::System.Exception) {
                }
            });
        }
        
        /// <summary>
        /// Applies an updated customer only when it is the customer already attached to this
        /// transaction, then refreshes the two customer-derived bindings.
        /// </summary>
        private void MessageDispatch_CustomerUpdated(global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch sender, global::BridaVan.ValsaNex.Client.Models.Customer customer) {
            global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                try {
                    // An incoming customer that is null or has an empty GUID cannot be matched, so
                    // it is ignored.
                    if (((customer == null) 
                                || (customer.GUID == global::System.Guid.Empty))) {
                        return;
                    }
                    // A walk-in transaction, or one whose customer has an empty GUID, never picks
                    // up customer updates.
                    if (((_transaction.Customer == null) 
                                || (_transaction.Customer.GUID == global::System.Guid.Empty))) {
                        return;
                    }
                    if ((_transaction.Customer.GUID != customer.GUID)) {
                        return;
                    }
                    // Replacing the object is enough, because CustomerPictureUrl and CustomerName
                    // recompute from _transaction.Customer on every read.
                    _transaction.Customer = customer;
                    OnPropertyChanged("CustomerPictureUrl");
                    OnPropertyChanged("CustomerName");
                }catch(global::System.Exception) {
                }
            });
        }
        
        /// <summary>
        /// Rebuilds the page state from the controller: tender rows and the payment total, refund
        /// rows and the refund total, the location name, then the three formatted totals. It runs
        /// on the main thread, because it sets bound properties and may show alerts or navigate.
        /// </summary>
        private void Load() {
            try {
                int totalPayments = 0;
                int totalRefunds = 0;
                // Stays NotSet when there are no tenders, and all three totals are then formatted
                // with NotSet.
                global::BridaVan.ValsaNex.Client.Enums.Currency currency = global::BridaVan.ValsaNex.Client.Enums.Currency.NotSet;
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.Models.SquareTender> tenders = _controller.GetTenders(_transaction);
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel> squareTenderCellViewModels = new global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel>();
                foreach (global::BridaVan.ValsaNex.Client.Models.SquareTender tender in tenders) {
                    totalPayments = (totalPayments + tender.amount_money);
                    // Overwritten on each pass, so the currency of the last tender is the one used
                    // to format every total, refunds included.
                    currency = tender.amount_currency;
                    global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel squareTenderCellViewModel = new global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel(tender);
                    squareTenderCellViewModels.Add(squareTenderCellViewModel);
                }
                SquareTenderCellViewModels = squareTenderCellViewModels;
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.Models.SquareRefund> refunds = _controller.GetRefunds(_transaction);
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel> squareRefundCellViewModels = new global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel>();
                foreach (global::BridaVan.ValsaNex.Client.Models.SquareRefund refund in refunds) {
                    // Refund amounts are added as plain integers, in the same units as the tender
                    // amounts, with no currency check.
                    totalRefunds = (totalRefunds + refund.amount_money);
                    // Looks up the tender this refund belongs to, so the row can show the card or
                    // cash details alongside the refund.
                    global::BridaVan.ValsaNex.Client.Models.SquareTender refundTender = _controller.GetTender(refund);
                    global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel squareRefundCellViewModel = new global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel(refund, refundTender);
                    squareRefundCellViewModels.Add(squareRefundCellViewModel);
                }
                SquareRefundCellViewModels = squareRefundCellViewModels;
                global::BridaVan.ValsaNex.Client.Models.SquareLocation location = _controller.GetLocation(_transaction);
                // A missing location leaves LocationName null instead of throwing.
                LocationName = location?.name;
                TotalPayments = global::BridaVan.ValsaNex.Client.Enums.CurrencyExtension.ToDisplay(currency, totalPayments);
                TotalRefunds = global::BridaVan.ValsaNex.Client.Enums.CurrencyExtension.ToDisplay(currency, totalRefunds);
                // Balance is payments minus refunds, before formatting. Example: tenders of 1500
                // and 500 with one refund of 300 give payments 2000, refunds 300 and balance 1700,
                // and each is passed to ToDisplay with the last tender's currency.
                TotalBalance = global::BridaVan.ValsaNex.Client.Enums.CurrencyExtension.ToDisplay(currency, (totalPayments - totalRefunds));
            }catch(global::BridaVan.ValsaNex.Client.ModalException ex) {
                DisplayAlert(Settings.AppName, ex.Message, "Ok");
            }catch(global::System.UnauthorizedAccessException) {
                base.Navigation.PushAsync(new global::BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage(), true);
            }catch(global::System.Exception) {
                DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
            }
        }
        
        /// <summary>
        /// Starts the header's sync animation on the calling thread, then runs the controller's
        /// sync on a worker task. Every outcome stops the animation on the main thread.
        /// </summary>
        private void SyncWithServer() {
            HeaderView.StartSyncingAnimation();
            global::System.Threading.Tasks.Task.Factory.StartNew(() => {
                try {
                    // Only a successful sync reloads the page. Load runs before the animation
                    // stops, so the new data is in place when the spinner ends.
                    if (_controller.SyncWithServer()) {
                        global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                            Load();
                            HeaderView.StopSyncingAnimation();
                        });
                    }
                    else {
                        // An unsuccessful sync leaves the displayed data unchanged and only stops
                        // the animation.
                        global::Xamarin.Forms.Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                    }
                }catch(global::System.UnauthorizedAccessException) {
                    // An authorization failure stops the animation and then opens the login page.
                    // Both steps run on the main thread, because navigation touches the UI.
                    global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                        HeaderView.StopSyncingAnimation();
                        base.Navigation.PushAsync(new global::BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage(), true);
                    });
                }catch(global::System.Exception) {
                    // Any other failure is not shown to the user; only the animation is stopped.
                    global::Xamarin.Forms.Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                }
            });
        }
        
        /// <summary>
        /// Each tab handler shows exactly one highlighter and one section and hides the other two.
        /// It then fades the chosen section to full opacity and the others to 0 over 250 ms.
        /// </summary>
        private void SummaryButton_Tapped(object sender, global::System.EventArgs e) {
            SummaryLabelHighlighter.IsVisible = true;
            PaymentButtonLabelHighlighter.IsVisible = false;
            RefundsLabelHighlighter.IsVisible = false;
            SummarySection.IsVisible = true;
            PaymentsSection.IsVisible = false;
            RefundsSection.IsVisible = false;
            // The fades are not awaited and run together. Hidden sections are left at opacity 0,
            // so the next time one of them is chosen it fades in from 0.
            SummarySection.FadeTo(1, 250, global::Xamarin.Forms.Easing.CubicIn);
            PaymentsSection.FadeTo(0, 250, global::Xamarin.Forms.Easing.CubicOut);
            RefundsSection.FadeTo(0, 250, global::Xamarin.Forms.Easing.CubicOut);
        }
        
        private void PaymentsButton_Tapped(object sender, global::System.EventArgs e) {
            SummaryLabelHighlighter.IsVisible = false;
            PaymentButtonLabelHighlighter.IsVisible = true;
            RefundsLabelHighlighter.IsVisible = false;
            SummarySection.IsVisible = false;
            PaymentsSection.IsVisible = true;
            RefundsSection.IsVisible = false;
            SummarySection.FadeTo(0, 250, global::Xamarin.Forms.Easing.CubicInOut);
            PaymentsSection.FadeTo(1, 250, global::Xamarin.Forms.Easing.CubicIn);
            RefundsSection.FadeTo(0, 250, global::Xamarin.Forms.Easing.CubicOut);
        }
        
        private void RefundsButton_Tapped(object sender, global::System.EventArgs e) {
            SummaryLabelHighlighter.IsVisible = false;
            PaymentButtonLabelHighlighter.IsVisible = false;
            RefundsLabelHighlighter.IsVisible = true;
            SummarySection.IsVisible = false;
            PaymentsSection.IsVisible = false;
            RefundsSection.IsVisible = true;
            SummarySection.FadeTo(0, 250, global::Xamarin.Forms.Easing.CubicOut);
            PaymentsSection.FadeTo(0, 250, global::Xamarin.Forms.Easing.CubicIn);
            RefundsSection.FadeTo(1, 250, global::Xamarin.Forms.Easing.CubicOut);
            // Only the refunds tab reports an analytics event, under this fixed name.
            global::Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("SalesView RefundsButton_Tapped");
        }

        private sealed partial class RefundCellTemplate
        {
            /// <summary>
            /// Factory passed to DataTemplate for refund rows. It builds a three-column grid: a
            /// fixed 58-unit icon column, a star column for date, status and reason, and an
            /// auto-width column for the amount, with a separator line across the bottom.
            /// </summary>
            internal object LoadDataTemplate()
            {
                ExtendedViewCell cell = new ExtendedViewCell();
                // Transparent selected background, so a tap leaves no visible highlight on the
                // cell.
                cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Transparent);

                Grid grid = new Grid { ColumnSpacing = 9 };
                // Every binding in this cell resolves against the row's SquareRefundCellViewModel.
                // That view model must expose BackgroundColor, TextColor and the other paths used
                // here, including SVG, FontSize and Theme.
                grid.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor");
                grid.MinimumHeightRequest = 58;
                // The 58-unit first column matches the width of the icon stack added to it.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(58) });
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

                SvgImage cashIcon = new SvgImage();
                // Paths such as "SVG.SvgAssembly" are read from the row's view model, not from the
                // page.
                cashIcon.SetBinding(SvgImage.SvgAssemblyProperty, "SVG.SvgAssembly");
                cashIcon.SetBinding(SvgImage.SvgPathProperty, "SVG.CashColorSix");
                cashIcon.WidthRequest = 36;
                cashIcon.HeightRequest = 25.852;
                cashIcon.HorizontalOptions = LayoutOptions.Center;
                cashIcon.VerticalOptions = LayoutOptions.Center;
                // Only one of the cash and credit-card icons should be visible, depending on the
                // view model's ShowCashIcon and ShowCreditCardIcon flags.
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
                // Column 1 is the star column, so the details take all width left over by the icon
                // and amount columns.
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
                // Character wrapping lets a long refund reason break mid-word instead of being cut
                // off.
                reasonLabel.LineBreakMode = LineBreakMode.CharacterWrap;
                detailsStack.Children.Add(reasonLabel);

                grid.Children.Add(detailsStack);

                Label amountLabel = new Label();
                amountLabel.SetBinding(Label.TextProperty, "RefundAmount");
                // Column 2 is auto-sized, so the amount keeps its full width and the details
                // column shrinks instead.
                Grid.SetColumn(amountLabel, 2);
                amountLabel.SetBinding(Label.TextColorProperty, "TextColor");
                amountLabel.SetBinding(Label.FontSizeProperty, "FontSize.Fourteen");
                amountLabel.Margin = new Thickness(0, 12, 10, 0);
                grid.Children.Add(amountLabel);

                BoxView separator = new BoxView { HeightRequest = 1 };
                // Spans all three columns and is placed at the bottom of the row, acting as the
                // divider between refund rows.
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
