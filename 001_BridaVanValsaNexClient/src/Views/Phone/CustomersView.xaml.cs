/*
 * Lists customers, filters them by search text and raises an event when one is tapped. Load fills
 * the list, either with every customer on a background task or with a synchronous search, then
 * starts a background sync that reloads the list if it reports changes. Customer-updated messages
 * patch, drop or reload cells. The bound list is replaced rather than edited so the binding sees a
 * property change, background results are applied on the main thread, and an
 * UnauthorizedAccessException from the controller pushes the login page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using BridaVan.ValsaNex.Client.Pages.LoginPages;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomersView : ContentView
    {
        /// <summary>
        /// Raised with the tapped cell's Customer after the list's selection has been cleared.
        /// </summary>
        public event EventHandler<Customer> CustomerSelected;

        public Theme Theme => Theme.Instance;


        private List<CustomerCellViewModel> _customerCellViewModels;
        /// <summary>
        /// The setter raises PropertyChanged, but changing the list in place does not, so callers
        /// assign a new list to refresh the view.
        /// </summary>
        public List<CustomerCellViewModel> CustomerCellViewModels
        {
            get { return _customerCellViewModels; }
            set
            {
                _customerCellViewModels = value;
                OnPropertyChanged(nameof(CustomerCellViewModels));
            }
        }
        readonly CustomerController _controller;

        public CustomersView()
        {
            InitializeComponent();
            // Binding to itself lets the XAML reach CustomerCellViewModels and Theme directly.
            BindingContext = this;

            SearchBar.TextChanged += SearchBar_TextChanged;
            CustomerListView.ItemSelected += CustomerListView_ItemSelected;
            // Each message carries the changed Customer; the handler matches it to a cell by GUID.
            MessagingCenter.Subscribe<MessageDispatch, Customer>(this,
                MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);
            _controller = new CustomerController();
        }

        /// <summary>
        /// Blank or whitespace search text loads every customer on a background task; otherwise the
        /// search runs synchronously on the calling thread. The server sync starts in either case.
        /// </summary>
        public void Load()
        {
            if (string.IsNullOrWhiteSpace(SearchBar.Text))
            {
                GetCustomers();
            }
            else
            {
                GetCustomers(SearchBar.Text);
            }

            SyncWithServer();
        }

        /// <summary>
        /// The message may come from a worker thread, so the bound list and its cells are read and
        /// changed on the main thread.
        /// </summary>
        private void MessageDispatch_CustomerUpdated(object sender, Customer customer) => Device.BeginInvokeOnMainThread(() =>
        {
            var cellViewModel = CustomerCellViewModels?.FirstOrDefault(x => x.GUID == customer.GUID);

            // A customer not listed, such as one just added or one sent before the first load,
            // reloads the list with the current search text.
            if (cellViewModel == null)
            {
                GetCustomers(SearchBar.Text);
                return;
            }

            if (!customer.IsActive)
            {
                // Remove alone raises no change notification, so the list is copied and assigned
                // back through the setter to refresh the view.
                CustomerCellViewModels.Remove(cellViewModel);
                CustomerCellViewModels = new List<CustomerCellViewModel>(CustomerCellViewModels);
                return;
            }

            // An active customer that is already listed keeps its cell, which takes the new data.
            cellViewModel.OnUpdateCustomer(customer);
        });
        void CustomerListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null) return;
            var cellViewModel = e.SelectedItem as CustomerCellViewModel;

            if (cellViewModel == null) return;

            // Clearing the selection lets the same row be tapped again; the ItemSelected this
            // raises has a null item and returns at the first check.
            CustomerListView.SelectedItem = null;
            CustomerSelected?.Invoke(this, cellViewModel.Customer);
        }

        void SyncWithServer()
        {
            Task.Factory.StartNew(() =>
          {
              try
              {
                  // The sync reports whether local data changed; only then is the list reloaded,
                  // using the same search-text rule as Load.
                  var updated = _controller.SyncWithServer();

                  if (updated)
                      Device.BeginInvokeOnMainThread(() =>
                      {
                          if (string.IsNullOrWhiteSpace(SearchBar.Text))
                          {
                              GetCustomers();
                          }
                          else
                          {
                              GetCustomers(SearchBar.Text);
                          }
                      });
              }
              catch (UnauthorizedAccessException)
              {
                  // Navigation must run on the main thread, and the login page is pushed over this
                  // view's navigation stack.
                  Device.BeginInvokeOnMainThread(async () =>
                  {
                      await Navigation.PushAsync(new LoginOrSignUpPage());
                  });
              }
              catch (Exception)
              {
              }
          });
        }

        void GetCustomers()
        {
            Task.Factory.StartNew(() =>
          {
              try
              {
                  var customers = _controller.GetCustomers();
                  Device.BeginInvokeOnMainThread(() =>
                  {
                      // A search typed while this loaded has already filled the list.
                      if (string.IsNullOrWhiteSpace(SearchBar.Text))
                          UpdateCustomerListView(customers);
                  });
              }
              catch (UnauthorizedAccessException)
              {
                  Device.BeginInvokeOnMainThread(async () =>
                  {
                      await Navigation.PushAsync(new LoginOrSignUpPage());
                  });
              }
          });
        }

        /// <summary>
        /// Runs on the caller's thread; the text-changed and message handlers already run on the
        /// main thread.
        /// </summary>
        void GetCustomers(string searchTerm)
        {
            var customers = _controller.SearchCustomers(searchTerm);
            UpdateCustomerListView(customers);
        }

        void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            GetCustomers(e.NewTextValue);
        }

        /// <summary>
        /// Wraps each Customer in a new cell view model and assigns the whole list at once, so the
        /// view gets one change notification. An empty input gives an empty list.
        /// </summary>
        void UpdateCustomerListView(List<Customer> customers)
        {
            var customerCellVMs = new List<CustomerCellViewModel>();

            foreach (var customer in customers)
            {
                var cellVM = new CustomerCellViewModel(customer);
                customerCellVMs.Add(cellVM);
            }

            CustomerCellViewModels = customerCellVMs;
        }
    }
}
