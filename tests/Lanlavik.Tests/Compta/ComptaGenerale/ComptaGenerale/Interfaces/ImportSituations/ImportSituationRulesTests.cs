using System;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    public class ImportSituationRulesTests
    {
        // Des fichiers choisis sur un partage réseau n'ont pas de lecteur "X:\" : chacun reste un
        // nom à part, et le premier ne fait pas lever d'exception.
        [Fact]
        public void ObtenirListeNomFichier_SepareLesFichiersDunPartageReseau()
        {
            var noms = ImportSituationRules.ObtenirListeNomFichier(@"\\serveur\situations\a.SIT;\\serveur\situations\b.SIT");

            Assert.Equal(new[] { @"\\serveur\situations\a.SIT", @"\\serveur\situations\b.SIT" }, noms);
        }

        // Une ligne de balance qui n'a que le numéro de compte est refusée par une erreur, sans
        // exception.
        [Fact]
        public void ExtractionBalanceBruteAPartirLigneCSV_LigneSansMontantsEstEnErreur()
        {
            var resultat = ImportSituationRules.ExtractionBalanceBruteAPartirLigneCSV("411000");

            Assert.False(resultat.IsSuccess);
        }

        // Une ligne débitrice importée sur un compte hors des intervalles 112 et 113 porte ses
        // quantités au débit avec le signe corrigé, comme en saisie de balance : 5 devient -5.
        [Fact]
        public void ObtenirBalanceACreer_CumulsDeQuantitesAvecLeSigneCorrige()
        {
            var situation = new InfoImportSituation { EnteteSituation = new LigneEnteteImportSituation { DateFin = new DateTime(2024, 12, 31) } };
            var ligne = new LigneImportBalance { CodeCompte = "601000", MontantDebit = 100m, Quantite1 = 5m, Quantite2 = 2m };

            var balance = (Balance)typeof(ImportSituationUIRules)
                .GetMethod("ObtenirBalanceACreer", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { Guid.NewGuid(), situation, ligne, Guid.NewGuid(), Guid.NewGuid(), "601000",
                    new IntervalleCompte { Code = 112 }, new IntervalleCompte { Code = 113 } });

            Assert.Equal(-5m, balance.CumulQte1Debit);
            Assert.Equal(-2m, balance.CumulQte2Debit);
            Assert.Equal(0m, balance.CumulQte1Credit);
        }
    }
}
