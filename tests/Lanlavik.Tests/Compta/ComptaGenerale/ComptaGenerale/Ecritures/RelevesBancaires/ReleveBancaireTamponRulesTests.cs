/*
 * Checks two rules for bank statements held before integration. Currency detection is run per
 * folder through a delegate, and an operation is kept only if its folder knows its currency. The
 * second test checks the list of files to integrate for a manual drop, in a temporary directory
 * that is deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class ReleveBancaireTamponRulesTests
    {
        // Relevés de deux dossiers en USD, devise connue du premier seulement : l'opération du
        // second dossier est rejetée, celle du premier gardée.
        [Fact]
        public void DetecterOperationDeviseInexistante_MemeDeviseDeuxDossiers_ChaqueDossierVerifie()
        {
            Guid dossierAvecUsd = Guid.NewGuid();
            Guid dossierSansUsd = Guid.NewGuid();
            // Both operations carry the same currency, so only the folder can tell them apart.
            var operationGardee = new OperationReleveBancaire { DeviseId = "USD" };
            var operationRejetee = new OperationReleveBancaire { DeviseId = "USD" };
            var releves = new List<ReleveBancaire>
            {
                new ReleveBancaire { DossierId = dossierAvecUsd, ListeOperation = new List<OperationReleveBancaire> { operationGardee } },
                new ReleveBancaire { DossierId = dossierSansUsd, ListeOperation = new List<OperationReleveBancaire> { operationRejetee } }
            };

            List<OperationReleveBancaire> rejetees;
            // The delegate receives the currency and folder ids and reports the currency as known
            // only for dossierAvecUsd.
            var resultat = ReleveBancaireTamponRules.DetecterOperationDeviseInexistante(releves, out rejetees,
                (deviseId, dossierId) => new BusinessResult<bool> { Value = dossierId == dossierAvecUsd });

            // The result holds only the operation of the folder that knows USD.
            Assert.Single(resultat.Value);
            Assert.Same(operationRejetee, Assert.Single(rejetees));
        }

        // Dépôt manuel : un fichier fourni qui n'est pas dans le répertoire s'ajoute aux fichiers
        // du répertoire, sans exception.
        [Fact]
        public void ObtenirListeFichierAIntegrer_FichierFourniHorsRepertoire_EstAjoute()
        {
            // A new directory under the system temp path, named from a Guid, so the test does not
            // pick up files from earlier runs.
            string repertoire = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(repertoire);
            try
            {
                string fichierDepose = Path.Combine(repertoire, "releve.txt");
                File.WriteAllText(fichierDepose, "01");
                // This path lies outside the directory and is never created by the test.
                string fichierFourni = Path.Combine(Path.GetTempPath(), "fourni.txt");

                string[] fichiers = ReleveBancaireTamponRules.ObtenirListeFichierAIntegrer(TypeFournisseurReleveBancaire.Tampon, repertoire, new[] { fichierFourni });

                // Order matters: the file passed in comes first, then the file found in the
                // directory.
                Assert.Equal(new[] { fichierFourni, fichierDepose }, fichiers);
            }
            finally
            {
                // The recursive delete also removes releve.txt.
                Directory.Delete(repertoire, true);
            }
        }
    }
}
