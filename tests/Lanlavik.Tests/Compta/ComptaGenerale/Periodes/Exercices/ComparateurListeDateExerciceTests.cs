using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ComparateurListeDateExerciceTests
    {
        private static Exercice Exercice(DateTime debut, DateTime fin)
        {
            return new Exercice { DtDeb = debut, DtFin = fin };
        }

        // Les exercices actifs d'un dossier et de sa sauvegarde concordent quand chacun a son pareil
        // (mêmes jours de début et de fin, dans n'importe quel ordre) ; un exercice de plus ou une
        // date décalée les fait différer.
        [Fact]
        public void Compare_EgalQuandChaqueExerciceASonPareil()
        {
            var dossier = new List<Exercice>
            {
                Exercice(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31)),
                Exercice(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)),
            };
            var sauvegarde = new List<Exercice>
            {
                Exercice(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 12, 31)),
                Exercice(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31)),
            };
            var comparateur = new ComparateurListeDateExercice();

            Assert.Equal(0, comparateur.Compare(dossier, sauvegarde));
            sauvegarde[0].DtFin = new DateTime(2024, 11, 30);
            Assert.NotEqual(0, comparateur.Compare(dossier, sauvegarde));
            Assert.NotEqual(0, comparateur.Compare(dossier, dossier.GetRange(0, 1)));
        }
    }
}
