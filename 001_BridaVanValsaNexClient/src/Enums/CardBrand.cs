/*
 * Card brands numbered from one, so an uninitialized zero value matches no named member, not even
 * NotSet.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum CardBrand
    {
        NotSet = 1,
        Other = 2,
        Visa = 3,
        MasterCard = 4,
        AmericanExpress = 5,
        Discover = 6,
        DiscoverDiners = 7,
        JCB = 8,
        ChinaUnionPay = 9,

        SquareGiftCard = 10,
    }
}
