/*
 * Provides a selectable list-cell view model whose background and text colours depend on selection
 * state and on whether the device idiom is Phone. Both constructors turn BGColor values into
 * colour strings once, through the ToHexString mapping onto Theme, and store eight strings.
 * Setting IsSelected raises change notifications for itself and for both colour properties, so
 * bound views re-read the colours. It then calls the OnSelectedChanged hook, which subclasses can
 * override.
 */
namespace BridaVan.ValsaNex.Client
{
	public class BaseCellViewModel : NotifyPropertyChanged
	{
        private bool _isSelected;
        /// <summary>
        /// Eight fixed strings, one for each combination of state (normal or selected), role
        /// (background or text) and idiom (phone or other).
        /// </summary>
        private readonly string _backgroundColorForPhone;
        private readonly string _backgroundColorForTablet;
        private readonly string _selectedBackgroundColorForTablet;
        private readonly string _selectedBackgroundColorForPhone;
        private readonly string _textColorForTablet;
        private readonly string _textColorForPhone;
        private readonly string _selectedTextColorForTablet;
        private readonly string _selectedTextColorForPhone;

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            // There is no equality check, so assigning the current value again still raises all
            // three notifications and calls OnSelectedChanged. The colour notifications are needed
            // because those properties have no setters of their own to raise them.
            set
            {
                _isSelected = value;
                this.OnPropertyChanged("IsSelected");
                this.OnPropertyChanged("BackgroundColor");
                this.OnPropertyChanged("TextColor");
                OnSelectedChanged();
            }
        }

        /// <summary>
        /// Selection is checked before idiom; any idiom other than Phone, such as Tablet or
        /// Desktop, gets the tablet colour.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                if (_isSelected)
                {
                    if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
                    {
                        return _selectedBackgroundColorForPhone;
                    }
                    return _selectedBackgroundColorForTablet;
                }
                if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
                {
                    return _backgroundColorForPhone;
                }
                return _backgroundColorForTablet;
            }
        }

        /// <summary>
        /// Makes the same selection-then-idiom choice as BackgroundColor, over the text colours.
        /// </summary>
        public string TextColor
        {
            get
            {
                if (_isSelected)
                {
                    if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
                    {
                        return _selectedTextColorForPhone;
                    }
                    return _selectedTextColorForTablet;
                }
                if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
                {
                    return _textColorForPhone;
                }
                return _textColorForTablet;
            }
        }

        /// <summary>
        /// Uses each colour for both idioms. Example: (ColorFour, ColorOne, ColorSix, ColorFour)
        /// gives background #FBF8F9 and text #210D18 while unselected, then #1E88E5 and #FBF8F9
        /// once IsSelected is true, on phone and tablet alike.
        /// </summary>
        public BaseCellViewModel(
        BGColor backgroundColor,
        BGColor selectedBackgroundColor,
        BGColor textColor,
        BGColor selectedTextColor)
        : this(
        backgroundColor,
        backgroundColor,
        selectedBackgroundColor,
        selectedBackgroundColor,
        textColor,
        textColor,
        selectedTextColor,
        selectedTextColor)
        {
        }

        
        /// <summary>
        /// Arguments come in phone/tablet pairs: normal background, selected background, normal
        /// text, selected text. The strings are fixed here; the getters only choose among them.
        /// </summary>
        public BaseCellViewModel(
        BGColor backgroundColorForPhone,
        BGColor backgroundColorForTablet,
        BGColor selectedBackgroundColorForPhone,
        BGColor selectedBackgroundColorForTablet,
        BGColor textColorForPhone,
        BGColor textColorForTablet,
        BGColor selectedTextColorForPhone,
        BGColor selectedTextColorForTablet)
        {
            this._backgroundColorForPhone = backgroundColorForPhone.ToHexString();
            this._backgroundColorForTablet = backgroundColorForTablet.ToHexString();
            this._selectedBackgroundColorForPhone = selectedBackgroundColorForPhone.ToHexString();
            this._selectedBackgroundColorForTablet = selectedBackgroundColorForTablet.ToHexString();
            this._textColorForPhone = textColorForPhone.ToHexString();
            this._textColorForTablet = textColorForTablet.ToHexString();
            this._selectedTextColorForPhone = selectedTextColorForPhone.ToHexString();
            this._selectedTextColorForTablet = selectedTextColorForTablet.ToHexString();
        }

        /// <summary>
        /// Runs after the three notifications, with _isSelected already holding the new value; the
        /// base does nothing.
        /// </summary>
        protected virtual void OnSelectedChanged()
        {

        }

        

    }

    public static class BGColorExtension
    {
        /// <summary>
        /// Builds a fresh Theme on each call and returns its string for ColorOne to ColorSix. Any
        /// other value falls to default and yields the colour name Transparent rather than a #
        /// string; no case returns Theme.ColorSeven.
        /// </summary>
        public static string ToHexString(this BGColor bgColor)
        {
            var theme = new Theme();
            switch (bgColor)
            {
                case BGColor.ColorOne:
                    {
                        return theme.ColorOne;
                    }
                case BGColor.ColorTwo:
                    {
                        return theme.ColorTwo;
                    }
                case BGColor.ColorThree:
                    {
                        return theme.ColorThree;
                    }
                case BGColor.ColorFour:
                    {
                        return theme.ColorFour;
                    }
                case BGColor.ColorFive:
                    {
                        return theme.ColorFive;
                    }
                case BGColor.ColorSix:
                    {
                        return theme.ColorSix;
                    }
                default:
                    {
                        return "Transparent";
                    }
            }
        }
    }
}
