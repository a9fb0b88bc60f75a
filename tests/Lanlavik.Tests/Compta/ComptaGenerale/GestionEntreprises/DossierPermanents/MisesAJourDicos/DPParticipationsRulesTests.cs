/*
 * Converts a Participation whose company has a SIREN and no SIRET through DPParticipationsRules,
 * then checks where that SIREN ends up in the resulting DPParticipation.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.MisesAJourDicos;
using Xunit;
using Entreprise = Lanlavik.CFGIP.General.Tiers.Entreprise;

namespace Lanlavik.Tests.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.MisesAJourDicos
{
    public class DPParticipationsRulesTests
    {
        // Le SIREN de l'entreprise de la participation ne devient pas son numéro SIRET.
        [Fact]
        public void ConvertirParticipationEnDPParticipation_NeMetPasLeSirenDansLeSiret()
        {
            // Besides the SIREN, the company gets a Description holding a name and an empty
            // head-office address. No SIRET is set.
            var participation = new Participation
            {
                Id = Guid.NewGuid(),
                Entreprise = new Entreprise
                {
                    Siren = "123456789",
                    Description = new EntrepriseDescription { Denomination = "Filiale", AdresseSiegeSocial = new Adresse() }
                }
            };

            DPParticipation dpParticipation = DPParticipationsRules.ConvertirParticipationEnDPParticipation(participation, new List<DPParticipationExo>());

            Assert.Equal("123456789", dpParticipation.NumSiren);
            // NotEqual rather than Null: any SIRET value passes, null or empty included, as long
            // as it is not the SIREN copied over.
            Assert.NotEqual("123456789", dpParticipation.NumSiret);
        }
    }
}
