using System;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.MoteurComptable.Contrat
{
    public class EcheancierMoteurComptableContratRulesTests
    {
        // Recalcul de l'échéancier d'un contrat : la date part de la première facture et passe au lendemain de
        // chaque borne (dernière échéance comptabilisée hors exercice de création ouvert, visas, dernière clôture).
        [Fact]
        public void ObtenirDateRecalculMinimum_RameneAuLendemainDeLaPlusHauteBorne()
        {
            var facture = new DateTime(2024, 1, 15);
            var echeance = new DateTime(2024, 6, 30);
            var cloture = new DateTime(2024, 12, 31);

            Assert.Equal(facture, EcheancierMoteurComptableContratRules.ObtenirDateRecalculMinimum(new DateTime(2023, 1, 1), true, facture, echeance, null, null, null));
            Assert.Equal(new DateTime(2024, 7, 1), EcheancierMoteurComptableContratRules.ObtenirDateRecalculMinimum(null, false, facture, echeance, null, null, null));
            Assert.Equal(new DateTime(2025, 1, 1), EcheancierMoteurComptableContratRules.ObtenirDateRecalculMinimum(null, false, facture, echeance, null, null, cloture));
            Assert.Null(EcheancierMoteurComptableContratRules.ObtenirDateRecalculMinimum(null, false, null, echeance, null, null, null));
        }

        // Contrôle de la date saisie : absente, ou pas après la dernière clôture, elle est refusée ; au-delà des bornes elle passe.
        [Fact]
        public void VerifierDateRecalcul_RefuseUneDateAbsenteOuDansUnExerciceClos()
        {
            BusinessResult br;
            var cloture = new DateTime(2024, 12, 31);

            EcheancierMoteurComptableContratRules.VerifierDateRecalcul(null, false, null, null, null, cloture, out br);
            Assert.Equal(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculNonRenseignee, br.Violations.Single().ErrorKind);

            EcheancierMoteurComptableContratRules.VerifierDateRecalcul(cloture, true, null, null, null, cloture, out br);
            Assert.Equal(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculInferieureDateDerniereCloture, br.Violations.Single().ErrorKind);

            EcheancierMoteurComptableContratRules.VerifierDateRecalcul(cloture.AddDays(1), false, cloture, null, null, cloture, out br);
            Assert.True(br.IsSuccess);
        }
    }
}
