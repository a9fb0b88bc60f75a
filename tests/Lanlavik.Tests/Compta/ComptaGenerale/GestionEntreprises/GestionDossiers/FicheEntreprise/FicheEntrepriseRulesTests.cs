using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
    public class FicheEntrepriseRulesTests
    {
        // Fiche entreprise : la clé d'un numéro de sécurité sociale vaut 97 moins le reste de la
        // division des 13 premiers chiffres par 97, sur deux chiffres ; les départements corses 2A
        // et 2B comptent pour 19 et 18, et une clé déjà saisie est recalculée.
        [Fact]
        public void CalculerCleSS_Gives97MinusTheNumberModulo97WithCorsicanDepartments()
        {
            Assert.Equal("85", FicheEntrepriseRules.CalculerCleSS("2690299341732"));
            Assert.Equal("85", FicheEntrepriseRules.CalculerCleSS("269029934173200"));
            Assert.Equal("01", FicheEntrepriseRules.CalculerCleSS("180032A012345"));
            Assert.Equal("28", FicheEntrepriseRules.CalculerCleSS("180032b012345"));
        }
    }
}
