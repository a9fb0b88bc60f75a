using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.MisesAJourDicos;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.MisesAJourDicos
{
    public class MiseAJourDictionnairesImmobilisationRulesTests
    {
        // Le cumul des amortissements d'une ligne d'amortissement ajoute la dotation de l'exercice
        // au cumul antérieur : 1000 antérieurs et 250 de l'exercice donnent 1250.
        [Fact]
        public void DonnerValeurPourAUTAMORT_LigneAmortissement_AjouteLaDotationDeLExercice()
        {
            var entite = new ImmobilisationDonneesEtatsFinanciers
            {
                TypeDetail = TypeDetail.Amortissement,
                AmortissementCumulAnterieur = 1000m,
                AmortissementCumulAnnee = 250m
            };

            Assert.Equal(1250m, MiseAJourDictionnairesImmobilisationRules.DonnerValeurPourAUTAMORT(entite));
        }
    }
}
