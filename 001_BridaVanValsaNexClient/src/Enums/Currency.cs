/*
 * Supported currencies; NotSet is explicitly zero, so it is the default value.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum Currency
    {
        NotSet = 0,
        USD = 1,
        CAD = 2,
        AUD = 3,
        GBP = 4,
    }
}
