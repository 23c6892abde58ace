/*
 * Lets the user pick an existing customer or add a new one, and reports the choice through
 * SelectedCustomer. Picking from CustomersView raises the event and pops this page, while the add
 * button pushes AddCustomerToSelectPage, which is handed this page to call OnCustomerAdded.
 */
using System;
using BridaVan.ValsaNex.Client.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SelectCustomerPage : ContentPage
	{
		public event EventHandler<Customer> SelectedCustomer;

		public Theme Theme
		{
			get{ return Theme.Instance; }
		}

		public SelectCustomerPage ()
		{
			InitializeComponent ();
			NavigationPage.SetHasNavigationBar (this, false);

			NavigationView.Init (Navigation);

			HeaderView.Init (true);
			HeaderView.ShowAddButton ();
			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
			HeaderView.HeaderActionButton_Tapped += HeaderView_HeaderActionButton_Tapped;
			HeaderView.HeaderBackButton_Tapped += (sender, e) => {
				Navigation.PopAsync ();
			};
	
			CustomersView.CustomerSelected += CustomersView_CustomerSelected;
			CustomersView.Load ();

			// Binding to the page itself exposes Theme to the XAML.
			BindingContext = this;
		}

		void CustomersView_CustomerSelected (object sender, Customer customer)
		{
			if (SelectedCustomer != null)
				SelectedCustomer (this, customer);
		
			// Subscribers are notified before the page leaves the stack.
			Navigation.PopAsync ();
		}

		void HeaderView_HeaderActionButton_Tapped (object sender, EventArgs e)
		{
			Navigation.PushAsync (new AddCustomerToSelectPage (this));
		}

		internal void OnCustomerAdded (Customer customer)
		{
			if (SelectedCustomer != null)
				SelectedCustomer (this, customer);

			// The add page was pushed above this one, so this page is removed from the stack
			// rather than popped.
			Navigation.RemovePage (this);
		}
	}
}
