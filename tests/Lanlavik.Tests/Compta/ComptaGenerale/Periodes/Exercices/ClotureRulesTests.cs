using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Periodes.Exercices
{
    public class ClotureRulesTests
    {
        // Clôture : un compte de résultat non soldé est signalé même quand un autre compte, hors
        // des comptes de résultat, le précède avec un solde.
        [Fact]
        public void ControlerSoldesComptesResultat_SignaleLeCompteDeResultatNonSolde()
        {
            var compteResultat = new Compte { Id = Guid.NewGuid(), CompteInfosBase = new CompteInfosBase { Compte = "60100000" } };
            var balances = new List<ResultatCalculCptBalance>
            {
                new ResultatCalculCptBalance { CompteId = Guid.NewGuid(), SoldeMontant = 500m },
                new ResultatCalculCptBalance { CompteId = compteResultat.Id, SoldeMontant = 120m },
            };

            var resultat = ClotureRules.ControlerSoldesComptesResultat(balances, new List<Compte> { compteResultat }, ClasseEcriture.Normale);

            Assert.False(resultat.Value);
            Assert.Single(resultat.AllWarnings());
        }

        // Report à nouveau : un compte radical ne change que son début ; le reste du numéro, même
        // s'il répète le radical, est gardé.
        [Fact]
        public void ObtenirNumeroCompteTransforme_RemplaceSeulementLeRadical()
        {
            var correspondances = new List<CptTransfExtourne> { new CptTransfExtourne { EstRadical = true, AncienCompte = "40", NouveauCompte = "41" } };

            Assert.Equal("41140000", ClotureGenerationEcritureRules.ObtenirNumeroCompteTransforme("40140000", 8, correspondances));
        }
    }
}
