/*
 * Reads locally stored Square tenders, refunds and customers for sales history. The date-range
 * queries share one rule: they cover whole calendar days from startDate through endDate, whatever
 * times of day are passed in. The customer lookups follow tender and refund ids to the matching
 * Customer row. Each query blocks on its async result and returns a list, possibly empty, or null
 * when nothing matches.
 */
using BridaVan.ValsaNex;
using BridaVan.ValsaNex.Client.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BridaVan.ValsaNex.Client.Repositories {
    public class SalesHistoryRepository : Database.RepositoryBase {
        public List<SquareTender> GetTenders(DateTime startDate, DateTime endDate) {
            // fromDate drops the time of startDate and toDate is midnight after endDate, giving a
            // half-open range. For a start at 14:30 on day 3 and an end at 09:00 on day 5, rows
            // from day 3 00:00 up to but not including day 6 00:00 match, so all of day 5 is kept.
            DateTime fromDate = new DateTime(startDate.Year, startDate.Month, startDate.Day);
            DateTime toDate = endDate.AddDays(1);
            toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
            return DB.Table<SquareTender>().Where(x => x.display_date >= fromDate && x.display_date < toDate).ToListAsync().Result;
        }

        /// <summary>
        /// Same day range, limited to tenders whose customer_id equals the customer's SquareId; a
        /// customer without a SquareId has none.
        /// </summary>
        public List<SquareTender> GetTenders(Customer customer, DateTime startDate, DateTime endDate) {
            // A null customer throws here when SquareId is read.
            if(string.IsNullOrWhiteSpace(customer.SquareId)) {
                return new List<SquareTender>();
            }
            DateTime fromDate = new DateTime(startDate.Year, startDate.Month, startDate.Day);
            DateTime toDate = endDate.AddDays(1);
            toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
            return DB.Table<SquareTender>().Where(x => x.customer_id == customer.SquareId && x.display_date >= fromDate && x.display_date < toDate).ToListAsync().Result;
        }

        public List<SquareRefund> GetRefunds(DateTime startDate, DateTime endDate) {
            DateTime fromDate = new DateTime(startDate.Year, startDate.Month, startDate.Day);
            DateTime toDate = endDate.AddDays(1);
            toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
            return DB.Table<SquareRefund>().Where(x => x.display_date >= fromDate && x.display_date < toDate).ToListAsync().Result;
        }

        /// <summary>
        /// Links refunds to the tender by matching each refund's tender_id to the tender's
        /// SquareId, and returns an empty list when none match.
        /// </summary>
        public List<SquareRefund> GetRefundsFor(SquareTender tender) {
            return DB.Table<SquareRefund>().Where(x => x.tender_id == tender.SquareId).ToListAsync().Result;
        }

        public Customer GetCustomer(SquareTender tender) {
            // Walk-in tenders have no customer id and return null without running a query.
            if(string.IsNullOrWhiteSpace(tender.customer_id)) {
                return null;
            }
            Customer customer = DB.Table<Customer>().Where(x => x.SquareId == tender.customer_id).FirstOrDefaultAsync().Result;
            if(customer == null) {
                return null;
            }
            return customer;
        }

        public Customer GetCustomer(SquareRefund refund) {
            // Resolves the tender first and then reuses the tender overload, so null comes back
            // when the tender is missing or has no matching customer.
            SquareTender tender = DB.Table<SquareTender>().Where(x => x.SquareId == refund.tender_id).FirstOrDefaultAsync().Result;
            if(tender == null) {
                return null;
            }
            return GetCustomer(tender);
        }
    }
}
