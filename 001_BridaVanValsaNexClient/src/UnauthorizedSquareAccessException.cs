/*
 * Exception with no message or extra state, identified only by its type.
 */
using System;

namespace BridaVan.ValsaNex.Client
{
    public class UnauthorizedSquareAccessException : Exception
    {
        public UnauthorizedSquareAccessException()
        {
        }
    }
}
