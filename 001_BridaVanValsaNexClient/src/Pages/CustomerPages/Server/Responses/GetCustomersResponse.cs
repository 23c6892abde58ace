/*
 * Response carrying the server's customer list; Customers stays null unless something sets it,
 * such as deserialization.
 */
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Server.Responses;
using Newtonsoft.Json;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Server.Responses
{
    public class GetCustomersResponse : Response
    {
        public List<Customer> Customers
        {
            get;set;
        }
    }
}
