/*
 * Backs the Square checkout screen. It holds the chosen customer, appointment and location and
 * turns them into display fields for the customer, appointment and location buttons, plus the
 * editable Amount and SaleNotes. Customer and appointment are fixed at construction; choosing
 * different ones goes through New, which builds a fresh view model and carries over the selected
 * location and sale notes. Only the location can be changed in place, through SetLocation.
 */
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using System;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class SquareCheckoutViewModel : NotifyPropertyChanged
    {

        #region Properties

        /// <summary>
        /// The constructor sets exactly one of ShowNoCustomerSelectedButton and ShowCustomerButton
        /// to true, depending on whether a customer was given.
        /// </summary>
        public bool ShowNoCustomerSelectedButton { get; private set; }
        public bool ShowCustomerButton { get; private set; }
        public bool ShowAppointmentButton { get; private set; }

        /// <summary>
        /// These display values are set only in the constructor and raise no change notification.
        /// </summary>
        public string CustomerName { get; private set; }
        public string CustomerNotes { get; private set; }
        public bool ShowCustomerIcon { get; private set; }
        public bool ShowCustomerImage { get; private set; }
        public string CustomerImageUrl { get; private set; }

        public string AppointmentDate { get; private set; }
        public string AppointmentWeekDay { get; private set; }
        public string AppointmentTime { get; private set; }
        public string AppointmentNotes { get; private set; }

        private readonly Customer _customer;
        private readonly Appointment _appointment;
        private SquareLocation _selectedLocation;

        private string _amount;
        private string _saleNotes;
        private string _locationName;

        private bool _showRedCircle;
        private bool _showCirclePurple;
        private bool _showCircleGreen;
        private bool _showCircleBlue;

        public string Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public string SaleNotes
        {
            get { return _saleNotes; }
            set
            {
                _saleNotes = value;
                OnPropertyChanged("SaleNotes");
            }
        }

        public string LocationName
        {
            get { return _locationName; }
            set
            {
                _locationName = value;
                OnPropertyChanged("LocationName");
            }
        }

        public bool ShowRedCircle
        {
            get { return _showRedCircle; }
            set
            {
                _showRedCircle = value;
                OnPropertyChanged("ShowRedCircle");
            }
        }

        public bool ShowCirclePurple
        {
            get { return _showCirclePurple; }
            set
            {
                _showCirclePurple = value;
                OnPropertyChanged("ShowCirclePurple");
            }
        }

        public bool ShowCircleGreen
        {
            get { return _showCircleGreen; }
            set
            {
                _showCircleGreen = value;
                OnPropertyChanged("ShowCircleGreen");
            }
        }

        public bool ShowCircleBlue
        {
            get { return _showCircleBlue; }
            set
            {
                _showCircleBlue = value;
                OnPropertyChanged("ShowCircleBlue");
            }
        }

        #endregion

        #region Constructor

        public SquareCheckoutViewModel(Customer customer, Appointment appointment, SquareLocation selectedLocation)
        {
            _customer = customer;
            _appointment = appointment;
            _selectedLocation = selectedLocation;
            // With no location, LocationName is empty and Amount stays null until SetLocation
            // supplies a currency.
            if (_selectedLocation != null)
            {
                LocationName = _selectedLocation.name;
                // Amount is seeded with only the location's currency symbol from ToSymbol.
                Amount = selectedLocation.currency.ToSymbol();
            }
            else
            {
                LocationName = string.Empty;
            }

            if (_customer == null)
            {
                ShowNoCustomerSelectedButton = true;
            }
            else
            {
                this.ShowCustomerButton = true;
                // The name joins FirstName and LastName with one space, so a null LastName leaves
                // a trailing space.
                this.CustomerName = customer.FirstName + " " + customer.LastName;

                if (string.IsNullOrWhiteSpace(customer.Notes))
                {
                    this.CustomerNotes = "[No Notes]";
                }
                else
                {
                    this.CustomerNotes = customer.Notes;
                }

                // Exactly one of ShowCustomerImage and ShowCustomerIcon becomes true, and
                // CustomerImageUrl is null when the icon is shown.
                if (customer.HasImage)
                {
                    this.ShowCustomerImage = true;
                    this.CustomerImageUrl = _customer.GetPictureUrl();
                }
                else
                {
                    this.ShowCustomerIcon = true;
                    this.CustomerImageUrl = null;
                }
            }

            // Without an appointment, the appointment button and every colour circle stay false.
            if (_appointment == null)
            {
                return;
            }

            this.ShowAppointmentButton = true;

            this.AppointmentDate = _appointment.GetMonthAndDay();
            this.AppointmentWeekDay = _appointment.GetWeekDay();
            this.AppointmentTime = _appointment.GetTimeDuration();
            if (string.IsNullOrWhiteSpace(_appointment.Notes))
            {
                this.AppointmentNotes = "[No Notes]";
            }
            else
            {
                this.AppointmentNotes = _appointment.Notes;
            }


            // Only the circle matching the appointment colour is turned on; any other colour shows
            // none.
            switch (_appointment.Color)
            {
                case AppointmentColor.Blue:
                    this.ShowCircleBlue = true;
                    break;

                case AppointmentColor.Green:
                    this.ShowCircleGreen = true;
                    break;

                case AppointmentColor.Purple:
                    this.ShowCirclePurple = true;
                    break;

                case AppointmentColor.Red:
                    _showRedCircle = true;
                    break;

                default:
                    break;
            }

        }



        #endregion

        #region Methods

        /// <summary>
        /// Lets callers check for a location before relying on GetSelectedLocation or on the
        /// currency-based Amount.
        /// </summary>
        internal bool IsLocationNull()
        {
            return _selectedLocation == null;
        }

        internal void SetLocation(SquareLocation location)
        {
            // Here a location is required, unlike the constructor, which accepts null.
            if (location == null)
            {
                throw new Exception("Location is required");
            }

            _selectedLocation = location;
            LocationName = _selectedLocation.name;
            // Re-seeds Amount with the new currency symbol, so any amount already typed is
            // replaced.
            Amount = _selectedLocation.currency.ToSymbol();
        }

        /// <summary>
        /// Only the location and SaleNotes carry over. Amount is re-seeded from the location's
        /// currency symbol, or left null when there is no location, so switching customer after
        /// typing an amount gives a view model whose Amount is back to the bare symbol.
        /// </summary>
        public SquareCheckoutViewModel New(Customer customer, Appointment appointment)
        {
            var newVm = new SquareCheckoutViewModel(customer, appointment, _selectedLocation);
            newVm.SaleNotes = this.SaleNotes;
            return newVm;
        }

        public Customer GetCustomer()
        {
            return _customer;
        }

        public Appointment GetAppointment()
        {
            return _appointment;
        }

        internal SquareLocation GetSelectedLocation()
        {
            return _selectedLocation;
        }


        #endregion


    }
}
