/*
 * Moves the signed-in user's account between the server, local storage and the page. Syncing
 * stores the server's copy locally. Reading falls back from the stored row to a blank account.
 * Saving stamps the change time, then writes to the server before local storage.
 */
using System;

using BridaVan.ValsaNex.Client.Authentication;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class AccountController : ControllerBase
    {
        public void SyncAccountWithServer()
        {
            var user = GetUser();
            // A null answer leaves the stored copy unchanged.
            var account = new AccountServer(user.Credentials).Get();
            if (account != null)
            {
                new AccountRepository().Save(account);
            }
        }

        /// <summary>
        /// Never throws: the page shows whatever is stored, an empty account at worst.
        /// </summary>
        public Account GetAccount()
        {
            // Reads the user directly and skips the sign-in check that GetUser makes.
            var user = new AuthenticationService().User;
            return new AccountRepository().Get(user.AccountGUID) ?? new Account { GUID = user.AccountGUID };
        }

        public void Save(Account account)
        {
            var user = GetUser();
            if (account == null)
            {
                throw new ModalException("Your account hasn't loaded yet.");
            }
            account.Modified = DateTime.UtcNow;
            // Put runs before the local save, so if the upload throws, the stored copy keeps its
            // old values.
            new AccountServer(user.Credentials).Put(account);
            new AccountRepository().Save(account);
        }
    }
}
