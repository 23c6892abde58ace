/*
 * Shows a phone-sized list of past transactions for the date range picked in DateRangePickerView,
 * with the page itself as the binding context. The list is built from the controller's local
 * transactions at startup and again whenever the range changes or a server sync succeeds. Sync
 * runs on a background task and hands all UI work back to the main thread, including stopping the
 * header's sync animation on every outcome. Customer-updated messages patch the matching rows in
 * place instead of reloading the list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone;
using BridaVan.ValsaNex.Client.ViewModels;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone
{
    public partial class SalesHistoryPage : ContentPage
    {
        /// <summary>
        /// Supplies the transactions for a date range and performs the server sync; it must be
        /// created before the first GetTransactions call.
        /// </summary>
        private readonly SalesHistoryController _controller;
        private List<TransactionCellViewModel> _transactionCellViewModels;

        public Theme Theme
        {
            get { return Theme.Instance; }
        }

        public FontSize FontSize
        {
            get { return FontSize.Instance; }
        }

        public SVG SVG
        {
            get { return SVG.Instance; }
        }

        /// <summary>
        /// The list is replaced as a whole rather than edited, so raising the change notice in the
        /// setter is what makes the bound list view refresh.
        /// </summary>
        public List<TransactionCellViewModel> TransactionCellViewModels
        {
            get { return _transactionCellViewModels; }
            set
            {
                _transactionCellViewModels = value;
                OnPropertyChanged("TransactionCellViewModels");
            }
        }

        /// <summary>
        /// Hides the base property so that setting it also raises a change notice through this
        /// page's own OnPropertyChanged.
        /// </summary>
        public new bool IsBusy
        {
            get { return base.IsBusy; }
            set
            {
                base.IsBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public SalesHistoryPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            NavigationView.Init(Navigation);

            HeaderView.Init(true);
            HeaderView.ShowAddButton();
            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderActionButton_Tapped += HeaderView_HeaderActionButton_Tapped;
            HeaderView.HeaderSyncButton_Tapped += (sender, e) =>
            {
                SyncWithServer();
            };
            HeaderView.HeaderBackButton_Tapped += (sender, e) =>
            {
                Navigation.PopAsync(true);
            };

            DateRangePickerView.OnSelectedDateRange += DateRangePickerView_OnSelectedDateRange;
            TransactionListView.ItemSelected += TransactionListView_ItemSelected;

            BindingContext = this;

            // Created after the event wiring but before GetTransactions below, which reads from it
            // straight away.
            _controller = new SalesHistoryController();

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (o, e) =>
            {
                DateRangePickerView.Show();
            };
            DateRangeButton.GestureRecognizers.Add(tapGestureRecognizer);

            MessagingCenter.Subscribe<MessageDispatch, Customer>(this, MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);

            // Local transactions are shown at once, then SyncWithServer replaces them if the sync
            // reports success.
            GetTransactions();
            SyncWithServer();

            // The label shows the picker's range in the short date pattern "d", the same format
            // used when the range changes.
            var fromDate = DateRangePickerView.SelectedFromDate;
            var toDate = DateRangePickerView.SelectedToDate;
            DateRangeButtonLabel.Text = string.Format("{0} - {1}", fromDate.ToString("d"), toDate.ToString("d"));
        }

        /// <summary>
        /// Ignores a null customer or an empty GUID, then updates every row whose customer GUID
        /// matches, on the main thread, because the message may arrive off the UI thread.
        /// </summary>
        private void MessageDispatch_CustomerUpdated(MessageDispatch sender, Customer customer)
        {
            if (customer == null || customer.GUID == Guid.Empty)
                return;

            foreach (var cellViewModel in TransactionCellViewModels)
            {
                if (cellViewModel.CustomerGUID() == customer.GUID)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        cellViewModel.UpdateCustomer(customer);
                    });
                }
            }
        }

        private void HeaderView_HeaderActionButton_Tapped(object sender, EventArgs e)
        {
            var checkoutPage = new CheckoutPage();
            Navigation.PushAsync(checkoutPage, true);
        }

        /// <summary>
        /// A null selection is skipped because clearing the selection below raises this event again
        /// with null.
        /// </summary>
        private async void TransactionListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
                return;

            var cellViewModel = e.SelectedItem as TransactionCellViewModel;
            if (cellViewModel == null)
                return;

            // Clearing the selection lets the same row be tapped again later.
            TransactionListView.SelectedItem = null;

            var transaction = cellViewModel.GetTransaction();
            // Only Square transactions open a detail page; selecting any other transaction does
            // nothing.
            if (transaction.PaymentGateway == PaymentGateway.Square)
                await Navigation.PushAsync(new SquareTransactionPage(transaction));
        }

        /// <summary>
        /// Builds one view model per transaction in the picker's current range and assigns a new
        /// list, so the setter's change notice refreshes the view. It touches bound UI state, so
        /// callers run it on the main thread.
        /// </summary>
        private void GetTransactions()
        {
            var fromDate = DateRangePickerView.SelectedFromDate;
            var toDate = DateRangePickerView.SelectedToDate;
            var transactions = _controller.GetTransactions(fromDate, toDate);

            var cellViewModels = new List<TransactionCellViewModel>();
            foreach (var transaction in transactions)
            {
                var cellViewModel = new TransactionCellViewModel(transaction);
                cellViewModels.Add(cellViewModel);
            }

            TransactionCellViewModels = new List<TransactionCellViewModel>(cellViewModels);
        }

        private void DateRangePickerView_OnSelectedDateRange(object sender, EventArgs e)
        {
            var fromDate = DateRangePickerView.SelectedFromDate;
            var toDate = DateRangePickerView.SelectedToDate;
            DateRangeButtonLabel.Text = string.Format("{0} - {1}", fromDate.ToString("d"), toDate.ToString("d"));
            GetTransactions();
        }

        /// <summary>
        /// The controller's sync runs on a background task. True reloads the list and stops the
        /// animation, false only stops it, and an UnauthorizedAccessException stops it and opens
        /// the login page. Any other exception just stops the animation, so the spinner never stays
        /// running.
        /// </summary>
        private void SyncWithServer()
        {
            HeaderView.StartSyncingAnimation();
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (_controller.SyncWithServer())
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            GetTransactions();
                            HeaderView.StopSyncingAnimation();
                        });
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                        Navigation.PushAsync(new LoginOrSignUpPage(), true);
                    });
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                }
            });
        }
    }
}
