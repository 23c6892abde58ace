/*
 * Shows one customer's transactions within a date range the user picks, on a phone layout. The
 * constructor wires the header, date picker and list events, subscribes to customer-updated
 * messages, loads transactions from the controller and then starts a background server sync. A
 * successful sync reloads the list. Each load rebuilds the rows as a new list of cell view models,
 * and the property setter raises change notification so the bound list refreshes. Selecting a
 * Square transaction opens its detail page, and a customer update is pushed into the matching rows
 * on the main thread.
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
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomerSalesHistoryPage : ContentPage
	{
		/// <summary>
		/// Not readonly because MessageDispatch_CustomerUpdated replaces it with the updated
		/// customer that has the same GUID.
		/// </summary>
		private Customer _customer;
		private readonly SalesHistoryController _controller;

		private List<TransactionCellViewModel> _transactionCellViewModels;

		public Theme Theme => Theme.Instance;
		public FontSize FontSize => FontSize.Instance;
		public SVG SVG => SVG.Instance;

		public List<TransactionCellViewModel> TransactionCellViewModels
		{
			get => _transactionCellViewModels;
			set {
				_transactionCellViewModels = value;
				OnPropertyChanged(nameof(TransactionCellViewModels));
			}
		}

		/// <summary>
		/// Hides the base property so that each set also calls this page's OnPropertyChanged with
		/// the name IsBusy.
		/// </summary>
		public new bool IsBusy
		{
			get => base.IsBusy;
			set
			{
				base.IsBusy = value;
				OnPropertyChanged(nameof(IsBusy));
			}
		}

		public CustomerSalesHistoryPage(Customer customer)
		{
			InitializeComponent();

			_customer = customer;

			NavigationPage.SetHasNavigationBar(this, false);
			NavigationView.Init(Navigation);

			HeaderView.Init(true);
			HeaderView.ShowAddButton();
			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
			HeaderView.HeaderActionButton_Tapped += HeaderView_HeaderActionButton_Tapped;
			HeaderView.HeaderSyncButton_Tapped += (sender, e) => SyncWithServer();
			HeaderView.HeaderBackButton_Tapped += (sender, e) => Navigation.PopAsync();

			DateRangePickerView.OnSelectedDateRange += DateRangePickerView_OnSelectedDateRange;

			TransactionListView.ItemSelected += TransactionListView_ItemSelected;

			// The page is its own binding context, so XAML bindings read Theme, FontSize, SVG and
			// TransactionCellViewModels from these properties.
			BindingContext = this;

			_controller = new SalesHistoryController();

			var tgr = new TapGestureRecognizer();
			tgr.Tapped += (o, e) => DateRangePickerView.Show();
			DateRangeButton.GestureRecognizers.Add(tgr);

			MessagingCenter.Subscribe<MessageDispatch, Customer>(this, MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);

			// GetTransactions runs first, so rows are shown before the sync finishes;
			// SyncWithServer reloads them only if the sync returns true.
			GetTransactions();
			SyncWithServer();

			// Writes the label from the picker's current range in the same format the
			// range-selected handler uses.
			var fromDate = DateRangePickerView.SelectedFromDate;
			var toDate = DateRangePickerView.SelectedToDate;
			DateRangeButtonLabel.Text = $"{fromDate:d} - {toDate:d}";
		}

		private void MessageDispatch_CustomerUpdated(MessageDispatch sender, Customer customer)
		{
			// Messages with a null customer or an empty GUID are ignored, and so are updates for
			// any other customer.
			if (customer == null || customer.GUID == Guid.Empty) {
				return;
			}

			if (this._customer.GUID != customer.GUID) {
				return;
			}

			this._customer = customer;

			// Only rows whose customer GUID matches are updated, and each update is queued on the
			// main thread because the rows are bound to the list view.
			foreach (var cellViewModel in this.TransactionCellViewModels) {
				if (cellViewModel.CustomerGUID() != customer.GUID) {
					continue;
				}

				Device.BeginInvokeOnMainThread(() => {
					cellViewModel.UpdateCustomer(customer);
				});
			}
		}

		private void HeaderView_HeaderActionButton_Tapped(object sender, EventArgs e)
		{
			var checkoutPage = new CheckoutPage();
			Navigation.PushAsync(checkoutPage);
		}

		private async void TransactionListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem == null)
				return;

			if (!(e.SelectedItem is TransactionCellViewModel cellViewModel))
				return;

			// Clearing the selection lets the same row be tapped again; the resulting event with a
			// null item returns at the first check.
			TransactionListView.SelectedItem = null;

			var transaction = cellViewModel.GetTransaction();

			// Only Square transactions open a detail page; a tap on any other gateway's row does
			// nothing.
			if (transaction.PaymentGateway == PaymentGateway.Square) {
				await Navigation.PushAsync(new SquareTransactionPage(transaction));
			}
		}

		private void GetTransactions()
		{
			var fromDate = DateRangePickerView.SelectedFromDate;
			var toDate = DateRangePickerView.SelectedToDate;

			var transactions = _controller.GetTransactions(_customer, fromDate, toDate);

			var transactionCellViewModels = new List<TransactionCellViewModel>();

			foreach (var transaction in transactions)
			{
				var transactionCellViewModel = new TransactionCellViewModel(transaction);
				transactionCellViewModels.Add(transactionCellViewModel);
			}

			// Assigning through the setter raises the change notification; filling the old list in
			// place would not refresh the bound view.
			this.TransactionCellViewModels = new List<TransactionCellViewModel>(transactionCellViewModels);
		}

		private void DateRangePickerView_OnSelectedDateRange(object sender, EventArgs e)
		{
			var fromDate = DateRangePickerView.SelectedFromDate;
			var toDate = DateRangePickerView.SelectedToDate;
			DateRangeButtonLabel.Text = $"{fromDate:d} - {toDate:d}";
			GetTransactions();
		}

		private void SyncWithServer()
		{
			HeaderView.StartSyncingAnimation();

			// The sync runs off the UI thread, and every outcome stops the animation on the main
			// thread. UnauthorizedAccessException also opens the login page, and any other
			// exception is swallowed.
			Task.Factory.StartNew(() => {
				try {
					if (_controller.SyncWithServer()) {
						Device.BeginInvokeOnMainThread(() => {
							GetTransactions();
							HeaderView.StopSyncingAnimation();
						});
					} else {
						Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
					}
				} catch (UnauthorizedAccessException) {
					Device.BeginInvokeOnMainThread(() => {
						HeaderView.StopSyncingAnimation();
						Navigation.PushAsync(new LoginOrSignUpPage());
					});
				} catch (Exception) {
					Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
				}
			});
		}
	}
}
