using System;
using System.IO;
using Lanlavik.Progiciel.Deployment.Patch;
using Lanlavik.Progiciel.Deployment.Patch.Installer;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Deployment.Patch.Installer
{
    public class PatcherTests
    {
        [Theory]
        [InlineData("Client", "ComptaW", "25.20.9", 10, true, false)]
        [InlineData("Client", "Compta", "25.20.9.4", 11, true, false)]
        [InlineData("Client", "ComptaW", "25.20.9", 12, false, true)]
        [InlineData("Client", "ComptaW", "25.20.9", 9, false, false)]
        [InlineData("Services", "ComptaW", "25.20.9", 10, false, false)]
        [InlineData("Client", "GestComW", "25.20.9", 10, false, false)]
        [InlineData("Client", "ComptaW", "25.21.9", 10, false, false)]
        public void TargetDirectory_AcceptsThePatchOnlyForTheSameLayerAppAndVersionBelowItsRevision(string layer, string application, string version, int installedRevision, bool compatible, bool alreadyPatched)
        {
            var patch = new LayerDescription { Layer = "Client", Application = "ComptaW", Version = new Version(25, 20, 9) };
            patch.Patches.Add(new LayerPatchDescription { Revision = 12, MinRevision = 10 });

            var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            try
            {
                var installed = new LayerDescription { Layer = layer, Application = application, Version = Version.Parse(version), Revision = installedRevision };
                LayerDescription.WriteLayerDescriptionToManifest(installed, Path.Combine(directory.FullName, LayerDescription.PatchManifestName));

                Assert.Equal(compatible, Patcher.IsTargetDirectoryHasCompatibleLayer(patch, directory, out bool isAlreadyPatched));
                Assert.Equal(alreadyPatched, isAlreadyPatched);
            }
            finally
            {
                directory.Delete(true);
            }
        }
    }
}
