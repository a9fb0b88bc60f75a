/*
 * Checks how a partner is converted into an address-book entry, with its name chosen from its
 * denomination type.
 */
using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Parametres.Tiers
{
    public class CarnetAdressesServiceTests
    {
        // Sans titre, un particulier est nommé par son nom et son prénom, une société par sa dénomination.
        [Fact]
        public void ConvertitPartenaireEnTiersCarnetAdresses_NommeSelonLeTypeDeDenomination()
        {
            PartenaireCFGIP partenaire = new PartenaireCFGIP
            {
                Id = Guid.NewGuid(),
                TypeDenomination = TypeDenomination.Particulier,
                Nom = "Martin",
                Prenom = "Claire",
                Denomination = "Cabinet Martin",
                Adresse = new Adresse { CodePostal = "35000", Commune = "Rennes" },
                Coordonnees = new Coordonnees { Email = "claire@exemple.fr" }
            };

            // The same partner object is converted twice, with only its TypeDenomination changing
            // in between, so every other field is identical across both results.
            TiersCarnetAdresses particulier = CarnetAdressesService.ConvertitPartenaireEnTiersCarnetAdresses(partenaire);
            partenaire.TypeDenomination = TypeDenomination.Societe;
            TiersCarnetAdresses societe = CarnetAdressesService.ConvertitPartenaireEnTiersCarnetAdresses(partenaire);

            // The first result is asserted after the partner has been mutated. The test therefore
            // also requires its NomComplet to keep the value computed at conversion: last name, a
            // space, then first name.
            Assert.Equal("Martin Claire", particulier.NomComplet);
            Assert.Equal("Cabinet Martin", societe.NomComplet);
        }
    }
}
