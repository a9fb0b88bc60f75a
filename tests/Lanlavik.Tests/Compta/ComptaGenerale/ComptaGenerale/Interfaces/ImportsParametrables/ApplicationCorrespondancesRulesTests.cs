using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    public class ApplicationCorrespondancesRulesTests
    {
        // Masque "41?" vers "40?" : une valeur d'un caractère plus courte que le masque, que le
        // contrôle de longueur laisse passer, donne la sortie sans le caractère manquant au lieu
        // d'une exception.
        [Fact]
        public void DeterminerCorrespondanceAAppliquer_ValeurPlusCourteQueLeMasqueNeLevePasDException()
        {
            var correspondance = new CorrespondanceCommune { ValeurEntree = "41?", ValeurSortie = "40?" };

            var resultat = ApplicationCorrespondancesRules.DeterminerCorrespondanceAAppliquer("41", new List<CorrespondanceCommune>(),
                new List<CorrespondanceCommune> { correspondance }, false);

            Assert.NotNull(resultat);
            Assert.Equal("40", resultat.ValeurSortie);
        }
    }
}
