/*
 * Token provider choices; None and NotSet share the value zero, the default.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum AuthTokenProvider
    {
        NotSet,
        Square,
        Facebook,
        Instagram,
        LinkedIn,
        None = NotSet,
    }
}
