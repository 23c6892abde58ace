using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using SQLite;
using Xamarin.Forms.Xaml;
using Plugin.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Services;
using BridaVan.ValsaNex.Client.Helpers;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone
{
    public partial class AppointmentPage : ContentPage
    {
        async void DoDeleteAppointment()
        {
            // Cancel returns before any change.
            if (!await DisplayAlert(Settings.AppName, "Are you sure you want to delete this appointment?", "Yes", "Cancel")) return;
    
            ViewModel.InactivateAppointment();
    
            // Deletion is a soft delete: the appointment is only marked inactive, and this reuses
            // the save handler to persist it, so nothing is stored until that runs.
            SaveButton_Clicked(this, EventArgs.Empty);
        }
    
        async void OnCustomerTapped()
        {
            var customer = ViewModel.GetAppointment().Customer;
    
            await Navigation.PushAsync(new CustomerPages.Phone.CustomerPage(customer));
        }
    }
}
