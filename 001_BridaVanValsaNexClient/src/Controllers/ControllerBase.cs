using System;

using BridaVan.ValsaNex.Client.Authentication;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Controllers
{
    /// <summary>
    /// Controllers open nothing when built; each call reads the signed-in user afresh.
    /// </summary>
    public class ControllerBase
    {
        /// <summary>
        /// Throws UnauthorizedAccessException when nobody is signed in with a login provider.
        /// </summary>
        protected User GetUser()
        {
            var user = new AuthenticationService().User;
            if (!user.IsAuthenticated() || user.Credentials.Login == null)
            {
                throw new UnauthorizedAccessException();
            }
            return user;
        }
    }
}
