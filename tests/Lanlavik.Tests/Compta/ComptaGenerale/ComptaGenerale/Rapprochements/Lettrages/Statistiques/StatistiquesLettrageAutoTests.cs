using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Statistiques;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Statistiques
{
    public class StatistiquesLettrageAutoTests
    {
        // Quand la couche service annonce plus de temps que l'aller-retour mesuré, le temps WCF est
        // négatif : le rapport l'affiche avec un signe moins au lieu d'échouer.
        [Fact]
        public void ObtenirRapport_AfficheUnTempsNegatifAvecUnSigneMoins()
        {
            var debut = new DateTime(2026, 1, 1, 10, 0, 0);
            var statistiques = new StatistiquesLettrageAuto();
            statistiques.Ajouter(new Compte(), debut, debut.AddSeconds(10), debut.AddSeconds(1), debut.AddSeconds(3), TimeSpan.FromSeconds(5));

            var rapport = statistiques.ObtenirRapport();

            Assert.Contains("- -00:00:03:000 sur la couche WCF", rapport);
            Assert.Contains("- 00:00:05:000 sur la couche Service", rapport);
        }
    }
}
