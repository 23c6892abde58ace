/*
 * Error kinds; Generic is an alias of Default, and both equal zero.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum ErrorType
    {
        Default,
        Unauthorized,
        ExpiredSubscription,
        UnauthorizedSquare,
        Generic = Default,
    }
}
