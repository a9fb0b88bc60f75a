/*
 * Checks which closing steps ClotureUIRules.DonnerArbreCloture lists, and in what order, for a
 * year-end close, a provisional close and a monthly close. The helper passes the result-allocation
 * preference and the company type, and keeps only each node's step. A year-end close with fixed
 * assets gives five steps ending with Immobilisations. A private individual or a null preference
 * drops AffectationResultats.
 */
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices.UIRules
{
    public class ClotureUIRulesTests
    {
        /// <summary>
        /// Order matters: Assert.Equal on arrays compares element by element, so the steps must
        /// come back in tree order.
        /// </summary>
        private static EtapeProcessusCloture[] Etapes(ParamContexteCloture contexte, bool? affectationResultat, TypeDenomination typeEntreprise)
        {
            return ClotureUIRules.DonnerArbreCloture(contexte, new CO_PrefCloture { AffResultat = affectationResultat }, typeEntreprise)
                .Select(n => n.Etape).ToArray();
        }

        // L'arbre de clôture d'exercice montre le report des valeurs, les à-nouveaux, l'affectation
        // du résultat (si la préférence la demande et hors particulier) et les extournes ; une
        // clôture provisoire n'a ni report des valeurs, ni affectation, ni immobilisations.
        [Fact]
        public void DonnerArbreCloture_ShowsTheStepsOfTheClosingAsked()
        {
            var cloture = new ParamContexteCloture { EstClotureExercice = true, EstClotureImmos = true };
            Assert.Equal(new[] { EtapeProcessusCloture.ReportValeurs, EtapeProcessusCloture.GenererANouveaux, EtapeProcessusCloture.AffectationResultats,
                EtapeProcessusCloture.GenererExtournes, EtapeProcessusCloture.Immobilisations }, Etapes(cloture, true, TypeDenomination.Societe));
            Assert.DoesNotContain(EtapeProcessusCloture.AffectationResultats, Etapes(cloture, true, TypeDenomination.Particulier));
            Assert.DoesNotContain(EtapeProcessusCloture.AffectationResultats, Etapes(cloture, null, TypeDenomination.Societe));

            // A provisional close keeps only the opening-balance and reversal steps even though
            // EstClotureImmos is set, so no fixed-asset step is shown.
            var provisoire = new ParamContexteCloture { EstClotureProvisoire = true, EstClotureImmos = true };
            Assert.Equal(new[] { EtapeProcessusCloture.GenererANouveaux, EtapeProcessusCloture.GenererExtournes }, Etapes(provisoire, true, TypeDenomination.Societe));

            // A monthly close yields the single ArreterMensuel step.
            var mensuel = new ParamContexteCloture { EstArreteMensuel = true };
            Assert.Equal(new[] { EtapeProcessusCloture.ArreterMensuel }, Etapes(mensuel, true, TypeDenomination.Societe));
        }
    }
}
