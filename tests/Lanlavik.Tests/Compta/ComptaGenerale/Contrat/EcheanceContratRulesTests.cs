using System;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class EcheanceContratRulesTests
    {
        // Une échéance d'un contrat saisi se juge sur l'exercice de création, une échéance d'un
        // contrat venu des moulinettes sur l'exercice des moulinettes.
        [Fact]
        public void EstExerciceEcheanceOuvert_SaisieJugeeSurExerciceCreationMoulinetteSurExerciceMoulinette()
        {
            var dateEcheance = new DateTime(2023, 6, 30);
            var dateFinDernierExerciceClos = new DateTime(2023, 12, 31);

            BusinessResult brSaisie = null;
            Assert.False(EcheanceContratRules.EstExerciceEcheanceOuvert(dateEcheance, false, dateFinDernierExerciceClos, EnumProvenanceContrat.Saisie, false, ref brSaisie));
            Assert.True(brSaisie.HasViolations());

            BusinessResult brMoulinette = null;
            Assert.True(EcheanceContratRules.EstExerciceEcheanceOuvert(dateEcheance, false, dateFinDernierExerciceClos, EnumProvenanceContrat.MoulinetteDonnees, false, ref brMoulinette));
            Assert.Null(brMoulinette);
        }
    }
}
