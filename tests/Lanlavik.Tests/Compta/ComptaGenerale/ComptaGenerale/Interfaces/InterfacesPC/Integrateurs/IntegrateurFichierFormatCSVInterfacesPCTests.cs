/*
 * Checks that a CSV integrator writes the lines its subclass supplies into a fixed-name file
 * inside the working folder of its destination provider. A small subclass returns two fixed lines.
 * The test points it at a fresh temporary folder, runs Integrate, reads the file back, then
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Integrateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Data.Transfer;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Integrateurs
{
    public class IntegrateurFichierFormatCSVInterfacesPCTests
    {
        // Un intégrateur qui rend des lignes CSV fixes.
        private class IntegrateurLignesFixes : IntegrateurFichierFormatCSVInterfacesPC
        {
            public IntegrateurLignesFixes(FournisseurSupportFichierDonneesInterfacesPC destination) : base(destination, new DefinitionInterfacesPC()) { }

            /// <summary>
            /// The container is ignored, which is why Integrate can be called with null below.
            /// </summary>
            public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
            {
                return new List<string> { "Compte;Libelle", "401000;Fournisseurs" };
            }
        }

        // Export du plan comptable : les lignes sont écrites dans le fichier CSV du répertoire de
        // travail, celui que l'export copie ensuite vers le fichier choisi.
        [Fact]
        public void Integrate_EcritLesLignesDansLeFichierCsvDuRepertoireDeTravail()
        {
            // Guid "N" format gives 32 hex digits with no dashes, so each run gets its own empty
            // folder.
            var repertoire = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            try
            {
                var integrateur = new IntegrateurLignesFixes(new FournisseurSupportFichierDonneesInterfacesPC(new Version(), repertoire));

                integrateur.Integrate(null);

                Assert.Equal(new[] { "Compte;Libelle", "401000;Fournisseurs" }, File.ReadAllLines(Path.Combine(repertoire.FullName, CstInterfacesPC.FICHIERCSV)));
            }
            finally
            {
                // The recursive delete removes the written file too, and it runs even when the
                // assertion fails.
                repertoire.Delete(true);
            }
        }
    }
}
