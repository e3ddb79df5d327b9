using System;
using System.IO;

namespace SelreFen.Application.Core.Tests
{
    /// <summary>
    /// Gives each test a folder of its own in the temp folder for its profile files.
    /// </summary>
    public abstract class TempFolderTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance; xUnit makes one instance per test, so tests never share profile
        /// files.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        protected TempFolderTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the files a test leaves behind.
            Directory.Delete(folder, true);
        }
    }
}
