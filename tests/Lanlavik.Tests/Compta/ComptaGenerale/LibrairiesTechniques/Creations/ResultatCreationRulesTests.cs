/*
 * Checks that the IdResultat set on a ResultatCreationService survives conversion by
 * TransformerResultatCreation and then both Initialiser and Fusionner, so any of the three
 * dropping the identifier fails the test.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    public class ResultatCreationRulesTests
    {
        // L'identifiant du résultat d'une création reste après sa normalisation et sa fusion.
        [Fact]
        public void InitialiserEtFusionner_KeepTheResultIdentifier()
        {
            Guid idResultat = Guid.NewGuid();
            ResultatCreation resultat = ResultatCreationRules.TransformerResultatCreation(new ResultatCreationService { IdResultat = idResultat });

            Assert.Equal(idResultat, ResultatCreationRules.Initialiser(resultat).IdResultat);
            // The converted result is passed first and an initialised empty ResultatCreation
            // second; the merged identifier must be the first one's.
            Assert.Equal(idResultat, ResultatCreationRules.Fusionner(resultat, ResultatCreationRules.Initialiser(new ResultatCreation())).IdResultat);
        }
    }
}
