using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Migrations;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Migrations
{
    public class MigrationDonneesRulesTests
    {
        // Les migrations à jouer partent de la dernière manipulation du dossier (de la dernière moulinette
        // si elle est plus ancienne), comparée sur majeur.mineur avant la version 15, sur le majeur ensuite.
        [Theory]
        [InlineData("16.0", "25.11.20", "16.0.0,17.0.0,24.0.0,25.20.0")]
        [InlineData("13.55", "25.11.20", "13.60.0,13.61.0,13.80.0,13.83.0,14.0.0,15.0.0,16.0.0,17.0.0,24.0.0,25.20.0")]
        [InlineData("16.0", "14.0", "14.0.0,15.0.0,16.0.0,17.0.0,24.0.0,25.20.0")]
        public void DonnerVersionsMigrationAJouer_StartsFromTheLastHandlingAtTheLevelOfItsMajor(string derniereManipulation, string derniereMoulinette, string attendues)
        {
            VersionsDossier versions = new VersionsDossier { DerniereManipulation = new Version(derniereManipulation), DerniereMoulinette = new Version(derniereMoulinette) };

            string obtenues = string.Join(",", MigrationDonneesRules.DonnerVersionsMigrationAJouer(versions).Select(v => v.ToString()));

            Assert.Equal(attendues, obtenues);
        }

        // Un dossier est à migrer seulement si sa dernière manipulation est antérieure à la version de l'application.
        [Theory]
        [InlineData("24.0", "25.20", true)]
        [InlineData("25.20", "25.20.0.0", false)]
        [InlineData("25.21", "25.20", false)]
        public void EstDossierAMigrer_OnlyForAnOlderLastHandling(string derniereManipulation, string versionApplication, bool attendu)
        {
            VersionsDossier versions = new VersionsDossier { DerniereManipulation = new Version(derniereManipulation) };

            Assert.Equal(attendu, MigrationDonneesRules.EstDossierAMigrer(versions, new Version(versionApplication)));
        }
    }
}
