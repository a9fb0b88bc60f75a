/*
 * Checks the activity harmonisation of an analytic situation balance. Lines on the old activity
 * are folded into the line of the new activity for the same account, then dropped from the list.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    public class HarmoniseurBalanceSituationRulesTests
    {
        // Une ligne dont l'ancienne activité est à la fois l'origine et dans la liste des activités
        // est cumulée une seule fois sur la ligne de la nouvelle activité, puis retirée.
        [Fact]
        public void HarmoniserActiviteBalanceAnalytiqueSituation_CumuleUneSeuleFoisUneLigneListeeDeuxFois()
        {
            var compteId = Guid.NewGuid();
            var ancienne = new Activite { Id = Guid.NewGuid() };
            var nouvelle = new Activite { Id = Guid.NewGuid() };
            // This line carries the old activity twice, as origin and in ListeActivite, which is
            // the case that must not double its amounts.
            var ligne = new LigneCalculAnalytique
            {
                CompteId = compteId,
                MontantDebit = 5m,
                Quantite1Debit = 2m,
                ActiviteOrigine = new ActiviteCalculAnalytique { ActiviteId = ancienne.Id },
                ListeActivite = new List<ActiviteCalculAnalytique> { new ActiviteCalculAnalytique { ActiviteId = ancienne.Id } }
            };
            // The target shares the account and has the new activity as origin, so it receives the
            // merge.
            var cible = new LigneCalculAnalytique
            {
                CompteId = compteId,
                MontantDebit = 10m,
                Quantite1Debit = 1m,
                ActiviteOrigine = new ActiviteCalculAnalytique { ActiviteId = nouvelle.Id },
                ListeActivite = new List<ActiviteCalculAnalytique> { new ActiviteCalculAnalytique { ActiviteId = ancienne.Id } }
            };
            var balance = new List<LigneCalculAnalytique> { ligne, cible };

            HarmoniseurBalanceSituationRules.HarmoniserActiviteBalanceAnalytiqueSituation(balance, ancienne, nouvelle);

            // The folded line is removed in place from the list passed in, leaving only the
            // target.
            Assert.Same(cible, Assert.Single(balance));
            // 10 + 5 gives 15 and 1 + 2 gives 3; counting the line twice would give 20 and 5.
            Assert.Equal(15m, cible.MontantDebit);
            Assert.Equal(3m, cible.Quantite1Debit);
        }
    }
}
