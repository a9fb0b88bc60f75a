/*
 * Checks the quantity rules of ControleAnalytiqueEtalonRules.Controler through a data-provider
 * stub. The stub reports the control as active and returns the account parameter lines the test
 * adds, with a fixed account number and base currency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    public class ControleAnalytiqueEtalonRulesTests
    {
        /// <summary>
        /// Returns the same answers whatever the dossier, account or exercice ids, so the random
        /// Guids passed to Controler do not matter.
        /// </summary>
        private class Fournisseur : IFournisseurDonneesControleAnalytiqueEtalon
        {
            public List<LigneCtrlCptAnaActi> Parametrage = new List<LigneCtrlCptAnaActi>();

            public BusinessResult<bool> ObtenirEtatActivationControle(Guid dossierId) { return new BusinessResult<bool> { Value = true }; }
            public BusinessResult<List<LigneCtrlCptAnaActi>> ObtenirParametrageCompte(Guid dossierId, Guid compteId, Guid exerciceId) { return new BusinessResult<List<LigneCtrlCptAnaActi>> { Value = Parametrage }; }
            public BusinessResult<string> ObtenirNumeroCompte(Guid dossierId, Guid exerciceId, Guid compteId) { return new BusinessResult<string> { Value = "601000" }; }
            public BusinessResult<string> DonnerDeviseBase() { return new BusinessResult<string> { Value = "EUR" }; }
        }

        // L'activité autorise la quantité 1 et interdit la quantité 2 : une quantité 1 saisie passe,
        // une quantité 2 saisie est refusée comme interdite.
        [Fact]
        public void Controler_QuantiteAutoriseePasse_QuantiteInterditeRefusee()
        {
            var fournisseur = new Fournisseur();
            // One activity, BLE, is allowed on the account, with quantity 1 allowed and quantity 2
            // forbidden.
            fournisseur.Parametrage.Add(new LigneCtrlCptAnaActi
            {
                CodeActivite = new CodeActivite { Code = "BLE" },
                EstAutorisee = true,
                SaisieObligatoireQte1 = SaisieObligatoireQte.Autorisee,
                SaisieObligatoireQte2 = SaisieObligatoireQte.Interdite
            });
            // The single affectation line carries the BLE code, so it matches the parameter line
            // above.
            var lignes = new ILigneAffectationAnalytique[] { new LigneAffectationAnalytique { RadicalCodeActivite = new CodeActivite { Code = "BLE" } } };

            // The values 5 and 3 are both non-zero; because quantity 2 is forbidden, only the
            // second should draw an error.
            BusinessResult br = ControleAnalytiqueEtalonRules.Controler(fournisseur, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), lignes, 5m, 3m, null);

            // Single() also fails if the allowed quantity raised an error; the message's first
            // argument is 2, the number of the forbidden quantity.
            var erreur = br.AllErrors().Single();
            Assert.Equal("ComptaGenerale.ComptaGenerale.Analytiques.ControleAnalytiqueEtalon.ErreurQuantiteInterdite", erreur.IdResource.Single());
            Assert.Equal(2, erreur.Arguments[0]);
        }
    }
}
