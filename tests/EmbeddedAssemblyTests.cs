/*
 * Checks that each library loaded from its resource comes back from Get when asked for by its full
 * assembly name. It also checks that a resource the executable lacks leaves Get returning null.
 */
using Xunit;

namespace TallaRo.Tests
{
    public class EmbeddedAssemblyTests
    {
        [Theory]
        [InlineData("GMap.NET.Core")]
        [InlineData("GMap.NET.WindowsForms")]
        [InlineData("System.Data.SQLite")]
        [InlineData("itextsharp")]
        [InlineData("itextsharp.xmlworker")]
        public void LoadedLibraryIsResolvedByItsFullName(string library)
        {
            EmbeddedAssembly.Load("TallaRo." + library + ".dll", library + ".dll");

            // Get keeps only the simple name, so this version and token need not match the
            // library.
            string fullName = library + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            Assert.Equal(library, EmbeddedAssembly.Get(fullName).GetName().Name);
        }

        [Fact]
        public void ResourceTheExeDoesNotHoldResolvesToNull()
        {
            EmbeddedAssembly.Load("TallaRo.Missing.dll", "Missing.dll");

            Assert.Null(EmbeddedAssembly.Get("Missing, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
        }
    }
}
