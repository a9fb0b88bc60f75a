/*
 * Checks how DeterminerQualiteImpressionForme picks a form's print quality from the quality of the
 * launch. One EtatForme has both qualities set and one has neither, and each is run under the
 * Brouillon launch and under non-draft launches.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions.UIRules
{
    public class ParametresRenduEditionUIRulesTests
    {
        // Édition : lancée en brouillon, chaque forme s'imprime dans sa qualité brouillon (à défaut
        // en brouillon) ; lancée autrement, dans sa qualité normale (à défaut dans la qualité du
        // lancement).
        [Fact]
        public void DeterminerQualiteImpressionForme_TakesTheFormQualityForTheLaunchMode()
        {
            var formeParametree = new EtatForme { QualiteBrouillon = QualiteImpression.Noire, QualiteNormale = QualiteImpression.HauteDefinition };
            // No quality is set on this form, so every assertion using it exercises a fallback.
            var formeSansQualite = new EtatForme();

            Assert.Equal(QualiteImpression.Noire, ParametresRenduEditionUIRules.DeterminerQualiteImpressionForme(QualiteImpression.Brouillon, formeParametree));
            Assert.Equal(QualiteImpression.Brouillon, ParametresRenduEditionUIRules.DeterminerQualiteImpressionForme(QualiteImpression.Brouillon, formeSansQualite));
            Assert.Equal(QualiteImpression.HauteDefinition, ParametresRenduEditionUIRules.DeterminerQualiteImpressionForme(QualiteImpression.Normal, formeParametree));
            // A Vectorielle launch on the unset form comes back unchanged, which shows that the
            // fallback is the launch quality and not a fixed default.
            Assert.Equal(QualiteImpression.Vectorielle, ParametresRenduEditionUIRules.DeterminerQualiteImpressionForme(QualiteImpression.Vectorielle, formeSansQualite));
        }
    }
}
