/*
 * Shows the phone customer list page. It wires the header's menu, add and back buttons and the
 * list's selection event to navigation, then loads the list. Selecting a customer pushes a
 * CustomerPage for that customer, and the add button pushes an AddCustomerPage.
 */
using System;
using BridaVan.ValsaNex.Client.Views.Phone;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Server.Responses;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
    public partial class CustomersPage : ContentPage
    {
        public Theme Theme
        {
            get { return Theme.Instance; }
        }

        public CustomersPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            NavigationView.Init(Navigation);

            HeaderView.Init(true);
            HeaderView.ShowAddButton();
            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderActionButton_Tapped += HeaderView_HeaderActionButton_Tapped;
            HeaderView.HeaderBackButton_Tapped += (s, e) => { Navigation.PopAsync();};

            CustomersView.CustomerSelected += CustomersView_CustomerSelected;
            CustomersView.Load();

            // Set after the views are wired, so this page's bindings resolve against its Theme
            // property.
            BindingContext = this;
        }

        //Events

        void CustomersView_CustomerSelected(object sender, Customer customer)
        {
            Navigation.PushAsync(new CustomerPage(customer));
        }

        void HeaderView_HeaderActionButton_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new AddCustomerPage());
        }
    }
}
