#pragma warning disable 1591

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone {
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("/Users/devuser/git/ValsaNex/src/BridaVan.ValsaNex.Client/Pages/SquareTransactio" +
        "nPages/Phone/SquareTransactionPage.xaml")]
    public partial class SquareTransactionPage : global::Xamarin.Forms.ContentPage {
        
        private global::BridaVan.ValsaNex.Client.Controllers.SquareTransactionController _controller;

        private readonly global::BridaVan.ValsaNex.Client.Models.Transaction _transaction;

        private string _locationName;

        private string _totalPayments;

        private string _totalRefunds;

        private string _totalBalance;

        private System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel> _squareTenderCellViewModels;

        private System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel> _squareRefundCellViewModels;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::BridaVan.ValsaNex.Client.Views.Phone.HeaderView HeaderView;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid SummaryButton;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid SummaryLabelHighlighter;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid PaymentsButton;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid PaymentButtonLabelHighlighter;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid RefundsButton;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid RefundsLabelHighlighter;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.ScrollView SummarySection;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid CustomerButton;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::SVG.Forms.Plugin.Abstractions.SvgImage CustomerIcon;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::FFImageLoading.Forms.CachedImage CustomerImage;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid PaymentsSection;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.ListView PaymentListView;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Grid RefundsSection;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.ListView RefundListView;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.Button IssueRefundButton;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::BridaVan.ValsaNex.Client.Views.Phone.NavigationView NavigationView;
        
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
                if ((_transaction.Customer == null)) {
                    return "[Walkin Customer]";
                }
                return _transaction.Customer.GetFullName();
            }
        }
        
        public string TransactionDate {
            get {
                return _transaction.DisplayDate.ToString("f");
            }
        }
        
        public string LocationName {
            get {
                return this._locationName;
            }
            set {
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
        
        public bool IsBusy {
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
            this.InitializeComponent();
            global::Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
            
            this.NavigationView.Init(base.Navigation);
            
            this.HeaderView.Init(true);
            
            this.HeaderView.HeaderButton_Tapped += this.NavigationView.ShowNavigationView;
            
            this.HeaderView.HeaderSyncButton_Tapped += ((object sender, global::System.EventArgs e) => {
                    SyncWithServer();
                });
            
            this.HeaderView.HeaderBackButton_Tapped += ((object sender, global::System.EventArgs e) => {
                    base.Navigation.PopAsync(true);
                });
            
            this._transaction = transaction;
            _controller = new global::BridaVan.ValsaNex.Client.Controllers.SquareTransactionController();
            global::Xamarin.Forms.TapGestureRecognizer __tap_SummaryButton_Tapped_1_tktest = new global::Xamarin.Forms.TapGestureRecognizer();
            __tap_SummaryButton_Tapped_1_tktest.Tapped += this.SummaryButton_Tapped;
            ((global::Xamarin.Forms.View)(this.SummaryButton)).GestureRecognizers.Add(__tap_SummaryButton_Tapped_1_tktest);
            global::Xamarin.Forms.TapGestureRecognizer __tap_PaymentsButton_Tapped_2_tktest = new global::Xamarin.Forms.TapGestureRecognizer();
            __tap_PaymentsButton_Tapped_2_tktest.Tapped += this.PaymentsButton_Tapped;
            ((global::Xamarin.Forms.View)(this.PaymentsButton)).GestureRecognizers.Add(__tap_PaymentsButton_Tapped_2_tktest);
            global::Xamarin.Forms.TapGestureRecognizer __tap_RefundsButton_Tapped_3_tktest = new global::Xamarin.Forms.TapGestureRecognizer();
            __tap_RefundsButton_Tapped_3_tktest.Tapped += this.RefundsButton_Tapped;
            ((global::Xamarin.Forms.View)(this.RefundsButton)).GestureRecognizers.Add(__tap_RefundsButton_Tapped_3_tktest);
            global::Xamarin.Forms.TapGestureRecognizer __tap_CustomerButton_Tapped_4_tktest = new global::Xamarin.Forms.TapGestureRecognizer();
            __tap_CustomerButton_Tapped_4_tktest.Tapped += this.CustomerButton_Tapped;
            ((global::Xamarin.Forms.View)(this.CustomerButton)).GestureRecognizers.Add(__tap_CustomerButton_Tapped_4_tktest);
            this.IssueRefundButton.Clicked += this.IssueRefundButton_Clicked;
            this.PaymentListView.ItemSelected += ((object sender, global::Xamarin.Forms.SelectedItemChangedEventArgs e) => {
                    PaymentListView.SelectedItem = null;
                });
            this.RefundListView.ItemSelected += ((object sender, global::Xamarin.Forms.SelectedItemChangedEventArgs e) => {
                    RefundListView.SelectedItem = null;
                });
            this.BindingContext = this;
            global::Xamarin.Forms.MessagingCenter.Subscribe<global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch, global::BridaVan.ValsaNex.Client.Models.Customer>(this, global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);
            global::Xamarin.Forms.MessagingCenter.Subscribe<global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch, global::BridaVan.ValsaNex.Client.Models.SquareIssueRefund>(this, global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch.SquareRefundCreatedMsgKey, MessageDispatch_RefundCreated);
            Load();
            SyncWithServer();
        }
        
        private void MessageDispatch_RefundCreated(global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch sender, global::BridaVan.ValsaNex.Client.Models.SquareIssueRefund squareIssueRefund) {
            global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                try {
                    Load();
                }catch(global::System.Exception E) {
                }
            });
        }
        
        private void MessageDispatch_CustomerUpdated(global::BridaVan.ValsaNex.Client.Messaging.MessageDispatch sender, global::BridaVan.ValsaNex.Client.Models.Customer customer) {
            global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                try {
                    if (((customer == null) 
                                || (customer.GUID == global::System.Guid.Empty))) {
                        return;
                    }
                    if (((_transaction.Customer == null) 
                                || (_transaction.Customer.GUID == global::System.Guid.Empty))) {
                        return;
                    }
                    if ((_transaction.Customer.GUID != customer.GUID)) {
                        return;
                    }
                    _transaction.Customer = customer;
                    OnPropertyChanged("CustomerPictureUrl");
                    OnPropertyChanged("CustomerName");
                }catch(global::System.Exception E) {
                }
            });
        }
        
        private void Load() {
            try {
                int totalPayments = 0;
                int totalRefunds = 0;
                global::BridaVan.ValsaNex.Client.Enums.Currency currency = global::BridaVan.ValsaNex.Client.Enums.Currency.NotSet;
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.Models.SquareTender> tenders = _controller.GetTenders(_transaction);
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel> squareTenderCellViewModels = new global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel>();
                foreach (global::BridaVan.ValsaNex.Client.Models.SquareTender tender in tenders) {
                    totalPayments = (totalPayments + tender.amount_money);
                    currency = tender.amount_currency;
                    global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel squareTenderCellViewModel = new global::BridaVan.ValsaNex.Client.ViewModels.SquareTenderCellViewModel(tender);
                    squareTenderCellViewModels.Add(squareTenderCellViewModel);
                }
                SquareTenderCellViewModels = squareTenderCellViewModels;
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.Models.SquareRefund> refunds = _controller.GetRefunds(_transaction);
                global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel> squareRefundCellViewModels = new global::System.Collections.Generic.List<global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel>();
                foreach (global::BridaVan.ValsaNex.Client.Models.SquareRefund refund in refunds) {
                    totalRefunds = (totalRefunds + refund.amount_money);
                    global::BridaVan.ValsaNex.Client.Models.SquareTender refundTender = _controller.GetTender(refund);
                    global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel squareRefundCellViewModel = new global::BridaVan.ValsaNex.Client.ViewModels.SquareRefundCellViewModel(refund, refundTender);
                    squareRefundCellViewModels.Add(squareRefundCellViewModel);
                }
                SquareRefundCellViewModels = squareRefundCellViewModels;
                global::BridaVan.ValsaNex.Client.Models.SquareLocation location = _controller.GetLocation(_transaction);
                LocationName = location.name;
                TotalPayments = global::BridaVan.ValsaNex.Client.Enums.CurrencyExtension.ToDisplay(currency, totalPayments);
                TotalRefunds = global::BridaVan.ValsaNex.Client.Enums.CurrencyExtension.ToDisplay(currency, totalRefunds);
                TotalBalance = global::BridaVan.ValsaNex.Client.Enums.CurrencyExtension.ToDisplay(currency, (totalPayments - totalRefunds));
            }catch(global::BridaVan.ValsaNex.Client.ModalException MException) {
                DisplayAlert(Settings.AppName, MException.Message, "Ok");
            }catch(global::System.UnauthorizedAccessException UException) {
                base.Navigation.PushAsync(new global::BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage(), true);
            }catch(global::System.Exception Exc) {
                DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
            }
        }
        
        private void SyncWithServer() {
            HeaderView.StartSyncingAnimation();
            global::System.Threading.Tasks.Task.Factory.StartNew(() => {
                try {
                    if (_controller.SyncWithServer()) {
                        global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                            Load();
                            HeaderView.StopSyncingAnimation();
                        });
                    }
                }catch(global::System.UnauthorizedAccessException UE) {
                    global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                        HeaderView.StopSyncingAnimation();
                        base.Navigation.PushAsync(new global::BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage(), true);
                    });
                }catch(global::System.Exception Ex) {
                    global::Xamarin.Forms.Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                }
            });
        }
        
        private async void IssueRefundButton_Clicked(object sender, global::System.EventArgs e) {
            global::BridaVan.ValsaNex.Client.Models.SquareTender tender = _controller.GetTender(_transaction);
            await base.Navigation.PushModalAsync(new global::BridaVan.ValsaNex.Client.Pages.SquareRefundPages.Phone.SquareRefundPage(_transaction, tender), true);
        }
        
        private async void CustomerButton_Tapped(object sender, global::System.EventArgs e) {
            if (((_transaction.Customer == null) 
                        || (_transaction.Customer.GUID == global::System.Guid.Empty))) {
                await base.DisplayAlert(Settings.AppName, "This was a walkin customer, the store owner attended checkout, there is nothing else to view.", "Ok");
                return;
            }
            await base.Navigation.PushModalAsync(new global::BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone.CustomerViewPage(_transaction.Customer), true);
            global::Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("SalesView CustomerButton_Tapped");
        }
        
        private void SummaryButton_Tapped(object sender, global::System.EventArgs e) {
            SummaryLabelHighlighter.IsVisible = true;
            PaymentButtonLabelHighlighter.IsVisible = false;
            RefundsLabelHighlighter.IsVisible = false;
            SummarySection.IsVisible = true;
            PaymentsSection.IsVisible = false;
            RefundsSection.IsVisible = false;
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
            global::Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("SalesView RefundsButton_Tapped");
        }
    }
}
