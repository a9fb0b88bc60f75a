using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Editions.UIRules
{
    public class EditionsUIRulesTests
    {
        // Les critères saisis deviennent les filtres du moteur d'édition : les dates passent telles
        // quelles, la classe d'écriture de l'état donne la liste des classes d'écriture (synthèse
        // toujours comprise) et la gestion extra-comptable y ajoute les écritures extra-comptables.
        [Fact]
        public void FiltreEditionUIVersFiltreEdition_GivesTheEntryClassesOfTheReport()
        {
            var debut = new DateTime(2026, 1, 1);
            var gestion = EditionsUIRules.FiltreEditionUIVersFiltreEdition(
                new FiltresEditionUI { ClasseEcriture = ClasseEcritureEtat.Gestion, GestionExtraComptable = true, DateDebutN = debut });
            Assert.Equal(debut, gestion.DateDebutN);
            Assert.Equal(new[] { ClasseEcriture.Gestion, ClasseEcriture.Synthese, ClasseEcriture.Extracomptable }, gestion.ListeClasseEcriture.ToArray());

            Assert.Equal(new[] { ClasseEcriture.Normale, ClasseEcriture.Gestion, ClasseEcriture.Synthese },
                EditionsUIRules.FiltreEditionUIVersFiltreEdition(new FiltresEditionUI { ClasseEcriture = ClasseEcritureEtat.TouteEcriture }).ListeClasseEcriture.ToArray());
            Assert.Equal(new[] { ClasseEcriture.Normale, ClasseEcriture.Synthese },
                EditionsUIRules.FiltreEditionUIVersFiltreEdition(new FiltresEditionUI { ClasseEcriture = ClasseEcritureEtat.Comptabilite }).ListeClasseEcriture.ToArray());
        }
    }
}
