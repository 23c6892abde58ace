/*
 * Shows a phone page that lists a given set of Square tenders with their refunds and opens a
 * refund page for the one picked. The constructor keeps the tenders, wires the header and
 * navigation, binds the page to itself, subscribes to refund-created messages and then runs
 * OnLoad. OnLoad asks the controller for each tender's refunds and publishes a new list of cell
 * view models. A refund-created message for one of these tenders reloads that list on the main
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SquareRefundablesPage : ContentPage
    {
        private SquareTransactionController _controller;
        /// <summary>
        /// Fixed at construction; both the reload in OnLoad and the message filter use this list.
        /// </summary>
        private List<SquareTender> _squareTenders;
        private List<SquareRefundableCellViewModel> _squareRefundableCellViewModels;

        public SVG SVG
        {
            get
            {
                return SVG.Instance;
            }
        }
        public Theme Theme
        {
            get
            {
                return Theme.Instance;
            }
        }

        public FontSize FontSize
        {
            get
            {
                return FontSize.Instance;
            }
        }

        /// <summary>
        /// The setter raises change notification, so the list view only refreshes when the list is
        /// assigned through this property.
        /// </summary>
        public List<SquareRefundableCellViewModel> SquareRefundableCellViewModels
        {
            get
            {
                return _squareRefundableCellViewModels;
            }

            set
            {
                _squareRefundableCellViewModels = value;
                OnPropertyChanged(nameof(SquareRefundableCellViewModels));
            }
        }

        public new bool IsBusy
        {
            get
            {
                return base.IsBusy;
            }
            set
            {
                base.IsBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public SquareRefundablesPage(List<SquareTender> squareTenders)
        {
            InitializeComponent();
            _squareTenders = squareTenders;
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationView.Init(this.Navigation);
            HeaderView.Init(true);
            HeaderView.HideSyncIcons();
            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderBackButton_Tapped += (sender, e) =>
            {
                Navigation.PopAsync(true);
            };
            _controller = new SquareTransactionController();
            // The XAML binds to this page itself, so SVG, Theme, FontSize, IsBusy and the list are
            // all read from here.
            BindingContext = this;
            RefundableListView.ItemSelected += RefundableListView_ItemSelected;
            // subscribe to refund created messages
            MessagingCenter.Subscribe<MessageDispatch,SquareIssueRefund>(this, MessageDispatch.SquareRefundCreatedMsgKey, MessageDispatch_RefundCreated);
            // Runs synchronously during construction, calling GetRefunds once per tender before
            // the page is shown.
            OnLoad();
        }

        private void MessageDispatch_RefundCreated(MessageDispatch sender, SquareIssueRefund squareIssueRefund)
        {
            // Reloading replaces a bound list, so the work is queued onto the main thread whatever
            // thread sent the message.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    if (squareIssueRefund == null)
                    {
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(squareIssueRefund.tender_id))
                    {
                        return;
                    }

                    // Only refunds for one of this page's tenders trigger a reload: with tenders A
                    // and B, a refund for A reloads and a refund for C is ignored.
                    if (_squareTenders.Any(x => x.SquareId == squareIssueRefund.tender_id))
                    {
                        OnLoad();
                    }
                }
                catch (Exception)
                {
                    
                }
                
            });

        }

        private void OnLoad()
        {
            // The list is rebuilt in the field and then copied into a new list through the
            // property setter, so bindings get a new reference and a change event.
            _squareRefundableCellViewModels = new List<SquareRefundableCellViewModel>();
            foreach (var squareTender in _squareTenders)
            {
                var refunds = _controller.GetRefunds(squareTender);
                var squareRefundableCellViewModel = new SquareRefundableCellViewModel(squareTender, refunds);
                _squareRefundableCellViewModels.Add(squareRefundableCellViewModel);
            }
            SquareRefundableCellViewModels = new List<SquareRefundableCellViewModel>(_squareRefundableCellViewModels);
        }

        private async void RefundableListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // Selections of any other type are ignored.
                if (e.SelectedItem is SquareRefundableCellViewModel squareRefundableCellViewModel)
                {
                    // Clearing the selection lets the same tender be opened again after Back.
                    RefundableListView.SelectedItem = null;
                    var squareTender = squareRefundableCellViewModel.GetTender();
                    // Awaiting the push lets its failures surface within this handler.
                    await Navigation.PushAsync(new NewSquareRefundPage(squareTender));
                }
            }
        }
    }
}
