using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe représentant un cumul de mouvements associés à une tva.
    /// </summary>
    public class CumulateurMvtTva : CumulateurMvtTVABase<Mouvement>
    {
        /// <summary>
        /// Booléen indiquant si le code de tva de référence du cumulateur est codé en autoliquidation
        /// </summary>
        private bool _estCodeTVAReferenceEnAutoliquidation;

        /// <inheritdoc/>
        protected override IMvtInfosBase? DonnerInfosBase(Mouvement mouvement)
        {
            return mouvement.MvtInfosBase;
        }

        /// <inheritdoc/>
        protected override IMvtInfosTVA? DonnerInfosTVA(Mouvement mouvement)
        {
            return mouvement.MvtInfosTVA;
        }

        /// <inheritdoc/>
        internal override BusinessResult InitialiserSuiteCreation(Guid dossierId, IFournisseurDonneesEcriture fournisseur)
        {
            var busRes = base.InitialiserSuiteCreation(dossierId, fournisseur);
            // The provider is queried only for reverse-charge codes.
            if (Tva is not null && Tva.TypeOperationTVA is not null && Tva.TypeOperationTVA.EstTvaAutoLiquidation)
            {
                var freshTvaList = fournisseur.DonnerListeTVA(dossierId);
                busRes.Merge(freshTvaList);
                // The flag is set only when another VAT in the ledger names this cumulator's VAT
                // as its reverse-charge VAT.
                if (freshTvaList.IsSuccess && freshTvaList.Value is not null && freshTvaList.Value.HasElement() && freshTvaList.Value.Exists(tva => !tva.TVAAutoLiquidationId.IsNullOrEmpty() && tva.TVAAutoLiquidationId.IsEqual(TvaId)))
                {
                    _estCodeTVAReferenceEnAutoliquidation = true;
                }
            }

            return busRes;
        }

        /// <summary>
        /// Recopie l'état d'autoliquidation d'un autre cumulateur.
        /// </summary>
        internal void InitialiserSuiteCreation(CumulateurMvtTva value)
        {
            _estCodeTVAReferenceEnAutoliquidation = value._estCodeTVAReferenceEnAutoliquidation;
        }

        /// <summary>
        /// Boolean indiquant si le cumulateur est un cumulateur d'autoliquidation de tva.
        /// </summary>
        public bool EstCumulateurAutoliquidation
        {
            get
            {
                // Needs both a reverse-charge operation type and a referencing code; either alone
                // gives false.
                return Tva is not null && Tva.TypeOperationTVA is not null && Tva.TypeOperationTVA.EstTvaAutoLiquidation && _estCodeTVAReferenceEnAutoliquidation;
            }
        }

        /// <summary>
        /// Change l'état d'autoliquidatio du cumulateur pour en faire un cumlateur classique sur lequel il n'y a pas d'autoliquidation de tva.
        /// </summary>
        internal void CumulateurAutoliquidationMaisEnCumulateurClassique()
        {
            // Only the flag is cleared; the VAT's own operation type is kept.
            _estCodeTVAReferenceEnAutoliquidation = false;
        }
    }
}
