using System;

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
            var account = new AccountServer(user.Credentials).Get();
            if (account != null)
            {
                new AccountRepository().Save(account);
            }
        }

        public Account GetAccount()
        {
            var user = GetUser();
            return new AccountRepository().Get(user.AccountGUID) ?? new Account { GUID = user.AccountGUID };
        }

        public void Save(Account account)
        {
            GetUser();
            throw new NotImplementedException();
        }
    }
}
