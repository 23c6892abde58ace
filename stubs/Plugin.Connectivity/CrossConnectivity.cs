// Stand-in for the Xam.Plugin.Connectivity package (Plugin.Connectivity): only the members this app calls.
using System;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    /// <summary>The device's network state: connected until the host or a test sets IsConnected to false.</summary>
    public class ConnectivityImplementation
    {
        bool _isConnected = true;

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>Setting a new value raises ConnectivityChanged, as the network going up or down would.</summary>
        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (_isConnected == value)
                    return;
                _isConnected = value;
                ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = value });
            }
        }
    }
}
