/*
 * Tests the installer's Patcher on real temporary folders: first the check that an installed layer
 * can take a patch, then ApplyPatch on an unpacked package. The ApplyPatch tests build an
 * installation whose manifest records layer Client, application ComptaW, version 25.20.9, revision
 * 10. Appliquer then builds a revision-12 package and applies it. Backups are gathered in a
 * dictionary passed in: each key is a file that holds an original, and its list holds the
 * installed paths it saves. The tests search that dictionary to find each original. Nettoyer must
 * run in finally so no folder outlives a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Lanlavik.Progiciel.Deployment.Patch;
using Lanlavik.Progiciel.Deployment.Patch.Installer;
using Lanlavik.Progiciel.Deployment.Patch.Utils.PatchLogger;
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

            // Each case gets its own folder named by a new Guid, so runs never share a manifest;
            // the finally block deletes it recursively.
            var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            try
            {
                var installed = new LayerDescription { Layer = layer, Application = application, Version = Version.Parse(version), Revision = installedRevision };
                // The installed state is only the manifest written under
                // LayerDescription.PatchManifestName; the check is given nothing else about the
                // directory.
                LayerDescription.WriteLayerDescriptionToManifest(installed, Path.Combine(directory.FullName, LayerDescription.PatchManifestName));

                Assert.Equal(compatible, Patcher.IsTargetDirectoryHasCompatibleLayer(patch, directory, out bool isAlreadyPatched));
                Assert.Equal(alreadyPatched, isAlreadyPatched);
            }
            finally
            {
                directory.Delete(true);
            }
        }

        // Le paquet déballé dans le dossier temporaire remplace chaque fichier de l'installation après
        // l'avoir sauvegardé, et le manifeste installé prend la révision du patch.
        [Fact]
        public void ApplyPatch_SauvegardeRemplaceEtPasseLeManifesteALaRevisionDuPatch()
        {
            var patcher = new Patcher(true, Path.GetTempPath(), false, false, false, false);
            DirectoryInfo installation = Installation();
            try
            {
                var sauvegardes = new Dictionary<string, List<string>>();
                // The package carries Compta.dll with the text "v12" over the installed "v10".
                Appliquer(patcher, installation, sauvegardes, "Compta.dll");

                string compta = Path.Combine(installation.FullName, "Compta.dll");
                Assert.Equal("v12", File.ReadAllText(compta));
                // The backup of the installed Compta.dll is the one entry whose list holds its
                // path; that entry's key file must still contain "v10".
                Assert.Equal("v10", File.ReadAllText(sauvegardes.Single(s => s.Value.Contains(compta)).Key));
                // The installed manifest is read back from disk, and its revision must have moved
                // from 10 to 12.
                Assert.Equal(12, LayerDescription.GetLayerDescriptionFromManifest(new FileInfo(Path.Combine(installation.FullName, LayerDescription.PatchManifestName))).Revision);
            }
            finally
            {
                Nettoyer(installation);
            }
        }

        // Un fichier en lecture seule arrête l'application du paquet avant d'être sauvegardé ou remplacé.
        [Fact]
        public void ApplyPatch_FichierEnLectureSeule_ArreteSansLeSauvegarder()
        {
            var patcher = new Patcher(true, Path.GetTempPath(), false, false, false, false);
            DirectoryInfo installation = Installation();
            string lanlavik = Path.Combine(installation.FullName, "Lanlavik.dll");
            // Lanlavik.dll is made read-only before the package, listing Compta.dll then
            // Lanlavik.dll, is applied.
            new FileInfo(lanlavik).IsReadOnly = true;
            try
            {
                var sauvegardes = new Dictionary<string, List<string>>();
                var erreur = Assert.Throws<PatchOperationException>(() => Appliquer(patcher, installation, sauvegardes, "Compta.dll", "Lanlavik.dll"));

                Assert.Equal("ReadOnlyFile", erreur.MessageId);
                // No backup entry may name the read-only file, so the stop comes before its
                // backup.
                Assert.DoesNotContain(sauvegardes, s => s.Value.Contains(lanlavik));
            }
            finally
            {
                // The read-only flag is cleared before Nettoyer, because a recursive delete can
                // fail on a read-only file.
                new FileInfo(lanlavik).IsReadOnly = false;
                Nettoyer(installation);
            }
        }

        // Deux fichiers de même nom dans deux dossiers de l'installation ont chacun leur sauvegarde.
        [Fact]
        public void ApplyPatch_DeuxFichiersDeMemeNom_SauvegardeChacunSonOriginal()
        {
            var patcher = new Patcher(true, Path.GetTempPath(), false, false, false, false);
            DirectoryInfo installation = Installation();
            // The bin copy holds different text, "v10 bin", so the test can tell which original
            // each backup kept.
            string binCompta = Path.Combine(installation.CreateSubdirectory("bin").FullName, "Compta.dll");
            File.WriteAllText(binCompta, "v10 bin");
            try
            {
                var sauvegardes = new Dictionary<string, List<string>>();
                // The entry name "bin/Compta.dll" places the new file in the bin subfolder once
                // the archive is extracted.
                Appliquer(patcher, installation, sauvegardes, "Compta.dll", "bin/Compta.dll");

                Assert.Equal("v12", File.ReadAllText(binCompta));
                // The backup that lists binCompta must hold "v10 bin", not the root file's "v10".
                Assert.Equal("v10 bin", File.ReadAllText(sauvegardes.Single(s => s.Value.Contains(binCompta)).Key));
            }
            finally
            {
                Nettoyer(installation);
            }
        }

        /// <summary>
        /// Creates a Client folder inside a new Guid-named temp folder, with a revision-10 manifest
        /// and two files reading "v10"; the parent folder also receives the package and is what
        /// Nettoyer deletes.
        /// </summary>
        private static DirectoryInfo Installation()
        {
            var installation = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Client"));
            var couche = new LayerDescription { Layer = "Client", Application = "ComptaW", Version = new Version(25, 20, 9), Revision = 10 };
            LayerDescription.WriteLayerDescriptionToManifest(couche, Path.Combine(installation.FullName, LayerDescription.PatchManifestName));
            File.WriteAllText(Path.Combine(installation.FullName, "Compta.dll"), "v10");
            File.WriteAllText(Path.Combine(installation.FullName, "Lanlavik.dll"), "v10");
            return installation;
        }

        /// <summary>
        /// Construit le paquet de la révision 12, le lit et le déballe comme l'installation, puis l'applique.
        /// </summary>
        private static void Appliquer(Patcher patcher, DirectoryInfo installation, Dictionary<string, List<string>> sauvegardes, params string[] fichiers)
        {
            var couche = new LayerDescription { Layer = "Client", Application = "ComptaW", Version = new Version(25, 20, 9), Revision = 12 };
            couche.Patches.Add(new LayerPatchDescription { Revision = 12, MinRevision = 10 });
            // The package manifest is written in the installation's parent, so the installed
            // revision-10 manifest stays untouched until the patch is applied.
            string manifeste = Path.Combine(installation.Parent.FullName, LayerDescription.PatchManifestName);
            LayerDescription.WriteLayerDescriptionToManifest(couche, manifeste);
            string archive = Path.Combine(installation.Parent.FullName, "Client.zip");
            // Each listed file becomes a zip entry holding "v12", named by its path relative to
            // the installation.
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
            {
                zip.CreateEntryFromFile(manifeste, LayerDescription.PatchManifestName);
                foreach (string fichier in fichiers)
                {
                    using (var ecrivain = new StreamWriter(zip.CreateEntry(fichier).Open()))
                    {
                        ecrivain.Write("v12");
                    }
                }
            }

            // The package description is read from the archive itself; ApplyPatch then takes the
            // files from patcher.TemporaryFolder, where the archive is extracted next.
            PackageDescription paquet = Patcher.GetPackageDescription(new FileInfo(archive));
            ZipFile.ExtractToDirectory(archive, patcher.TemporaryFolder.FullName);
            try
            {
                // ApplyPatch is not public, so it is reached by reflection, and Invoke wraps
                // anything it throws in a TargetInvocationException.
                typeof(Patcher).GetMethod("ApplyPatch", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(patcher, new object[] { paquet, installation, sauvegardes });
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception through ExceptionDispatchInfo keeps its type and
                // stack trace, so Assert.Throws<PatchOperationException> matches.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private static void Nettoyer(DirectoryInfo installation)
        {
            // Both the temporary and the backup folders are looked up by name under the
            // application base directory and removed if present.
            foreach (string dossier in new[] { Patcher.TemporaryFolderName, Patcher.TemporaryBackupFolderName })
            {
                string chemin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dossier);
                if (Directory.Exists(chemin))
                {
                    Directory.Delete(chemin, true);
                }
            }

            // Deleting the parent removes the installation, the archive and the package manifest
            // together.
            installation.Parent.Delete(true);
        }
    }
}
