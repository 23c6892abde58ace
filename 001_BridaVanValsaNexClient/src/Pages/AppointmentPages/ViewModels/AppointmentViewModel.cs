/*
 * Wraps one Appointment model and exposes its fields as bindable display values, writing every
 * edit straight back into that same model. Changes to the start or end time, or to the day,
 * rebuild the stored dates and then regenerate the Date, StartTime and EndTime strings through
 * SetDate. The four color circles work as a group: selecting one dims all of them, then brightens
 * and highlights the chosen one and stores that color on the model. Customer changes switch the
 * view between a placeholder icon and the customer's picture. Every property setter raises a
 * change notification under its own name.
 */
using System;

using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.ViewModels
{
    public class AppointmentViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// The appointment passed to the constructor; notes, start and end, color, customer and
        /// IsActive edits are written straight into it, and GetAppointment returns this same
        /// instance.
        /// </summary>
        private readonly Appointment _appointment;

        private bool _showCustomerIcon;
        /// <summary>
        /// Set only by SetCustomer; it is true when there is no customer or the customer has no
        /// picture.
        /// </summary>
        public bool ShowCustomerIcon
        {
            get
            {
                return _showCustomerIcon;
            }
            private set
            {
                _showCustomerIcon = value;
                OnPropertyChanged("ShowCustomerIcon");
            }
        }

        private bool _showCustomerImage;
        /// <summary>
        /// Set true only for a customer with a picture; the null-customer branch of SetCustomer
        /// leaves it at its last value.
        /// </summary>
        public bool ShowCustomerImage
        {
            get
            {
                return _showCustomerImage;
            }
            set
            {
                _showCustomerImage = value;
                OnPropertyChanged("ShowCustomerImage");
            }
        }

        private string _customerImageUrl;
        public string CustomerImageUrl
        {
            get
            {
                return _customerImageUrl;
            }
            set
            {
                _customerImageUrl = value;
                OnPropertyChanged("CustomerImageUrl");
            }
        }

        private string _customerName;
        public string CustomerName
        {
            get
            {
                return _customerName;
            }
            set
            {
                _customerName = value;
                OnPropertyChanged("CustomerName");
            }
        }

        private string _date;
        /// <summary>
        /// Date, StartTime and EndTime are display strings rebuilt by SetDate whenever the start,
        /// end or day changes; writing them directly does not change the appointment.
        /// </summary>
        public string Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
                OnPropertyChanged("Date");
            }
        }

        private string _startTime;
        public string StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
                OnPropertyChanged("StartTime");
            }
        }

        private string _endTime;
        public string EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
                OnPropertyChanged("EndTime");
            }
        }

        /// <summary>
        /// No backing field: this reads and writes the appointment's Notes, so a bound editor
        /// changes the model at once.
        /// </summary>
        public string Notes
        {
            get
            {
                return _appointment.Notes;
            }
            set
            {
                _appointment.Notes = value;
                OnPropertyChanged("Notes");
            }
        }

        //OnRedColorSelected
        private double _circleRedOpacity;
        /// <summary>
        /// Each color has an opacity and a highlighter flag; TurnOffAllColors sets all four
        /// opacities to .46 and hides every highlighter, then the chosen On...ColorSelected raises
        /// its own circle to 1 and shows its highlighter.
        /// </summary>
        public double CircleRedOpacity
        {
            get
            {
                return _circleRedOpacity;
            }
            set
            {
                _circleRedOpacity = value;
                OnPropertyChanged("CircleRedOpacity");
            }
        }
        private bool _circleHighlighterRedIsVisible;
        public bool CircleHighlighterRedIsVisible
        {
            get
            {
                return _circleHighlighterRedIsVisible;
            }
            set
            {
                _circleHighlighterRedIsVisible = value;
                OnPropertyChanged("CircleHighlighterRedIsVisible");
            }
        }

        //OnBlueColorSelected
        private double _circleBlueOpacity;
        public double CircleBlueOpacity
        {
            get
            {
                return _circleBlueOpacity;
            }
            set
            {
                _circleBlueOpacity = value;
                OnPropertyChanged("CircleBlueOpacity");
            }
        }
        private bool _circleHighlighterBlueIsVisible;
        public bool CircleHighlighterBlueIsVisible
        {
            get
            {
                return _circleHighlighterBlueIsVisible;
            }
            set
            {
                _circleHighlighterBlueIsVisible = value;
                OnPropertyChanged("CircleHighlighterBlueIsVisible");
            }
        }

        /// <summary>
        /// Only flips the model's IsActive flag; no property change is raised, so bound views see
        /// nothing until they reread the appointment.
        /// </summary>
        internal void InactivateAppointment()
        {
            _appointment.IsActive = false;
        }

        //OnGreenColorSelected
        private double _circleGreenOpacity;
        public double CircleGreenOpacity
        {
            get
            {
                return _circleGreenOpacity;
            }
            set
            {
                _circleGreenOpacity = value;
                OnPropertyChanged("CircleGreenOpacity");
            }
        }
        private bool _circleHighlighterGreenIsVisible;
        public bool CircleHighlighterGreenIsVisible
        {
            get
            {
                return _circleHighlighterGreenIsVisible;
            }
            set
            {
                _circleHighlighterGreenIsVisible = value;
                OnPropertyChanged("CircleHighlighterGreenIsVisible");
            }
        }

        //OnPurpleColorSelected
        private double _circlePurpleOpacity;
        public double CirclePurpleOpacity
        {
            get
            {
                return _circlePurpleOpacity;
            }
            set
            {
                _circlePurpleOpacity = value;
                OnPropertyChanged("CirclePurpleOpacity");
            }
        }
        private bool _circleHighlighterPurpleIsVisible;
        public bool CircleHighlighterPurpleIsVisible
        {
            get
            {
                return _circleHighlighterPurpleIsVisible;
            }
            set
            {
                _circleHighlighterPurpleIsVisible = value;
                OnPropertyChanged("CircleHighlighterPurpleIsVisible");
            }
        }

        private TimeSpan _startTimeSpan;
        /// <summary>
        /// Setting StartTimeSpan first rewrites the appointment's start through
        /// OnStartTimeSpanChanged, which also refreshes the display strings, and only then
        /// announces StartTimeSpan itself.
        /// </summary>
        public TimeSpan StartTimeSpan
        {
            get
            {
                return _startTimeSpan;
            }
            set
            {
                _startTimeSpan = value;
                OnStartTimeSpanChanged();
                OnPropertyChanged("StartTimeSpan");
            }
        }

        private TimeSpan _endTimeSpan;
        public TimeSpan EndTimeSpan
        {
            get
            {
                return _endTimeSpan;
            }
            set
            {
                _endTimeSpan = value;
                OnEndTimeSpanChanged();
                OnPropertyChanged("EndTimeSpan");
            }
        }

        private void OnStartTimeSpanChanged()
        {
            // Keeps the calendar day of the current start and replaces only hour and minute, with
            // seconds zeroed: a start of 9:05:30 and a span of 14:30 give 14:30:00 on the same
            // day. TimeSpan.Hours is the hour component, so a span of one day and two hours yields
            // hour 2.
            var year = _appointment.StartDate.Year;
            var month = _appointment.StartDate.Month;
            var day = _appointment.StartDate.Day;

            _appointment.StartDate = new DateTime(year, month, day, _startTimeSpan.Hours, _startTimeSpan.Minutes, 0);
            SetDate();
        }

        private void OnEndTimeSpanChanged()
        {
            // Same rebuild for the end, using the end's own day, so start and end can sit on
            // different days until SetDate(DateTime) moves both.
            var year = _appointment.EndDate.Year;
            var month = _appointment.EndDate.Month;
            var day = _appointment.EndDate.Day;

            _appointment.EndDate = new DateTime(year, month, day, _endTimeSpan.Hours, _endTimeSpan.Minutes, 0);
            SetDate();
        }

        public AppointmentViewModel(Appointment appointment)
        {
            _appointment = appointment;


            // new DateTime() is DateTime.MinValue, the value of an unset StartDate; only the start
            // is replaced with the current moment, while EndDate is used as it is.
            if (appointment.StartDate == new DateTime())
            {
                appointment.StartDate = DateTime.Now;
            }
            // The backing fields are set instead of the properties so the constructor does not run
            // OnStartTimeSpanChanged, which would rewrite the stored dates with seconds cut to
            // zero. Seconds are dropped from the spans: 9:05:30 becomes 9:05.
            _startTimeSpan = new TimeSpan(appointment.StartDate.Hour, appointment.StartDate.Minute, 0);
            _endTimeSpan = new TimeSpan(appointment.EndDate.Hour, appointment.EndDate.Minute, 0);
            SetDate();

            // Assigning the property writes the model's own notes back to it and raises a change
            // for Notes.
            Notes = appointment.Notes;
            // Each known color highlights its circle; any other value dims all four and leaves the
            // appointment's Color as it was.
            switch (_appointment.Color)
            {
                case AppointmentColor.Red:
                    OnRedColorSelected();
                    break;
                case AppointmentColor.Blue:
                    OnBlueColorSelected();
                    break;
                case AppointmentColor.Green:
                    OnGreenColorSelected();
                    break;
                case AppointmentColor.Purple:
                    OnPurpleColorSelected();
                    break;
                default:
                    TurnOffAllColors();
                    break;
            }

            // With a null customer only the placeholder text and icon are shown; otherwise the
            // customer is also stored on the model.
            SetCustomer(appointment.Customer);
        }

        /// <summary>
        /// Entry point for a customer chosen after construction; a null argument only shows the
        /// placeholder and leaves the appointment's current customer in place.
        /// </summary>
        public void UpdateCustomer(Customer customer)
        {
            SetCustomer(customer);
        }

        private void SetCustomer(Customer customer)
        {
            if (customer == null)
            {
                CustomerName = "Select a customer";
                CustomerImageUrl = null;
                ShowCustomerIcon = true;
                return;
            }

            // The model is updated before the display fields, and only for a non-null customer.
            _appointment.SetCustomer(customer);

            CustomerName = customer.GetFullName();
            // Icon and picture are kept opposite: a picture URL shows the image and hides the
            // icon, otherwise the URL is cleared and the icon shown.
            if (customer.HasImage)
            {
                CustomerImageUrl = customer.GetPictureUrl();
                ShowCustomerIcon = false;
                ShowCustomerImage = true;
            }
            else
            {
                CustomerImageUrl = null;
                ShowCustomerIcon = true;
                ShowCustomerImage = false;
            }
        }

        private void SetDate()
        {
            // Built from the numeric parts, so it is month/day/year without zero padding whatever
            // the culture: month 3, day 7 gives 3/7/ followed by the year.
            Date = _appointment.StartDate.Month + "/" + _appointment.StartDate.Day + "/" + _appointment.StartDate.Year;        
            // h:mm tt gives a 12-hour time with no leading zero, so 14:05 shows as 2:05 PM; the
            // AM/PM text comes from the current culture.
            StartTime = _appointment.StartDate.ToString("h:mm tt");
            EndTime = _appointment.EndDate.ToString("h:mm tt");
        }

        internal void SetDate(DateTime date)
        {
            // Moves both start and end onto the day of date, keeping each one's hour and minute
            // and zeroing seconds; the time of day in date is ignored. A start of 9:05 and an end
            // of 10:30 become 9:05 and 10:30 on the new day, even if the end was on another day
            // before.
            var hour = _appointment.StartDate.Hour;
            var minute = _appointment.StartDate.Minute;
            var year = date.Year;
            var month = date.Month;
            var day = date.Day;
            _appointment.StartDate = new DateTime(year, month, day, hour, minute, 0);

            hour = _appointment.EndDate.Hour;
            minute = _appointment.EndDate.Minute;
            _appointment.EndDate = new DateTime(year, month, day, hour, minute, 0);

            SetDate();
        }

        /// <summary>
        /// Each selector clears all four circles first so only one highlighter stays visible, then
        /// records the color on the model.
        /// </summary>
        public void OnRedColorSelected()
        {
            TurnOffAllColors();

            CircleRedOpacity = 1;
            CircleHighlighterRedIsVisible = true;
            _appointment.Color = AppointmentColor.Red;
        }
        public void OnBlueColorSelected()
        {
            TurnOffAllColors();

            CircleBlueOpacity = 1;
            CircleHighlighterBlueIsVisible = true;
            _appointment.Color = AppointmentColor.Blue;
        }
        public void OnGreenColorSelected()
        {
            TurnOffAllColors();

            CircleGreenOpacity = 1;
            CircleHighlighterGreenIsVisible = true;
            _appointment.Color = AppointmentColor.Green;
        }
        public void OnPurpleColorSelected()
        {
            TurnOffAllColors();

            CirclePurpleOpacity = 1;
            CircleHighlighterPurpleIsVisible = true;
            _appointment.Color = AppointmentColor.Purple;
        }

        private void TurnOffAllColors()
        {
            // Opacity for an unselected circle; a selected one is 1.
            var dimCircle = .46;
            CircleRedOpacity = dimCircle;
            CircleHighlighterRedIsVisible = false;
            CircleBlueOpacity = dimCircle;
            CircleHighlighterBlueIsVisible = false;
            CircleGreenOpacity = dimCircle;
            CircleHighlighterGreenIsVisible = false;
            CirclePurpleOpacity = dimCircle;
            CircleHighlighterPurpleIsVisible = false;
        }

        /// <summary>
        /// Returns the wrapped instance, not a copy, so the caller sees every edit made through
        /// this view model.
        /// </summary>
        public Appointment GetAppointment()
        {
            return _appointment;
        }
    }
}
