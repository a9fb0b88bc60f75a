/*
 * Checks FileAllowedInPatch, which returns whether a file may ship in a patch and reports through
 * canBeAdded whether it may also be added.
 */
using Lanlavik.Progiciel.Deployment.Patch;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Deployment.Patch
{
    public class FileSystemHelperTests
    {
        /// <summary>
        /// A root .exe is allowed but not addable, the same .exe name under cefsharp is addable,
        /// and a .pdb is neither.
        /// </summary>
        [Theory]
        [InlineData("Compta.dll", true, true)]
        [InlineData("Compta.exe", true, false)]
        [InlineData("cefsharp/CefSharp.BrowserSubprocess.exe", true, true)]
        [InlineData("NativeReport.dat", true, true)]
        [InlineData("Compta.pdb", false, false)]
        public void FileAllowedInPatch_AppliesTheCefSharpThenExtensionThenNameRules(string file, bool known, bool added)
        {
            Assert.Equal(known, FileSystemHelper.FileAllowedInPatch(file, out bool canBeAdded));
            Assert.Equal(added, canBeAdded);
        }
    }
}
