/*
 * Records a completed subscription. Save rejects missing credentials, then writes a LoginUser row
 * and then the Account row, in that order and each awaited synchronously. If the account write
 * throws, the LoginUser row is already stored. Both rows are keyed by the form's AccountGUID.
 */
using System;
using System.Linq;
using BridaVan.ValsaNex.Client.Database;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Repositories
{
    public class SubscriptionRepository : RepositoryBase
    {
        /// <summary>
        /// subscriptionForm is not checked and is read by both helpers, so it must not be null.
        /// </summary>
        public void Save(LoginCredentials loginCredentials, SubscriptionForm subscriptionForm)
        {
            if(loginCredentials == null)
            {
                throw new Exception("Login credentials can't be null");
            }

            if (String.IsNullOrWhiteSpace(loginCredentials.UserId))
            {
                throw new Exception("login user id is required");
            }

            // AuthTokenProvider.None counts as no provider chosen.
            if (loginCredentials.AuthTokenProvider == Enums.AuthTokenProvider.None)
            {
                throw new Exception("Login auth token provider is required");
            }

            SaveLoginUser(loginCredentials, subscriptionForm);
            SaveAccountRecord(subscriptionForm);
        }

        private void SaveLoginUser(LoginCredentials loginCredentials, SubscriptionForm subscriptionForm)
        {
            // The LoginUser links the user id and its auth provider to the form's account.
            var loginUser = new LoginUser();
            loginUser.AccountGUID = subscriptionForm.AccountGUID;
            loginUser.UserId = loginCredentials.UserId;
            loginUser.AuthTokenProvider = loginCredentials.AuthTokenProvider;

            DB.InsertOrReplaceAsync(loginUser).Wait();
        }

        private void SaveAccountRecord(SubscriptionForm subscriptionForm)
        {
            // An existing Account row is reused so its other stored fields survive; only GUID and
            // SubscriptionFormStatus are set before it is saved.
            var accountRecord = DB.Table<Account>().Where(x => x.GUID == subscriptionForm.AccountGUID).FirstOrDefaultAsync().Result;
            if (accountRecord == null)
            {
                accountRecord = new Account();
            }
            accountRecord.GUID = subscriptionForm.AccountGUID;
            accountRecord.SubscriptionFormStatus = subscriptionForm.Status;
            DB.InsertOrReplaceAsync(accountRecord).Wait();
        }
    }
}
