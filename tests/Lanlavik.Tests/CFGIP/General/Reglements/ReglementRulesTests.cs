/*
 * Exercises the payment control rules with an in-memory data source, starting from a balanced
 * payment and breaking it one rule at a time. Each step undoes the previous change before making
 * the next, so every assertion targets a single violation kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessErrorKindsCFGIP = Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Reglements
{
    public class ReglementRulesTests
    {
        private sealed class DonneesReglement : IFournisseurDonneesPourReglementsRules
        {
            /// <summary>
            /// The list is public so the test can clear it. The lookup below filters it by the
            /// requested Ids, so clearing it makes every due date unknown.
            /// </summary>
            public List<EcheancePiece> Echeances = new List<EcheancePiece>();

            public BusinessResult<Devise> DonnerDevise(string deviseId) => new BusinessResult<Devise> { Value = new Devise { Id = deviseId, Symbole = "€", PrecisionPu = 2 } };

            public BusinessResult<List<EcheancePiece>> LireEcheancesPieceReglement(List<Guid> listeEcheanceId) =>
                new BusinessResult<List<EcheancePiece>> { Value = Echeances.Where(e => listeEcheanceId.Contains(e.Id)).ToList() };

            /// <summary>
            /// The account and fiscal-year checks always return a new, untouched BusinessResult,
            /// which keeps those rules out of the scenarios.
            /// </summary>
            public BusinessResult VerifierCompteComptableValide(Guid entrepriseId, DateTime dt, string numeroCompte) => new BusinessResult();

            public BusinessResult VerifierDateValideSelonExercice(Guid entrepriseId, DateTime dt) => new BusinessResult();
        }

        // Un règlement est équilibré quand son montant égale le trop-réglé plus, pour chaque
        // échéance, le montant affecté moins trop-peu-réglé et escompte ; ses échéances doivent
        // exister et appartenir à la société du règlement.
        [Fact]
        public void Controler_ChecksTheBalanceAndTheDueDatesOfThePayment()
        {
            var societe = Guid.NewGuid();
            var echeance = new EcheancePiece { Id = Guid.NewGuid(), SocieteId = societe };
            // The collection initializer adds to the list the field already created. The test
            // keeps the same EcheancePiece instance, so later changes to it are seen by the
            // lookup.
            var donnees = new DonneesReglement { Echeances = { echeance } };
            var date = new DateTime(2024, 5, 10);
            var reglement = new Reglement
            {
                Id = Guid.NewGuid(), Date = date, NrReglement = 0, PayeurId = Guid.NewGuid(), LibelleTiersPayeur = "Martin",
                ModeReglementId = Guid.NewGuid(), EntrepriseTiersId = societe, DeviseId = "EUR", CompteBanque = "512000",
                Montant = 100m, MontantTropRegle = 5m,
                AffectationsReglement = new List<AffectationReglement>
                {
                    new AffectationReglement { Id = Guid.NewGuid(), EcheancePieceId = echeance.Id, Dt = date, Montant = 100m, MontantTropPeuRegle = 3m, MontantEscompte = 2m }
                }
            };

            // The payment is balanced: overpaid 5 plus (100 assigned minus 3 underpaid minus 2
            // discount) gives 5 + 95 = 100, equal to Montant.
            Assert.True(ReglementRules.Controler(reglement, donnees, null).IsSuccess);

            reglement.Montant = 110m;
            // At 110 the payment exceeds the computed 100, so the balance rule is broken.
            Assert.True(ReglementRules.Controler(reglement, donnees, null).HasViolations(BusinessErrorKindsCFGIP.ReglementReglementNonEqulibre));

            reglement.Montant = 100m;
            echeance.SocieteId = Guid.NewGuid();
            Assert.True(ReglementRules.Controler(reglement, donnees, null).HasViolations(BusinessErrorKindsCFGIP.ReglementAffectationMultiSociete));

            donnees.Echeances.Clear();
            Assert.True(ReglementRules.Controler(reglement, donnees, null).HasViolations(BusinessErrorKindsCFGIP.ReglementAffectationEcheanceInexistante));
        }
    }
}
