/*
 * Contract whose Launch method takes a SquareTransactionRequest and returns a bool.
 */
namespace BridaVan.ValsaNex.Client.SquarePointOfSale
{
    public interface ISquarePointOfSaleService
    {
        bool Launch(
            SquareTransactionRequest squareTransactionRequest);
    }
}
