/*
 * View model for one appointment row in a list. It copies the date, weekday, time, notes and
 * colour of an Appointment into bindable properties, and each property raises a change
 * notification by name. Init does the copying both at construction and when UpdateAppointment
 * swaps in another appointment. OnSelectedChanged recolours the date text when the row's selection
 * changes.
 */
using BridaVan.ValsaNex.Client.Enums;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class AppointmentCellViewModel : BaseCellViewModel
    {
        /// <summary>
        /// The appointment currently shown; Init replaces it and GetAppointment returns it
        /// unchanged.
        /// </summary>
        private Appointment _appointment;

        private string _date;
        private string _weekday;
        private string _time;
        private string _notes;
        private string _dateTextColor;

        private bool _showRedCircle;
        private bool _showCirclePurple;
        private bool _showCircleGreen;
        private bool _showCircleBlue;

        #region Properties

        /// <summary>
        /// Theme, SVG and FontSize expose shared singleton instances so the row's bindings can
        /// reach them through the view model.
        /// </summary>
        public Theme Theme => Theme.Instance;

        public SVG SVG => SVG.Instance;

        public FontSize FontSize => FontSize.Instance;

        public string Date
        {
            get { return _date; }
            set
            {
                _date = value;
                OnPropertyChanged("Date");
            }
        }

        public string Weekday
        {
            get { return _weekday; }
            set
            {
                _weekday = value;
                OnPropertyChanged("Weekday");
            }
        }

        public string Time
        {
            get { return _time; }
            set
            {
                _time = value;
                OnPropertyChanged("Time");
            }
        }

        /// <summary>
        /// For null, empty or whitespace notes, bindings read the "[no notes]" placeholder, while
        /// the field keeps the raw value.
        /// </summary>
        public string Notes
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_notes))
                {
                    return "[no notes]";
                }
                return _notes;
            }
            set
            {
                _notes = value;
                OnPropertyChanged("Notes");
            }
        }

        public string DateTextColor
        {
            get { return _dateTextColor; }
            set
            {
                _dateTextColor = value;
                OnPropertyChanged("DateTextColor");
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

        /// <summary>
        /// The four BGColor values go straight to BaseCellViewModel, which defines how they are
        /// used.
        /// </summary>
        public AppointmentCellViewModel(Appointment appointment)
            : base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorSix, BGColor.ColorSix)
        {
            Init(appointment);
        }

        /// <summary>
        /// Reuses Init so an existing row can show a different appointment without building a new
        /// view model; every bound property is reassigned and notifies.
        /// </summary>
        public void UpdateAppointment(Appointment appointment)
        {
            Init(appointment);
        }

        private void Init(Appointment appointment)
        {
            _appointment = appointment;
            Date = _appointment.GetMonthAndDay();
            Weekday = _appointment.GetWeekDay();
            Notes = _appointment.Notes;
            DateTextColor = Theme.Instance.ColorOne;
            Time = _appointment.GetTimeDuration();

            // All four flags are cleared first so that reusing the row for an appointment of
            // another colour does not leave the previous circle visible. For example, a Blue
            // appointment replaced by a Red one ends with only ShowRedCircle true.
            ShowCircleBlue = false;
            ShowCircleGreen = false;
            ShowCirclePurple = false;
            ShowRedCircle = false;

            switch (_appointment.Color)
            {
                case AppointmentColor.Blue:
                    ShowCircleBlue = true;
                    break;
                case AppointmentColor.Green:
                    ShowCircleGreen = true;
                    break;
                case AppointmentColor.Purple:
                    ShowCirclePurple = true;
                    break;
                case AppointmentColor.Red:
                    ShowRedCircle = true;
                    break;
                // Any colour other than these four shows no circle at all.
                default:
                    break;
            }

        }

        #region BaseCellViewModel Overrides

        /// <summary>
        /// Calls the base first, then uses ColorFour for the date text while the row is selected
        /// and ColorOne otherwise; ColorOne is also the colour Init starts with.
        /// </summary>
        protected override void OnSelectedChanged()
        {
            base.OnSelectedChanged();
            if (IsSelected)
            {
                DateTextColor = Theme.Instance.ColorFour;
            }
            else
            {
                DateTextColor = Theme.Instance.ColorOne;
            }
        }

        #endregion

        public Appointment GetAppointment()
        {
            return _appointment;
        }
    }
}
