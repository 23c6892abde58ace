/*
 * Resolves the Square records behind a transaction, which is either a refund or a payment
 * identified by a Square id. A refund id is looked up in SquareRefund and a payment id in
 * SquareTender. The found row's transaction_id or location_id then leads to the related tenders,
 * refunds or location. Lookups that must find their starting row throw a ModalException with a
 * not-yet-synced message, while GetLocation and GetCustomer return null instead. Every query
 * blocks on the asynchronous SQLite result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Repositories
{
	public class SquareTransactionRepository
		: Database.RepositoryBase
	{
		/// <summary>
		/// For both refunds and payments, the result is every tender sharing the starting row's
		/// transaction_id; any other type throws.
		/// </summary>
		public List<SquareTender> GetTenders(Transaction transaction)
		{
			if (transaction.Type == Enums.TransactionType.Refund)
			{
				return GetTendersByRefundId(transaction.Id);
			}

			if (transaction.Type == Enums.TransactionType.Payment)
			{
				return GetTendersByTenderId(transaction.Id);
			}

			throw new Exception("Unknown transaction type " + transaction.Type);
		}

		/// <summary>
		/// For a payment, Id is a tender id, and the result is every refund under the same
		/// transaction_id as that tender, which can be empty.
		/// </summary>
		public List<SquareRefund> GetRefunds(Transaction transaction)
		{
			if (transaction.Type == Enums.TransactionType.Refund)
			{
				return GetRefundsByRefundId(transaction.Id);
			}

			if (transaction.Type == Enums.TransactionType.Payment)
			{
				return GetRefundsByTenderId(transaction.Id);
			}

			throw new Exception("Unknown transaction type " + transaction.Type);
		}

		/// <summary>
		/// Follows a refund's tender_id to its tender and throws when that tender is not stored
		/// yet.
		/// </summary>
		public SquareTender GetTenderFor(SquareRefund refund)
		{
			SquareTender squareTender = DB.Table<SquareTender>().Where(x => x.SquareId == refund.tender_id).FirstOrDefaultAsync().Result;

			if (squareTender == null)
				throw new ModalException("Transaction not found. The transaction may not have synced yet");

			return squareTender;
		}

		/// <summary>
		/// Unlike GetRefunds, this matches on tender_id, so it returns only this tender's refunds,
		/// possibly none.
		/// </summary>
		public List<SquareRefund> GetRefundsFor(SquareTender tender)
		{
			return DB.Table<SquareRefund>().Where(x => x.tender_id == tender.SquareId).ToListAsync().Result;
		}

		public Customer GetCustomer(SquareTender squareTender)
		{
			// A blank customer_id means no customer and returns null without a query; otherwise
			// the customer is matched on SquareId, giving null if not yet synced.
			if (string.IsNullOrWhiteSpace(squareTender.customer_id))
			{
				return null;
			}

			return DB.Table<Customer>().Where(x => x.SquareId == squareTender.customer_id).FirstOrDefaultAsync().Result;
		}

		/// <summary>
		/// A refund id is first mapped to its tender_id, then the tender to its location. For
		/// example, refund R with tender_id T yields the location whose SquareId equals T's
		/// location_id. A missing refund, tender or location gives null.
		/// </summary>
		public SquareLocation GetLocation(Transaction transaction)
		{
			string tender_id;

			if (transaction.Type == Enums.TransactionType.Refund)
			{
				SquareRefund squareRefund = DB.Table<SquareRefund>().Where(x => x.SquareId == transaction.Id).FirstOrDefaultAsync().Result;

				if (squareRefund == null)
				{
					return null;
				}
				else
				{
					tender_id = squareRefund.tender_id;
				}
			}
			else
			{
				// Any type other than Refund, including Payment, treats Id as a tender id.
				tender_id = transaction.Id;
			}

			SquareTender tender = DB.Table<SquareTender>().Where(x => x.SquareId == tender_id).FirstOrDefaultAsync().Result;
			
			if(tender  == null)
			{
				return null;
			}

			return DB.Table<SquareLocation>().Where(x => x.SquareId == tender.location_id).FirstOrDefaultAsync().Result;
		}

		public SquareLocation GetLocation(SquareTender squareTender)
		{
			return DB.Table<SquareLocation>().Where(x => x.SquareId == squareTender.location_id).FirstOrDefaultAsync().Result;
		}
		
		/// <summary>
		/// Each location is written by its own call, so an exception partway through leaves the
		/// earlier ones saved.
		/// </summary>
		public void Save(List<SquareLocation> locations)
		{
			foreach (SquareLocation location in locations)
			{
				DB.InsertOrReplaceAsync(location).Wait();
			}
		}

		public void Save(SquareRefund squareRefund)
		{
			DB.InsertOrReplaceAsync(squareRefund).Wait();
		}

		/// <summary>
		/// Finds the refund, then returns every refund sharing its transaction_id, the refund
		/// itself included.
		/// </summary>
		List<SquareRefund> GetRefundsByRefundId(string refund_id)
		{
			SquareRefund refund = DB.Table<SquareRefund>().Where(x => x.SquareId == refund_id).FirstOrDefaultAsync().Result;

			if (refund == null)
				throw new ModalException("Transaction not found. The transaction may not have synced yet");

			return DB.Table<SquareRefund>().Where(x => x.transaction_id == refund.transaction_id).ToListAsync().Result;
		}

		/// <summary>
		/// Returns all refunds under the tender's transaction, not only those of this tender.
		/// </summary>
		List<SquareRefund> GetRefundsByTenderId(string tender_id)
		{
			SquareTender tender = DB.Table<SquareTender>().Where(x => x.SquareId == tender_id).FirstOrDefaultAsync().Result;

			if (tender == null)
				throw new ModalException("Transaction not found. The transaction may not have synced yet");

			return DB.Table<SquareRefund>().Where(x => x.transaction_id == tender.transaction_id).ToListAsync().Result;
		}

		/// <summary>
		/// Finds the refund, then returns every tender under the same transaction_id.
		/// </summary>
		List<SquareTender> GetTendersByRefundId(string refund_id)
		{
			SquareRefund refund = DB.Table<SquareRefund>().Where(x => x.SquareId == refund_id).FirstOrDefaultAsync().Result;

			if (refund == null)
				throw new ModalException("Transaction not found. The transaction may not have synced yet");

			return DB.Table<SquareTender>().Where(x => x.transaction_id == refund.transaction_id).ToListAsync().Result;
		}

		/// <summary>
		/// Returns every tender under the same transaction as the given tender, that tender
		/// included.
		/// </summary>
		List<SquareTender> GetTendersByTenderId(string tender_id)
		{
			SquareTender tender = DB.Table<SquareTender>().Where(x => x.SquareId == tender_id).FirstOrDefaultAsync().Result;

			if (tender == null)
				throw new ModalException("Transaction not found. The transaction may not have synced yet");

			return DB.Table<SquareTender>().Where(x => x.transaction_id == tender.transaction_id).ToListAsync().Result;
		}
	}
}
