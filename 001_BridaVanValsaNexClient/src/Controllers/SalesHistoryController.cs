using System;
using System.Collections.Generic;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class SalesHistoryController : ControllerBase
    {
        public List<Transaction> GetTransactions(DateTime fromDate, DateTime toDate)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public List<Transaction> GetTransactions(Customer customer, DateTime fromDate, DateTime toDate)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public bool SyncWithServer()
        {
            GetUser();
            throw new NotImplementedException();
        }
    }
}
