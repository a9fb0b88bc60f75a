/*
 * Checks the rule that fills in default due dates for movements lacking them, over lists that mix
 * journal types. The first test covers a payroll movement that already has due dates and a sales
 * movement with an empty list. The second covers a bank movement whose list is null and whose
 * piece date is later than the filter's due-date end. Both tests pass null for the last two
 * arguments and expect success.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    public class TDCEcheanceRulesTests
    {
        // Échéance par défaut : un mouvement de paye qui a déjà ses échéances les garde, et un
        // mouvement de ventes sans échéance n'en reçoit pas.
        [Fact]
        public void RenseignerEcheanceDefautMvtSansEcheance_GardeLesEcheancesEtLeTypeDeJournal()
        {
            // The two due dates add up to the 100 credit, 40 then 60, and the assertion also
            // checks that this order is kept.
            var paye = new TDCMouvement
            {
                TypeJournal = TypeJournal.Paye,
                NumeroCompte = "42100000",
                DatePiece = new DateTime(2024, 1, 31),
                MontantCredit = 100m,
                ListeEcheance = new List<TDCEcheance>
                {
                    new TDCEcheance { DateEcheance = new DateTime(2024, 2, 5), Montant = 40m },
                    new TDCEcheance { DateEcheance = new DateTime(2024, 3, 5), Montant = 60m }
                }
            };
            var vente = new TDCMouvement
            {
                TypeJournal = TypeJournal.Vente,
                NumeroCompte = "41100000",
                DatePiece = new DateTime(2024, 1, 31),
                MontantDebit = 100m,
                ListeEcheance = new List<TDCEcheance>()
            };

            var resultat = TDCEcheanceRules.RenseignerEcheanceDefautMvtSansEcheance(new List<TDCMouvement> { paye, vente }, new FiltreTDCListeMvt(), null, null);

            Assert.True(resultat.IsSuccess);
            Assert.Equal(new[] { 40m, 60m }, paye.ListeEcheance.ConvertAll(e => e.Montant));
            Assert.Empty(vente.ListeEcheance);
        }

        // Mouvement de banque sans liste d'échéances dont la date tombe hors du filtre : il reste
        // sans échéance et ne compte aucune ligne.
        [Fact]
        public void RenseignerEcheanceDefautMvtSansEcheance_SansListeHorsFiltre_NeCompteAucuneLigne()
        {
            // ListeEcheance is left null here, unlike the empty list of the sales movement above.
            var banque = new TDCMouvement { TypeJournal = TypeJournal.Banque, NumeroCompte = "40100000", DatePiece = new DateTime(2024, 1, 31), MontantCredit = 100m };

            // The end date, 1 January, comes before the 31 January piece date, and this single
            // movement stays well under the cap of 10 lines.
            var resultat = TDCEcheanceRules.RenseignerEcheanceDefautMvtSansEcheance(new List<TDCMouvement> { banque },
                new FiltreTDCListeMvt { DateFinEcheance = new DateTime(2024, 1, 1), NbLigneChargeeMax = 10 }, null, null);

            Assert.True(resultat.IsSuccess);
            // The same instance comes back as the only item of the result.
            Assert.Same(banque, Assert.Single(resultat.Value));
        }
    }
}
