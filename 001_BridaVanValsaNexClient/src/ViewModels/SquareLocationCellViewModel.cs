/*
 * Wraps one SquareLocation as a list row whose Name shows the location's name; GetLocation returns
 * the same object.
 */
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class SquareLocationCellViewModel : BaseCellViewModel
    {
        private readonly SquareLocation _location;

        private string _name;

        public Theme Theme => Theme.Instance;

        public SVG SVG => SVG.Instance;

        public FontSize FontSize => FontSize.Instance;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }


        #region Constructor

        public SquareLocationCellViewModel(SquareLocation location)
            : base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorTwo, BGColor.ColorTwo)
        {
            _location = location;
            // Assigns the field rather than Name, so construction raises no change notification;
            // location must not be null because its name is read here.
            _name = location.name;

        }
        #endregion

        internal SquareLocation GetLocation()
        {
            return _location;
        }
    }
}
