// Stand-in for the Xamarin.Auth package (Xamarin.Auth): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Xamarin.Auth
{
    /// <summary>
    /// A provider API call made with a signed-in account: the account's access_token goes along
    /// as the access_token query parameter, as do the given parameters.
    /// </summary>
    public class OAuth2Request
    {
        static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// Null by default. When set, a request for https://host/path?query is sent instead to
        /// {ProviderBaseUrl}/host/path?query (a local stand-in of the providers).
        /// </summary>
        public static Uri ProviderBaseUrl { get; set; }

        readonly string _method;
        readonly Uri _url;
        readonly IDictionary<string, string> _parameters;
        readonly Account _account;

        public OAuth2Request(string method, Uri url, IDictionary<string, string> parameters, Account account)
        {
            _method = method;
            _url = url;
            _parameters = parameters;
            _account = account;
        }

        public async Task<Response> GetResponseAsync()
        {
            var query = (_parameters ?? new Dictionary<string, string>()).ToList();
            if (_account != null && _account.Properties.TryGetValue("access_token", out var token))
                query.Add(new KeyValuePair<string, string>("access_token", token));

            var address = ProviderBaseUrl == null
                ? _url.GetLeftPart(UriPartial.Query)
                : ProviderBaseUrl.AbsoluteUri.TrimEnd('/') + "/" + _url.Host + _url.PathAndQuery;
            if (query.Count > 0)
                address += (string.IsNullOrEmpty(_url.Query) ? "?" : "&")
                    + string.Join("&", query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));

            using (var request = new HttpRequestMessage(new HttpMethod(_method), address))
            using (var reply = await Http.SendAsync(request).ConfigureAwait(false))
            {
                return new Response(await reply.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }

    public class Response
    {
        readonly string _text;

        internal Response(string text)
        {
            _text = text;
        }

        public string GetResponseText() => _text;
    }
}
