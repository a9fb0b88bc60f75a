/*
 * Covers the checks made before creating an account on the invoicing platform. The user fields are
 * checked through an instance built with a resources object, and the company fields and SIRET
 * through static methods. Each check returns a result whose success, or single error kind, is
 * asserted, with one field missing at a time.
 */
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.EInvoicing.UI;
using Lanlavik.Progiciel.Data.Domain;
using Xunit;

namespace Lanlavik.Tests.EInvoicing.UI
{
    public class PlateformeInfosEntrepriseUIRulesTests
    {
        // Avant la création du compte e-Facture : l'utilisateur créé doit avoir e-mail, nom et prénom,
        // la société e-mail, catégorie juridique et dénomination, et le SIRET doit être saisi.
        [Fact]
        public void ControlesPrealablesCreationCompteEFacture_RefusentUneInformationManquante()
        {
            // Only the user check needs an instance; the company and SIRET checks below are
            // static.
            var rules = new PlateformeInfosEntrepriseUIRules(new PlateformeInfosEntrepriseRessources());
            var societe = new Entreprise
            {
                Description = new EntrepriseDescription { TypeEntreprise = TypeDenomination.Societe, CategorieJuridique = "5499", Denomination = "Martin SARL" },
                Coordonnees = new Coordonnees { Email = "contact@martin.fr" }
            };

            // A user with all three fields succeeds; leaving out the first name yields
            // InformationsUtilisateurManquantes.
            Assert.True(rules.VerifierInfosUtilisateur(new User { Email = "a@b.fr", LastName = "Martin", FirstName = "Anne" }).IsSuccess);
            Assert.Equal(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes,
                rules.VerifierInfosUtilisateur(new User { Email = "a@b.fr", LastName = "Martin" }).AllErrors().Single().ErrorKind);
            Assert.True(PlateformeInfosEntrepriseUIRules.VerifierInfosEntreprisePourCompteEfacture(societe).IsSuccess);
            // The same company object is changed, so only the denomination is now missing, and the
            // company check reports the same error kind as the user check.
            societe.Description.Denomination = null;
            Assert.Equal(BusinessErrorKindsCFGIP.InformationsUtilisateurManquantes,
                PlateformeInfosEntrepriseUIRules.VerifierInfosEntreprisePourCompteEfacture(societe).AllErrors().Single().ErrorKind);
            // A filled SIRET succeeds and an empty string gives SiretManquant.
            Assert.True(PlateformeInfosEntrepriseUIRules.VerifierSiretEntreprise("73282932000074").IsSuccess);
            Assert.Equal(BusinessErrorKindsCFGIP.SiretManquant,
                PlateformeInfosEntrepriseUIRules.VerifierSiretEntreprise(string.Empty).AllErrors().Single().ErrorKind);
        }
    }
}
