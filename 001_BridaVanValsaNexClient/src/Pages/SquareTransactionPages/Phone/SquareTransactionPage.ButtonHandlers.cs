/*
 * Handles the transaction page's refund and customer buttons, working from the page's tender cell
 * view models and transaction. A refund with one tender goes straight to the refund form, while
 * several tenders open a page listing them to choose from. The customer button opens the attached
 * customer's page and logs an analytics event, or explains a walk-in sale with an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Syncfusion.SfSchedule.XForms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using SVG.Forms.Plugin.Abstractions;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.ViewModels;
using BridaVan.ValsaNex.Client.Views;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone
{
	public partial class SquareTransactionPage : ContentPage
	{
		protected async void OnMakeRefundButtonClicked(object sender, EventArgs args)
		{
			// With no tenders the button does nothing at all.
			if (_squareTenderCellViewModels.Any())
			{
				// Exactly one tender skips the choice and opens the refund form for it directly.
				if (_squareTenderCellViewModels.Count == 1)
				{
					var squareTender = SquareTenderCellViewModels.First()
						.GetTender();

					await Navigation.PushAsync(
						new NewSquareRefundPage(squareTender));
				}
				else
				{
					// Unwraps each cell's tender in list order, so the refundables page receives
					// plain tender models rather than view models.
					var squareTenders = new List<SquareTender>();

					foreach (SquareTenderCellViewModel squareTenderCellViewModel in _squareTenderCellViewModels)
					{
						squareTenders.Add(
							squareTenderCellViewModel.GetTender());
					}

					await Navigation.PushAsync(
						new SquareRefundablesPage(squareTenders));
				}
			}
		}

		/// <summary>
		/// Only shows an alert when the transaction has no customer attached (a walk-in sale), so
		/// an anonymous payment never opens an empty profile.
		/// </summary>
		protected async void OnCustomerButtonClicked(object sender, EventArgs args)
		{
			// With a customer attached, their page is opened and the event is logged only after
			// the push completes.
			if (_transaction.Customer != null)
			{
				await Navigation.PushAsync(
					new CustomerPage(_transaction.Customer));
				Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("SalesView CustomerButton_Tapped");
			}
			else
			{
				await DisplayAlert(Settings.AppName, "This was a walkin customer, the store owner attended checkout, there is nothing else to view.", "Ok");
			}
		}
	}
}
