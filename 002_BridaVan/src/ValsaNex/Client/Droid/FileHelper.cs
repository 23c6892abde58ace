using System;
using System.IO;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Droid;

[assembly: Dependency(typeof(FileHelper))]
namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// Keeps the database in the app's private files folder.
    /// </summary>
    public class FileHelper : IFileHelper
    {
        public string GetLocalFilePath(string filename)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), filename);
        }
    }
}
