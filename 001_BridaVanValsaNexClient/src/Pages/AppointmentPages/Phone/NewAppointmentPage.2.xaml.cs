using System;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.ViewModels;
using BridaVan.ValsaNex.Client.Models.Delegates;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Views.Phone;
using SVG;
using Syncfusion.SfSchedule.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NewAppointmentPage : ContentPage
	{
		/// <summary>
		/// Same rebuild as the click handler.
		/// </summary>
		private void OnSelectedCustomer(object o, Customer customer)
		{
			Appointment appointment = this.ViewModel.GetAppointment();
			appointment.SetCustomer(customer);
			// Assigns a fresh view model instead of changing the old one, so anything bound to
			// ViewModel sees the customer.
			this.ViewModel = new AppointmentViewModel(appointment);
		}

		private async void CustomerButtonClicked(Object o, EventArgs e) 
		{
			SelectCustomerPage SelectCustomerPage = new SelectCustomerPage();
			// Subscribed before the push so a pick on the next page reaches this one; each click
			// adds a new handler to a new page.
			SelectCustomerPage.SelectedCustomer += (object sender, Customer customer) => 
			{
                Appointment appointment = this.ViewModel.GetAppointment();
				appointment.SetCustomer(customer);
				this.ViewModel = new AppointmentViewModel(appointment);
			};

			await Navigation.PushAsync(SelectCustomerPage);
		}
	}
}
