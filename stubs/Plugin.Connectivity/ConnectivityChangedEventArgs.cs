// Stand-in for the Xam.Plugin.Connectivity package (Plugin.Connectivity.Abstractions): only the members this app calls.
using System;

namespace Plugin.Connectivity.Abstractions
{
    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
