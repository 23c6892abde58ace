/*
 * Builds the sales history from Square tenders and refunds held in local storage, and refreshes
 * that storage from the server in steps. Each stored tender or refund becomes a common Transaction
 * row carrying its customer and an amount formatted by its currency. Payments and refunds are
 * merged newest first by display date. The sync keeps a separate last-modified mark per account
 * for tenders and for refunds, and fetches only what changed after each mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class SalesHistoryController : ControllerBase
    {
        public List<Transaction> GetTransactions(DateTime fromDate, DateTime toDate)
        {
            GetUser();
            var repository = new SalesHistoryRepository();
            // The Selects are lazy, so the customer lookups run only when ToList enumerates the
            // merged list.
            var payments = repository.GetTenders(fromDate, toDate).Select(x => ToTransaction(x, repository.GetCustomer(x)));
            var refunds = repository.GetRefunds(fromDate, toDate).Select(x => ToTransaction(x, repository.GetCustomer(x)));
            // Both kinds are sorted together by DisplayDate, so a refund made after a payment
            // appears above it.
            return payments.Concat(refunds).OrderByDescending(x => x.DisplayDate).ToList();
        }

        /// <summary>
        /// Lists the customer's payments only: refunds carry no customer of their own.
        /// </summary>
        public List<Transaction> GetTransactions(Customer customer, DateTime fromDate, DateTime toDate)
        {
            GetUser();
            var repository = new SalesHistoryRepository();
            return repository.GetTenders(customer, fromDate, toDate).Select(x => ToTransaction(x, repository.GetCustomer(x))).OrderByDescending(x => x.DisplayDate).ToList();
        }

        /// <summary>
        /// Downloads the tenders and refunds changed since the last sync; true when any came down.
        /// SquareTransactionController.SyncWithServer runs this too.
        /// </summary>
        public bool SyncWithServer()
        {
            var user = GetUser();
            var syncRepository = new SyncRepository();
            // With no stored mark, DateTime.MinValue asks for every tender, and the next line does
            // the same for refunds.
            var lastTenderModifiedDate = syncRepository.GetLastModifiedDate(user.AccountGUID, LastModifiedDateType.SquareTenders) ?? DateTime.MinValue;
            var lastRefundModifiedDate = syncRepository.GetLastModifiedDate(user.AccountGUID, LastModifiedDateType.SquareRefunds) ?? DateTime.MinValue;
            // Each mark is passed on its own, so tenders and refunds are fetched from their own
            // starting points.
            var transactions = new SquareServer(user.Credentials).GetTransactions(lastTenderModifiedDate, lastRefundModifiedDate);
            foreach (var tender in transactions.Tenders)
            {
                syncRepository.Save(tender);
            }
            foreach (var refund in transactions.Refunds)
            {
                syncRepository.Save(refund);
            }
            // A mark moves only when rows came down, and then to the latest Modified among them;
            // an empty answer keeps the old mark.
            if (transactions.Tenders.Count > 0)
            {
                syncRepository.SaveLastModifiedDate(user.AccountGUID, transactions.Tenders.Max(x => x.Modified), LastModifiedDateType.SquareTenders);
            }
            if (transactions.Refunds.Count > 0)
            {
                syncRepository.SaveLastModifiedDate(user.AccountGUID, transactions.Refunds.Max(x => x.Modified), LastModifiedDateType.SquareRefunds);
            }
            return transactions.Tenders.Count > 0 || transactions.Refunds.Count > 0;
        }

        /// <summary>
        /// Maps a tender to a Payment row; the amount is formatted through its currency's
        /// ToDisplay, and the card status becomes the Status text.
        /// </summary>
        private static Transaction ToTransaction(SquareTender tender, Customer customer)
        {
            return new Transaction
            {
                Id = tender.SquareId,
                Type = TransactionType.Payment,
                PaymentGateway = PaymentGateway.Square,
                DisplayDate = tender.display_date,
                DisplayAmount = tender.amount_currency.ToDisplay(tender.amount_money),
                Status = tender.card_status.ToString(),
                Customer = customer
            };
        }

        /// <summary>
        /// Maps a refund to a Refund row in the same shape, with the refund's own status as the
        /// Status text.
        /// </summary>
        private static Transaction ToTransaction(SquareRefund refund, Customer customer)
        {
            return new Transaction
            {
                Id = refund.SquareId,
                Type = TransactionType.Refund,
                PaymentGateway = PaymentGateway.Square,
                DisplayDate = refund.display_date,
                DisplayAmount = refund.amount_currency.ToDisplay(refund.amount_money),
                Status = refund.status.ToString(),
                Customer = customer
            };
        }
    }
}
