using System;
using System.IO;
using AndroidHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValsaNex.Tests
{
    /// <summary>
    /// Each test starts the app afresh in its own data folder.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string DataFolder = Directory.CreateTempSubdirectory("valsanex-test").FullName;
        protected Host Host;

        protected Host StartApp()
        {
            Host = Host.Start(DataFolder);
            return Host;
        }

        public virtual void Dispose()
        {
            Host?.Stop();
        }
    }
}
