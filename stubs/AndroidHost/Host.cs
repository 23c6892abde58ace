// Stand-in for the Android host (MainActivity and Forms' Android platform): starts the app, shows
// pages as a renderer would (off-main-thread view changes count as crashes), prints each page and
// alert, and registers the platform services.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Droid;

namespace AndroidHost
{
    public class Alert
    {
        public string Title;
        public string Message;
        public string Accept;
        public string Cancel;
        public string[] Buttons;
    }

    public class Host
    {
        static PlatformServices _platform;

        public App App { get; private set; }
        public List<string> PagesShown { get; } = new List<string>();
        public List<Alert> Alerts { get; } = new List<Alert>();

        /// <summary>
        /// Answers an alert: true/false for an alert, a button's text for an action sheet. Unset,
        /// every alert is dismissed.
        /// </summary>
        public Func<Alert, object> AnswerAlert { get; set; }

        /// <summary>
        /// Exceptions that escaped to the main loop since this start; on a phone the first would
        /// have crashed the app. Read it inside Run.
        /// </summary>
        public List<Exception> Crashes => _platform.Crashes;

        /// <summary>Addresses the phone opened in its browser since this start. Read it inside Run.</summary>
        public List<Uri> UrisOpened => _platform.UrisOpened;

        Page _shown;

        /// <summary>
        /// Starts the app as a phone does from cold: a fresh process with its data in dataFolder.
        /// </summary>
        public static Host Start(string dataFolder, string serverUrl = null)
        {
            if (serverUrl != null)
            {
                Settings.APIUrl = serverUrl + "/api";
                Settings.LinkedInProfileUrl = serverUrl + "/api.linkedin.com/v1/people/~:(id)?format=json";
                Xamarin.Auth.OAuth2Request.ProviderBaseUrl = new Uri(serverUrl);
                SignIn.ServerUrl = serverUrl;
                PointOfSale.ServerUrl = serverUrl;
                // Azurite, the blob storage emulator, with its development account.
                Settings.AzureStorageConnectionString = "UseDevelopmentStorage=true";
                Settings.AzureBlobImageBaseUrl = "http://127.0.0.1:10000/devstoreaccount1/" + Settings.AzureStorageContainerName + "/";
            }
            Xamarin.Auth.Presenters.OAuthLoginPresenter.PlatformLogin = SignIn.Login;
            Environment.SetEnvironmentVariable("HOME", dataFolder);
            // The phone's private files folder, which .NET names Personal.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create));
            if (_platform == null)
            {
                _platform = new PlatformServices();
                Device.PlatformServices = _platform;
                Device.SetFlags(new string[0]);
                DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
                DependencyService.Register<DeviceOrientation.Forms.Plugin.Abstractions.IDeviceOrientation, DeviceOrientation.Forms.Plugin.Abstractions.DeviceOrientationImplementation>();
                DependencyService.Register<IFileHelper, FileHelper>();
                DependencyService.Register<IAzureStorageService, AzureStorageService>();
                DependencyService.Register<IStatusBarChanger, StatusBarChanger>();
                DependencyService.Register<ICloseAndroidApp, AppCloser>();
                DependencyService.Register<BridaVan.ValsaNex.Client.SquarePointOfSale.ISquarePointOfSaleService, PointOfSale>();
                DependencyService.Register<BridaVan.ValsaNex.Client.Pages.AccountPages.Phone.IManageSubscriptionService, ManageSubscriptionService>();
            }
            // A new process opens its own database.
            typeof(BridaVan.ValsaNex.Client.Database.ValsaNexDB).GetField("_dbInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            var host = new Host();
            MessagingCenter.Subscribe<Page, AlertArguments>(host, Page.AlertSignalName, host.OnAlert);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(host, Page.ActionSheetSignalName, host.OnActionSheet);
            host.Run(() =>
            {
                _platform.Crashes.Clear();
                _platform.UrisOpened.Clear();
                StatusBarChanger.Color = null;
                AppCloser.Closed = false;
                host.App = new App();
                Application.Current = host.App;
                host.Watch();
                host.Show();
            });
            return host;
        }

        public void Stop()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
        }

        /// <summary>
        /// Runs on the main thread and waits for it.
        /// </summary>
        public T Run<T>(Func<T> func)
        {
            var done = new TaskCompletionSource<T>();
            _platform.BeginInvokeOnMainThread(() =>
            {
                try { done.SetResult(func()); }
                catch (Exception ex) { done.SetException(ex); }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        public void Run(Action action) => Run(() => { action(); return true; });

        /// <summary>
        /// The page the user sees: the top modal page, else the top of the navigation stack.
        /// </summary>
        public Page CurrentPage => Run(() => Top());

        Page Top()
        {
            var main = App.MainPage;
            var modal = main.Navigation.ModalStack.LastOrDefault();
            var page = modal ?? main;
            while (page is NavigationPage navigationPage)
                page = navigationPage.CurrentPage;
            return page;
        }

        /// <summary>
        /// Waits until the condition holds on the main thread, or fails after the timeout.
        /// </summary>
        public void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!Run(condition))
            {
                if (DateTime.UtcNow > until)
                    throw new TimeoutException("Waited for " + what + "; page is " + CurrentPage.GetType().Name);
                Thread.Sleep(50);
            }
        }

        public T WaitForPage<T>() where T : Page
        {
            WaitFor(() => Top() is T, typeof(T).Name);
            return (T)CurrentPage;
        }

        void Watch()
        {
            var navigationPage = (NavigationPage)App.MainPage;
            navigationPage.Pushed += (s, e) => Show();
            navigationPage.Popped += (s, e) => Show();
            navigationPage.PoppedToRoot += (s, e) => Show();
            App.ModalPushed += (s, e) => Show();
            App.ModalPopped += (s, e) => Show();
        }

        /// <summary>
        /// What a renderer does when the top page changes.
        /// </summary>
        void Show()
        {
            var page = Top();
            if (page == _shown)
                return;
            Enable(App.MainPage);
            foreach (var modal in App.MainPage.Navigation.ModalStack)
                Enable(modal);
            var previous = _shown;
            _shown = page;
            ((IPageController)previous)?.SendDisappearing();
            PagesShown.Add(page.GetType().Name);
            Console.WriteLine("Page: " + page.GetType().Name);
            ((IPageController)page).SendAppearing();
            if (page is BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone.PhoneContactsPage contacts)
                ContactPicker.Show(contacts);
        }

        static readonly PropertyInfo IsPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, object> Rendered = new System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, object>();

        static void Enable(Element element)
        {
            if (element is VisualElement visualElement)
            {
                IsPlatformEnabled.SetValue(visualElement, true);
                // A renderer changes its Android view on the thread the change comes from, and
                // Android throws when that is not the main thread.
                if (!Rendered.TryGetValue(visualElement, out _))
                {
                    Rendered.Add(visualElement, null);
                    visualElement.PropertyChanged += (sender, e) =>
                    {
                        if (_platform.IsInvokeRequired)
                            _platform.BeginInvokeOnMainThread(() => _platform.Crashes.Add(new InvalidOperationException(sender.GetType().Name + "." + e.PropertyName + " changed off the main thread")));
                    };
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Enable(child);
            if (element is NavigationPage navigationPage)
                foreach (var page in navigationPage.Navigation.NavigationStack)
                    Enable(page);
        }

        void OnAlert(Page page, AlertArguments args)
        {
            var alert = new Alert { Title = args.Title, Message = args.Message, Accept = args.Accept, Cancel = args.Cancel };
            Alerts.Add(alert);
            Console.WriteLine("Alert: " + args.Title + ": " + args.Message);
            var answer = AnswerAlert?.Invoke(alert);
            args.SetResult(answer is bool accepted && accepted);
        }

        void OnActionSheet(Page page, ActionSheetArguments args)
        {
            var alert = new Alert { Title = args.Title, Cancel = args.Cancel, Buttons = args.Buttons.ToArray() };
            Alerts.Add(alert);
            Console.WriteLine("Action sheet: " + args.Title + ": " + string.Join(", ", alert.Buttons));
            args.SetResult(AnswerAlert?.Invoke(alert) as string ?? args.Cancel);
        }
    }
}
