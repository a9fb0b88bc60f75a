using System;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ExerciceRulesTests
    {
        private static Exercice Exercice(DateTime debut, DateTime fin)
        {
            return new Exercice { DtDeb = debut, DtFin = fin };
        }

        // Durée d'un exercice : 729 jours au plus entre ses dates, 730 quand un 29 février y tombe ;
        // une fin avant le début est refusée.
        [Fact]
        public void EstDureeExerciceValide_AdmetUnJourDePlusAvecUn29Fevrier()
        {
            Assert.True(ExerciceRules.EstDureeExerciceValide(Exercice(new DateTime(2023, 1, 1), new DateTime(2024, 12, 31))).IsSuccess);
            Assert.False(ExerciceRules.EstDureeExerciceValide(Exercice(new DateTime(2021, 1, 1), new DateTime(2023, 1, 1))).IsSuccess);
            Assert.True(ExerciceRules.EstDureeExerciceValide(Exercice(new DateTime(2021, 1, 1), new DateTime(2022, 12, 31))).IsSuccess);
            Assert.False(ExerciceRules.EstDureeExerciceValide(Exercice(new DateTime(2024, 1, 1), new DateTime(2023, 12, 31))).IsSuccess);
        }

        // Exercices réels (recherche des doublons GC) : ouverts et clos, pas les sauvegardes d'archive.
        [Fact]
        public void ComparerEtatExoFiltreEtatExo_ReelsExclutLesArchives()
        {
            Assert.True(ExerciceRules.ComparerEtatExoFiltreEtatExo(EtatExercice.Ouvert, FiltreEtatExercice.Réels, false));
            Assert.True(ExerciceRules.ComparerEtatExoFiltreEtatExo(EtatExercice.Clos, FiltreEtatExercice.Réels, false));
            Assert.False(ExerciceRules.ComparerEtatExoFiltreEtatExo(EtatExercice.SvgArchive, FiltreEtatExercice.Réels, false));
        }
    }
}
