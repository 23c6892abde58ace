/*
 * Turns login credentials into a User by looking up the local LoginUser row for the credentials'
 * user id, then reading the subscription form status from the Account whose GUID equals that login
 * user's AccountGUID. Both lookups query through RepositoryBase's DB and block on the async
 * result, so callers get a plain value back.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Linq;
using BridaVan.ValsaNex.Client.Models;
using Models = BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Repositories {
    public class AuthenticationRepository : Database.RepositoryBase {
        /// <summary>
        /// Throws when credentials or its Login is null and returns null when no login user
        /// matches. Otherwise it returns a User carrying the given credentials, and a missing
        /// Account leaves the status NotSet instead of failing.
        /// </summary>
        public Models.User Get(Models.Credentials credentials) {
            if(credentials == null) {
                throw new Exception("Credentials is null");
            }
            if(credentials.Login == null) {
                throw new Exception("Login credentials are null");
            }
            SubscriptionFormStatus subscriptionFormStatus = SubscriptionFormStatus.NotSet;
            Models.LoginUser loginUser = GetLoginUser(credentials.Login);
            if(loginUser == null) {
                return null;
            }
            subscriptionFormStatus = GetSubscriptionFormStatus(loginUser.AccountGUID);
            return new Models.User {
                AccountGUID = loginUser.AccountGUID,
                Credentials = credentials,
                SubscriptionFormStatus = subscriptionFormStatus
            };
        }

        /// <summary>
        /// Both AuthToken and UserId must be non-blank or this throws, but the query matches on
        /// UserId alone and returns the first match or null.
        /// </summary>
        private LoginUser GetLoginUser(LoginCredentials loginCredentials) {
            if(string.IsNullOrWhiteSpace(loginCredentials.AuthToken)) {
                throw new Exception("login credentials authToken is required");
            }
            if(string.IsNullOrWhiteSpace(loginCredentials.UserId)) {
                throw new Exception("login credentials user id is required");
            }
            var query = from user in DB.Table<LoginUser>()
                        where user.UserId == loginCredentials.UserId
                        select user;
            LoginUser loginUser = query.FirstOrDefaultAsync().Result;
            if(loginUser == null) {
                return null;
            }
            return loginUser;
        }

        private SubscriptionFormStatus GetSubscriptionFormStatus(Guid accountGUID) {
            Models.Account account = DB.Table<Models.Account>().Where(x => x.GUID ==  accountGUID).FirstOrDefaultAsync().Result;
            if(account == null) {
                return SubscriptionFormStatus.NotSet;
            }
            return account.SubscriptionFormStatus;
        }
    }
}
