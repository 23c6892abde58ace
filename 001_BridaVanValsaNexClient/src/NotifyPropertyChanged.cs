/*
 * Base for view models that need to raise INotifyPropertyChanged events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BridaVan.ValsaNex.Client
{
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Without an argument, the compiler passes the calling member's name; explicit names let
        /// one setter notify other properties.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
