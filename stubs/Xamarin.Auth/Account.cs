// Stand-in for the Xamarin.Auth package (Xamarin.Auth): only the members this app calls.
using System.Collections.Generic;

namespace Xamarin.Auth
{
    /// <summary>A signed-in account: a user name and the provider's values (access_token, id, ...).</summary>
    public class Account
    {
        public Account()
        {
        }

        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            if (properties != null)
                Properties = new Dictionary<string, string>(properties);
        }

        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }
}
