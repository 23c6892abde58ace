using System;

using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class LoginController : ControllerBase
    {
        /// <summary>
        /// The server answers Unauthorized for a login it has no account for.
        /// </summary>
        public void ValidateLogin()
        {
            var user = GetUser();
            var account = new AccountServer(user.Credentials).Get();
            if (account != null)
            {
                new AccountRepository().Save(account);
            }
        }
    }
}
