/*
 * Supplies the payment rules with the data they need. Date and account checks are passed to the
 * external provider given at construction. Currencies are read through DevisesService and cached
 * on the instance, and schedule lines are read through EcheancePieceService. ReglementService
 * builds a new instance for each save, so the currency cache lasts for one control run.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    ///   Fait le lien entre les régles métiers de la production et le données externe (compta ...)
    /// </summary>
    public class FournisseurDonneesPourReglementRulesService : IFournisseurDonneesPourReglementsRules, IFournisseurDonneesExternesPourReglementsRules
    {
        private readonly IFournisseurDonneesExternesPourReglementsRules _fournisseurDonneesExterne;
        /// <summary>
        /// Created on first use by DonnerDevise and never cleared. It is keyed by currency id, so
        /// once a currency has been read successfully, later calls on this instance are served from
        /// it.
        /// </summary>
        private Dictionary<string, Lanlavik.CFGIP.General.Production.Devises.Devise> _devises;

        public FournisseurDonneesPourReglementRulesService(IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExterne)
        {
            _fournisseurDonneesExterne = fournisseurDonneesExterne;
        }

        #region interface IFournisseurDonneesPourReglementsRules

        public BusinessResult VerifierDateValideSelonExercice(Guid entrepriseId, DateTime dt)
        {
            return _fournisseurDonneesExterne.VerifierDateValideSelonExercice(entrepriseId, dt);
        }

        public BusinessResult VerifierCompteComptableValide(Guid entrepriseId, DateTime dt, string numeroCompte)
        {
            return _fournisseurDonneesExterne.VerifierCompteComptableValide(entrepriseId, dt, numeroCompte);
        }

        public BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise> DonnerDevise(string deviseId)
        {
            var result = new BusinessResult<Lanlavik.CFGIP.General.Production.Devises.Devise>();
            if (_devises == null)
                _devises = new Dictionary<string, Lanlavik.CFGIP.General.Production.Devises.Devise>();

            // A failed read returns before the Add, so nothing is cached and the next call reads
            // again. For example, two calls for "EUR" make one LireDevise call if the first one
            // succeeds. A null id makes ContainsKey throw ArgumentNullException.
            if (!_devises.ContainsKey(deviseId))
            {
                var devisesService = new DevisesService();
                var devisesResult = devisesService.LireDevise(deviseId);
                result.Merge(devisesResult);
                if (!result.IsSuccess)
                    return result;

                // Caches whatever Value the successful read returned, with no further check.
                _devises.Add(deviseId, devisesResult.Value);
            }

            result.Value = _devises[deviseId];
            return result;
        }

        /// <summary>
        /// Not cached: each call asks EcheancePieceService again for the given ids.
        /// </summary>
        public BusinessResult<List<EcheancePiece>> LireEcheancesPieceReglement(List<Guid> listeEcheanceId)
        {
            var echeancePieceService = new EcheancePieceService();
            return echeancePieceService.LireEcheancesPieceParIds(listeEcheanceId);
        }

        #endregion interface IFournisseurDonneesPourReglementsRules
    }
}
