/*
 * Builds the root navigation stack and offers static helpers that other code calls without an App
 * reference. The constructor loads the XAML and copies Settings.InTestingMode into the in-app
 * billing plugin. It then wraps a CalendarPage in a NavigationPage kept in a static field, which
 * SquareResult uses to react to a Square Point of Sale response.
 */
using System;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.SquarePointOfSale;
using BridaVan.ValsaNex.Client.Pages;
using Plugin.InAppBilling;

namespace BridaVan.ValsaNex.Client
{
    public partial class App : Application
    {

        /// <summary>
        /// Static so the static SquareResult can reach it; it stays null until the constructor
        /// runs.
        /// </summary>
        static NavigationPage _navigationPage;

        public App()
        {
            this.InitializeComponent();
            CrossInAppBilling.Current.InTestingMode = Settings.InTestingMode;
            _navigationPage = new NavigationPage(new CalendarPage(false));
            _navigationPage.BarTextColor = Color.White;
            this.MainPage = _navigationPage;

        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        public static void SquareResult(SquareTransactionResponse squareTransactionResponse)
        {
            try
            {
                // Only the exact, case-sensitive status "ok" pops the page; any other value, null
                // included, shows the response's error text instead.
                if (squareTransactionResponse.status != "ok")
                {
                    _navigationPage.DisplayAlert(Settings.AppName, squareTransactionResponse.GetDisplayErrorMessage(), "Ok");
                }
                else
                {
                    _navigationPage.PopAsync(true);
                }
            }
            catch (Exception)
            {

            }
        }

        internal static void NormalStatusBar()
        {
            // On every platform other than Android, both status-bar helpers do nothing.
            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.Instance.StatusBarRGB);
            }
        }

        internal static void DarkStatusBar()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.Instance.DarkStatusBarRGB);
            }
        }
    }
}
