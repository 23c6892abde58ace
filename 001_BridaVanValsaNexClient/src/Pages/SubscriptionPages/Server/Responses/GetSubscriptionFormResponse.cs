/*
 * Deserialization target for the subscription-form GET reply: the base Response plus the returned
 * SubscriptionForm.
 */
using Newtonsoft.Json;

using BridaVan.ValsaNex.Client.Server.Responses;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Pages.SubscriptionPages.Server.Responses
{
    public class GetSubscriptionFormResponse : Response
    {
        public SubscriptionForm SubscriptionForm { get; set; }
    }
}
