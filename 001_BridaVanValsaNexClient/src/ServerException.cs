/*
 * Exception with an optional message that adds nothing to Exception, so handlers tell it apart
 * only by its type.
 */
using System;

namespace BridaVan.ValsaNex.Client
{
    public class ServerException : Exception
    {
        public ServerException()
        {
        }

        public ServerException(string message) : base (message)
        {
            
        }
    }
}
