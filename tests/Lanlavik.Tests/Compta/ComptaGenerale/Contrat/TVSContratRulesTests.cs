using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Contrat
{
    public class TVSContratRulesTests
    {
        // Export des véhicules soumis à la taxe sur les véhicules de sociétés : une ligne par contrat,
        // textes tronqués et entourés, source d'énergie en code, immatriculation du véhicule qui le
        // remplace, date d'immatriculation deux fois, utilisateur en fin ; un contrat sans informations
        // de taxe donne une ligne vide.
        [Fact]
        public void FormaterCsv_UneLigneParContratAvecLeVehiculeRemplacant()
        {
            var remplacantId = Guid.NewGuid();
            var infos = new InfoTVTS
            {
                ImmatriculationVehicule = "AB-123-CD-XYZ", Marque = "Renault", DesignationCommerciale = "Clio", Genre = "VP",
                TypeCarrosserie = "CI", PuissanceFiscaleVehicule = 5, TauxEmissionCO2 = 110, SourceEnergie = EnumSourceEnergieVehicule.Essence,
                ObjetReceptionIntraCommunautaire = false, RemplaceParContratId = remplacantId, DateImmatriculation = new DateTime(2021, 3, 5),
            };
            var contrats = new List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>
            {
                new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat { VehiculeParticulier = new VehiculeParticulierContrat { InfosTVTS = infos } },
                new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat { VehiculeParticulier = new VehiculeParticulierContrat() },
            };
            var vehicules = new List<VehiculeParticulierContrat> { new VehiculeParticulierContrat { ContratId = remplacantId, InfosTVTS = new InfoTVTS { ImmatriculationVehicule = "EF-456-GH" } } };

            string[] lignes = TVSContratRules.FormaterCsv(contrats, vehicules, "Jean", new BusinessResult()).ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Equal("¤AB-123-CD-XY¤;¤Renault¤;¤Clio¤;¤VP¤;¤CI¤;5;;110;¤ES¤;0;1;;¤EF-456-GH¤;05/03/2021;05/03/2021;;¤Jean¤;", lignes[0]);
            Assert.Equal(string.Empty, lignes[1]);
        }

        // Un véhicule remplacé ou remplaçant sans informations de taxe laisse vide sa colonne
        // d'immatriculation au lieu d'arrêter l'export.
        [Fact]
        public void FormaterCsv_LaisseVideLeVehiculeLieSansInformationsDeTaxe()
        {
            var lieId = Guid.NewGuid();
            var infos = new InfoTVTS { ImmatriculationVehicule = "AB-123-CD", AcquisEnRemplacementDeContratId = lieId, RemplaceParContratId = lieId };
            var contrats = new List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat>
            {
                new global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat { VehiculeParticulier = new VehiculeParticulierContrat { InfosTVTS = infos } },
            };
            var vehicules = new List<VehiculeParticulierContrat> { new VehiculeParticulierContrat { ContratId = lieId } };

            string ligne = TVSContratRules.FormaterCsv(contrats, vehicules, "Jean", new BusinessResult()).ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0];

            Assert.Equal("¤AB-123-CD¤;;;;;;;;;;1;;;;;;¤Jean¤;", ligne);
        }
    }
}
