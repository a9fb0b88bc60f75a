/*
 * Checks that LayerDescription.GetLayerDescriptionFromStream builds a layer and its patches from
 * manifest XML. Lire encodes the text as UTF-8 into a MemoryStream and disposes the stream after
 * parsing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Lanlavik.Progiciel.Deployment.Patch;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Deployment.Patch
{
    public class LayerDescriptionTests
    {
        /// <summary>
        /// A fixed Guid text that is listed as the first patch's only required model id and
        /// compared with the parsed list.
        /// </summary>
        private const string Modele = "7c9e6679-7425-40de-944b-e07fc1f90ae7";

        // Le manifeste d'un patch donne sa couche et, pour chaque patch, ses révisions, les modèles requis
        // (liste ou attribut unique, sinon Guid vide), les fichiers visés et les fichiers système, chemins
        // sans séparateur de tête ; une version manquante rend le manifeste illisible.
        [Fact]
        public void GetLayerDescriptionFromStream_ReadsThePatchesOfTheManifest()
        {
            // Attributes use single quotes so the XML fits in a C# string; the first file's
            // TargetPath is the text "\bin" with a leading backslash, and its SourcePath " /lib "
            // has spaces around a leading slash.
            string manifeste =
                "<LayerDescription Layer='Client' Application='ComptaW' Version='25.20.9' Revision='12'>"
                + "<Patches>"
                + "<Patch Revision='11' MinRevision='10'><Description>Correctif TVA</Description>"
                + "<RequiredModelIds><ModelId>" + Modele + "</ModelId></RequiredModelIds>"
                + "<TargetedFiles><File TargetPath='\\bin' SourcePath=' /lib ' Name='Compta.dll'/>"
                + "<SystemFile TargetPath='sys' SourcePath='sys' Name='msvcr.dll'/></TargetedFiles></Patch>"
                + "<Patch Revision='12' MinRevision='11'><Description>Relevés</Description></Patch>"
                + "</Patches></LayerDescription>";

            LayerDescription couche = Lire(manifeste);

            Assert.Equal("ComptaW", couche.Application);
            Assert.Equal(new Version(25, 20, 9), couche.Version);
            Assert.Equal(12, couche.Revision);
            // The layer element has no model attribute, so ModeleId comes back as Guid.Empty.
            Assert.Equal(Guid.Empty, couche.ModeleId);
            var premier = couche.Patches[0];
            Assert.Equal(new[] { 11, 10 }, new[] { premier.Revision, premier.MinRevision });
            Assert.Equal("Correctif TVA", premier.Description);
            Assert.Equal(new[] { new Guid(Modele) }, premier.RequiredModeleId);
            var fichier = Assert.Single(premier.TargetedFiles);
            // The leading "\" is removed, and the spaces and leading "/" are removed, giving "bin"
            // and "lib", while Name stays as written.
            Assert.Equal(new[] { "bin", "lib", "Compta.dll" }, new[] { fichier.TargetPath, fichier.SourcePath, fichier.Name });
            // SystemFile elements fill SystemFiles and not TargetedFiles, so the first patch has
            // exactly one of each.
            Assert.Equal("msvcr.dll", Assert.Single(premier.SystemFiles).Name);
            // A patch without RequiredModelIds gets a one-element list holding Guid.Empty rather
            // than an empty list.
            Assert.Equal(new[] { Guid.Empty }, couche.Patches[1].RequiredModeleId);
            Assert.Empty(couche.Patches[1].TargetedFiles);

            // A manifest without a Version attribute makes parsing throw XmlException.
            Assert.Throws<XmlException>(() => Lire("<LayerDescription Layer='Client' Application='ComptaW'/>"));
        }

        private static LayerDescription Lire(string manifeste)
        {
            using (var flux = new MemoryStream(Encoding.UTF8.GetBytes(manifeste)))
            {
                return LayerDescription.GetLayerDescriptionFromStream(flux);
            }
        }
    }
}
