/*
 * Gives transaction detail pages the Square records linked to a row: the tenders and refunds
 * behind a Transaction, a tender's refunds, a refund's tender, and the location and customer. All
 * of these are read from local storage after the sign-in check. Syncing defers to
 * SalesHistoryController. Issuing a refund posts to the server, then stores the refund the server
 * returns.
 */
using System;
using System.Collections.Generic;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class SquareTransactionController : ControllerBase
    {
        public List<SquareTender> GetTenders(Transaction transaction)
        {
            GetUser();
            return new SquareTransactionRepository().GetTenders(transaction);
        }

        public List<SquareRefund> GetRefunds(Transaction transaction)
        {
            GetUser();
            return new SquareTransactionRepository().GetRefunds(transaction);
        }

        public List<SquareRefund> GetRefunds(SquareTender tender)
        {
            GetUser();
            return new SquareTransactionRepository().GetRefundsFor(tender);
        }

        public SquareTender GetTender(SquareRefund refund)
        {
            GetUser();
            return new SquareTransactionRepository().GetTenderFor(refund);
        }

        public SquareLocation GetLocation(Transaction transaction)
        {
            GetUser();
            return new SquareTransactionRepository().GetLocation(transaction);
        }

        public SquareLocation GetLocation(SquareTender tender)
        {
            GetUser();
            return new SquareTransactionRepository().GetLocation(tender);
        }

        public Customer GetCustomer(SquareTender tender)
        {
            GetUser();
            return new SquareTransactionRepository().GetCustomer(tender);
        }

        public bool SyncWithServer()
        {
            // The last-modified marks are shared with SalesHistoryController, so a sync started
            // from either page moves the same marks.
            return new SalesHistoryController().SyncWithServer();
        }

        public SquareRefund IssueRefund(SquareIssueRefund squareIssueRefund)
        {
            var user = GetUser();
            var squareRefund = new SquareServer(user.Credentials).Post(squareIssueRefund);
            // The server's answer is stored rather than the request; if Post throws, nothing is
            // saved locally.
            new SquareTransactionRepository().Save(squareRefund);
            return squareRefund;
        }
    }
}
