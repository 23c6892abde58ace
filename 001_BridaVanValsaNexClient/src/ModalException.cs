/*
 * Exception carrying only a caller-supplied message, with no state of its own.
 */
using System;

namespace BridaVan.ValsaNex.Client
{
    public class ModalException : Exception
    {
        public ModalException(string message) : base (message)
        {
        }
    }
}
