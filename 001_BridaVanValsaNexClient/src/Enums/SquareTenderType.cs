/*
 * Tender kinds numbered from one: NotSet 1, Cash 2 and Card 3.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum SquareTenderType
    {
        NotSet= 1,
        Cash = 2,
        Card = 3,
    }
}
