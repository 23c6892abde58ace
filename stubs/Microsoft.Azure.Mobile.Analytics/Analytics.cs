// Stand-in for the Microsoft.Azure.Mobile.Analytics package (Mobile Center analytics): only the members this app calls.
using System.Collections.Generic;

namespace Microsoft.Azure.Mobile.Analytics
{
    /// <summary>The analytics service: there is none here, so events are dropped.</summary>
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }
    }
}
