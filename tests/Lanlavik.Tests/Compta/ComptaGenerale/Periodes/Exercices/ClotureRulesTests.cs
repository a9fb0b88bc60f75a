using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ClotureRulesTests
    {
        // Processus de clôture : les étapes demandées se font dans un ordre fixe (immobilisations
        // avant la création de l'exercice, les à-nouveaux ensuite, la finalisation en dernier) ;
        // l'étape suivante est la première étape non terminée après l'étape courante, la première
        // à faire si l'étape courante est terminée, et aucune après la dernière.
        [Fact]
        public void DonnerEtapeSuivante_FollowsTheFixedOrderOfTheRequestedSteps()
        {
            var aFaire = EtapeProcessusCloture.GenererANouveaux | EtapeProcessusCloture.FinalisationClotureExercice
                | EtapeProcessusCloture.CreationExercice | EtapeProcessusCloture.Immobilisations;

            Assert.Equal(EtapeProcessusCloture.Immobilisations,
                ClotureRules.DonnerEtapeSuivante(aFaire, EtapeProcessusCloture.None, EtapeProcessusCloture.None));
            Assert.Equal(EtapeProcessusCloture.CreationExercice,
                ClotureRules.DonnerEtapeSuivante(aFaire, EtapeProcessusCloture.Immobilisations, EtapeProcessusCloture.Immobilisations));
            Assert.Equal(EtapeProcessusCloture.FinalisationClotureExercice,
                ClotureRules.DonnerEtapeSuivante(aFaire, EtapeProcessusCloture.Immobilisations | EtapeProcessusCloture.CreationExercice, EtapeProcessusCloture.GenererANouveaux));
            Assert.Equal(EtapeProcessusCloture.None,
                ClotureRules.DonnerEtapeSuivante(aFaire, EtapeProcessusCloture.None, EtapeProcessusCloture.FinalisationClotureExercice));
        }
    }
}
