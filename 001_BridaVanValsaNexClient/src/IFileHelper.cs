/*
 * Contract whose single method maps a file name to a local path string.
 */
namespace BridaVan.ValsaNex.Client
{
    public interface IFileHelper
    {
        string GetLocalFilePath(string filename);
    }
}
