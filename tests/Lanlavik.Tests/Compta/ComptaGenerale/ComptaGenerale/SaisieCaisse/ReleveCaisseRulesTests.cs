/*
 * Checks how ReleveCaisseRules computes the final cash stock of a safe (coffre) statement. A local
 * stub supplies two payment modes, one cash and one cheque, so the rules can tell which outflows
 * belong to the stock's mode. The statement starts with 100 in cash and has two outflows.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    public class ReleveCaisseRulesTests
    {
        /// <summary>
        /// Stub provider in which only ChargerListeModeReglement returns data, namely the Modes
        /// field set by the test. The save and exchange-rate methods return an empty
        /// BusinessResult, and the default-currency result carries no value.
        /// </summary>
        private sealed class FournisseurModesReglement : IModeReglementCollaboratifFournisseur
        {
            /// <summary>
            /// Stays null until the test fills it. ChargerListeModeReglement hands it back as is,
            /// whatever dossier, domain or currency it is asked for.
            /// </summary>
            public IList<ModeReglementCollaboratif> Modes;

            public BusinessResult EnregistrerModeReglement(IList<ModeReglementCollaboratif> listeAjout, IList<ModeReglementCollaboratif> listeModif, IList<ModeReglementCollaboratif> listeSuppr) => new BusinessResult();

            public BusinessResult<IList<ModeReglementCollaboratif>> ChargerListeModeReglement(Guid dossierId, int domaineId, string deviseParDefaut)
                => new BusinessResult<IList<ModeReglementCollaboratif>> { Value = Modes };

            public BusinessResult EnregistrerTauxChange(TauxChangeModeReglement tauxChangeModeReglement) => new BusinessResult();

            public BusinessResult<Devise> ChargerDeviseParDefaut() => new BusinessResult<Devise>();
        }

        // Le stock final espèces d'un relevé de coffre ne retient que les sorties réglées en
        // espèces : une sortie réglée par chèque ne diminue pas le fond espèces.
        [Fact]
        public void MiseAJourElementCalculEnregistrementListeReleve_CoffreNeRetientQueLesSortiesDuModeDuStock()
        {
            Guid especesId = Guid.NewGuid();
            Guid chequeId = Guid.NewGuid();
            var fournisseur = new FournisseurModesReglement
            {
                Modes = new List<ModeReglementCollaboratif>
                {
                    new ModeReglementCollaboratif { Id = especesId, TypeReglementId = TypeReglement.Especes },
                    new ModeReglementCollaboratif { Id = chequeId, TypeReglementId = TypeReglement.Cheque },
                },
            };
            var releve = new ReleveCaisse
            {
                Id = Guid.NewGuid(),
                DateReleve = new DateTime(2024, 3, 15),
                Coffre = new Coffre(),
                ListeStockCaisseInitial = new List<StockCaisse> { new StockCaisse { ModeReglementId = especesId, Montant = 100m } },
                ListeStockCaisseFinal = new List<StockCaisse>(),
                ListeReleveDepenseApportSortie = new List<ReleveDepenseApportSortie>
                {
                    new ReleveDepenseApportSortie { ModeReglementId = especesId, TypeCategorieCaisseId = TypeCategorieCaisse.Sortie, MontantTTC = 30m },
                    new ReleveDepenseApportSortie { ModeReglementId = chequeId, TypeCategorieCaisseId = TypeCategorieCaisse.Sortie, MontantTTC = 20m },
                },
            };

            // Null is passed for the first two constructor dependencies, so the payment-mode stub
            // is the only collaborator given. The ids array names only the cash mode, and the list
            // of other statements is empty.
            var resultat = new ReleveCaisseRules(null, null, fournisseur)
                .MiseAJourElementCalculEnregistrementListeReleve(new List<ReleveCaisse>(), releve, new[] { especesId }, false);

            Assert.True(resultat.IsSuccess);
            // 100 of initial cash minus the 30 cash outflow gives 70, and the 20 paid by cheque is
            // left out. Exactly one final stock line is expected.
            Assert.Equal(70m, Assert.Single(releve.ListeStockCaisseFinal).Montant);
        }
    }
}
