/*
 * NotSet is zero; the later members count on, Customers 1 through SquareRefunds 5.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum LastModifiedDateType
    {
        NotSet = 0,

        Customers,
        Appointments,
        SquareLocations,
        SquareTenders,
        SquareRefunds,
    }
}
