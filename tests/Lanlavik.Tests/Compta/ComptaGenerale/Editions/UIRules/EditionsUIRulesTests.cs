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
        // Les critères saisis deviennent les filtres du moteur d'édition : la classe d'écriture de
        // l'état donne la liste des classes d'écriture (synthèse toujours comprise) et la gestion
        // extra-comptable y ajoute les écritures extra-comptables.
        [Fact]
        public void FiltreEditionUIVersFiltreEdition_GivesTheEntryClassesOfTheReport()
        {
            var gestion = EditionsUIRules.FiltreEditionUIVersFiltreEdition(
                new FiltresEditionUI { ClasseEcriture = ClasseEcritureEtat.Gestion, GestionExtraComptable = true });
            Assert.Equal(new[] { ClasseEcriture.Gestion, ClasseEcriture.Synthese, ClasseEcriture.Extracomptable }, gestion.ListeClasseEcriture.ToArray());

            Assert.Equal(new[] { ClasseEcriture.Normale, ClasseEcriture.Gestion, ClasseEcriture.Synthese },
                EditionsUIRules.FiltreEditionUIVersFiltreEdition(new FiltresEditionUI { ClasseEcriture = ClasseEcritureEtat.TouteEcriture }).ListeClasseEcriture.ToArray());
            Assert.Equal(new[] { ClasseEcriture.Normale, ClasseEcriture.Synthese },
                EditionsUIRules.FiltreEditionUIVersFiltreEdition(new FiltresEditionUI { ClasseEcriture = ClasseEcritureEtat.Comptabilite }).ListeClasseEcriture.ToArray());
        }
    }
}
