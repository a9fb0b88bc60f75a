using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class TransfertPSRulesTests
    {
        // Un répertoire qui porte un point, suivi d'un répertoire qui porte un espace, reste dans
        // le chemin du programme au lieu d'ouvrir les arguments.
        [Theory]
        [InlineData(@"C:\Users\jean.dupont\Mes outils\lanceur.exe -Mode Auto", @"C:\Users\jean.dupont\Mes outils\lanceur.exe", "exe", "-Mode Auto")]
        public void ObtenirArgumentsProgrammeAssocie_SepareProgrammeEtArguments(string chemin, string programme, string extension, string arguments)
        {
            string resultat = TransfertPSRules.ObtenirArgumentsProgrammeAssocie(chemin, out string programmeObtenu, out string extensionObtenue);

            Assert.Equal(arguments, resultat);
            Assert.Equal(programme, programmeObtenu);
            Assert.Equal(extension, extensionObtenue);
        }

        // Deux mises à jour du même fichier datées de plusieurs jours d'écart ne sont pas
        // identiques, même quand la première est la plus ancienne.
        [Fact]
        public void EstMAJIdentique_EcartDePlusieursJours_RendFaux()
        {
            var ancienne = new MiseAJour { NomFichier = "patch.zip", EmplacementFichier = @"C:\Maj", DateFichier = new DateTime(2024, 3, 1, 10, 0, 0) };
            var recente = new MiseAJour { NomFichier = "patch.zip", EmplacementFichier = @"C:\Maj", DateFichier = new DateTime(2024, 3, 5, 10, 0, 0) };

            Assert.False(TransfertPSRules.EstMAJIdentique(ancienne, recente));
        }
    }
}
