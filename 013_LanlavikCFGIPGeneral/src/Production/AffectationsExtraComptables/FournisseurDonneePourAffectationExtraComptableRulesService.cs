/*
 * Supplies the extra-comptable affectation rules with the data they look up: currencies, credit
 * notes and due-date pieces. Currencies are cached per instance after the first successful lookup.
 * Credit notes and due-date pieces are fetched from their services on every call.
 */
using Lanlavik.CFGIP.General.Production.Avoirs;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    using Lanlavik.CFGIP.General.Production.Devises;
    using System.Collections.Generic;

    public class FournisseurDonneePourAffectationExtraComptableRulesService : IFournisseurDonneesPourAffectationExtraComptableRules
    {
        /// <summary>
        /// Created lazily on the first currency request and kept for the life of this instance.
        /// </summary>
        private Dictionary<string, Devise> _devises;

        public BusinessResult<Devise> DonnerDevise(string deviseId)
        {
            BusinessResult<Devise> businessResult = new BusinessResult<Devise>();
            if (_devises == null)
            {
                _devises = new Dictionary<string, Devise>();
            }
            // A currency is stored only after a successful read. On failure the method returns
            // without caching, so a later call tries again.
            if (!_devises.ContainsKey(deviseId))
            {
                DevisesService service = new DevisesService();
                BusinessResult<Devise> businessResult2 = service.LireDevise(deviseId);
                businessResult.Merge(businessResult2);
                if (!businessResult.IsSuccess)
                {
                    return businessResult;
                }
                _devises.Add(deviseId, businessResult2.Value);
            }
            // Read from the cache, so repeated requests for the same currency reuse the first
            // result.
            businessResult.Value = _devises[deviseId];
            return businessResult;
        }

        public BusinessResult<Avoir> DonnerAvoir(Guid avoirId)
        {
            AvoirService service = new AvoirService();
            return service.LireParId(avoirId);
        }

        /// <summary>
        /// Fetches one due-date piece through the list-based service call with a single id. Value
        /// is set only when the call succeeds and finds at least one piece; otherwise it is left
        /// unset, and no error is added just because nothing was found.
        /// </summary>
        public BusinessResult<EcheancePiece> DonnerEcheancePiece(Guid echeanceId)
        {
            BusinessResult<EcheancePiece> businessResult = new BusinessResult<EcheancePiece>();
            EcheancePieceService service = new EcheancePieceService();
            BusinessResult<List<EcheancePiece>> businessResult2 = service.LireEcheancesPieceParIds(new List<Guid>
            {
                echeanceId
            });
            businessResult.Merge(businessResult2);
            if (businessResult.IsSuccess && businessResult2.Value.Count > 0)
            {
                businessResult.Value = businessResult2.Value[0];
            }
            return businessResult;
        }
    }
}
