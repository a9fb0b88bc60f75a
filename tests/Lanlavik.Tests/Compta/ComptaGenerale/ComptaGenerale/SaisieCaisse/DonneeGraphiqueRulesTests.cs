using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class DonneeGraphiqueRulesTests
    {
        // Graphique annuel comparé au mois précédent, consulté en juin : les relevés chargés
        // couvrent toute l'année et toute l'année précédente à laquelle chaque mois est comparé.
        [Fact]
        public void DeterminerIntervalleFiltreReleve_GraphiqueAnnuelEnCoursDAnnee_ChargeDepuisLAnneePrecedente()
        {
            var preference = new GraphiquePreferenceCaisse { Periodicite = Periodicite.Annee, ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.MoisPrecedent };

            var intervalle = new DonneeGraphiqueRules().DeterminerIntervalleFiltreReleve(new DateTime(2024, 6, 10), new List<GraphiquePreferenceCaisse> { preference });

            Assert.Equal(new DateTime(2023, 1, 1), intervalle.DateDebut);
            Assert.Equal(new DateTime(2024, 12, 31), intervalle.DateFin);
        }

        // Graphique mensuel comparé à la semaine précédente, consulté en milieu de mois : le
        // chargement part de la semaine qui précède le premier jour du mois.
        [Fact]
        public void DeterminerIntervalleFiltreReleve_GraphiqueMensuelSemainePrecedente_ChargeDepuisLaSemaineAvantLeMois()
        {
            var preference = new GraphiquePreferenceCaisse { Periodicite = Periodicite.Mois, ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.SemainePrecedente };

            var intervalle = new DonneeGraphiqueRules().DeterminerIntervalleFiltreReleve(new DateTime(2024, 6, 17), new List<GraphiquePreferenceCaisse> { preference });

            Assert.Equal(new DateTime(2024, 5, 25), intervalle.DateDebut);
            Assert.Equal(new DateTime(2024, 6, 30), intervalle.DateFin);
        }
    }
}
