// Stand-in for the Xam.Plugin.DeviceOrientation package (DeviceOrientation.Forms.Plugin.Abstractions): only the members this app calls.
namespace DeviceOrientation.Forms.Plugin.Abstractions
{
    public enum DeviceOrientations { Undefined, Landscape, Portrait }

    public interface IDeviceOrientation
    {
        DeviceOrientations GetOrientation();
    }

    /// <summary>Sent through MessagingCenter under MessageId when the phone turns.</summary>
    public class DeviceOrientationChangeMessage
    {
        public static string MessageId = "DeviceOrientationChangeMessage";

        public DeviceOrientations Orientation { get; set; }
    }

    /// <summary>A phone held upright; the host registers it with DependencyService.</summary>
    public class DeviceOrientationImplementation : IDeviceOrientation
    {
        public DeviceOrientations GetOrientation() => DeviceOrientations.Portrait;
    }
}
