using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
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

        // Un département déjà au format V11, même alphanumérique comme la Corse-du-Sud, est gardé ;
        // un libellé V10 prend l'identifiant du département de ce nom.
        [Fact]
        public void AssureFormatDepartementEtablissement_GardeUnIdentifiantAlphanumeriqueConnu()
        {
            var departements = new List<Departement>
            {
                new Departement { Id = "2A", Nom = "Corse-du-Sud" },
                new Departement { Id = "99", Nom = "99 - Autres Départements" },
            };
            var etablissement = new Etablissement { Description = new EtablissementDescription { Adresse = new Adresse { Departement = "2A" } } };
            var etablissementV10 = new Etablissement { Description = new EtablissementDescription { Adresse = new Adresse { Departement = "Corse-du-Sud" } } };

            Assert.Equal("2A", FicheEntrepriseRules.AssureFormatDepartementEtablissement(etablissement, departements).Description.Adresse.Departement);
            Assert.Equal("2A", FicheEntrepriseRules.AssureFormatDepartementEtablissement(etablissementV10, departements).Description.Adresse.Departement);
        }
    }
}
