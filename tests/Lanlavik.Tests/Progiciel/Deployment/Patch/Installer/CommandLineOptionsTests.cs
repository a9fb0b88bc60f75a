/*
 * Checks how CommandLineOptions reads installer arguments: "-Name=value" switches fill string
 * options, bare switches such as -Q or -PostPatch set flags, and the two bare paths are kept in
 * Parameters.
 */
using System.Linq;
using Lanlavik.Progiciel.Deployment.Patch.Installer;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Deployment.Patch.Installer
{
    public class CommandLineOptionsTests
    {
        [Fact]
        public void Options_AreReadBySwitchShortOrFieldName_AndTheRestIsTheChain()
        {
            // The arguments as the updater and a chained patcher pass them.
            var options = new CommandLineOptions(new[]
            {
                "-App=/opt/compta/Compta.exe", "-Dir=/tmp/patch", "-CultureInfo=fr-FR",
                "/tmp/patch2/Lanlavik.Installer.exe", "/tmp/patch3/Lanlavik.Installer.exe",
                "-StartApp=/opt/compta/Compta.exe", "-Q", "-F", "-PostPatch", "-Planned",
            });

            // The short -Q and -F and the longer -PostPatch and -Planned each set a flag property
            // with a different name.
            Assert.True(options.QuietMode);
            Assert.True(options.ForcedMode);
            Assert.True(options.LaunchPostPatchProcess);
            Assert.True(options.ScheduledInstallation);
            Assert.Equal("/opt/compta/Compta.exe", options.ApplicationPath);
            Assert.Equal("/tmp/patch", options.ConfigDirectoryPath);
            Assert.Equal("fr-FR", options.CultureInfo);
            Assert.Equal("/opt/compta/Compta.exe", options.StartingApplicationPath);
            // The paths keep their order and are not read as options, even though they sit between
            // switches.
            Assert.Equal(new[] { "/tmp/patch2/Lanlavik.Installer.exe", "/tmp/patch3/Lanlavik.Installer.exe" }, options.Parameters.Cast<string>());

            // With no arguments every flag is false, ConfigDirectoryPath is null and Parameters is
            // empty rather than null.
            var none = new CommandLineOptions(new string[0]);
            Assert.False(none.QuietMode || none.ForcedMode || none.LaunchPostPatchProcess || none.ScheduledInstallation);
            Assert.Null(none.ConfigDirectoryPath);
            Assert.Empty(none.Parameters);
        }
    }
}
