/*
 * Contract with one parameterless void method, CloseAndroidApp, and no return value.
 */
namespace BridaVan.ValsaNex.Client
{
    public interface ICloseAndroidApp
    {
        void CloseAndroidApp();
    }
}
