using Lanlavik.CFGIP.General.Production.Avoirs;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    /// <summary>
    /// Fournir les données pour les règles liées aux affectations extra comptables
    /// </summary>
    public interface IFournisseurDonneesPourAffectationExtraComptableRules
    {
        /// <summary>
        /// Donner la devise
        /// </summary>
        /// <param name="deviseId">Code de la devise</param>
        /// <returns>Devise</returns>
        BusinessResult<Devise> DonnerDevise(string deviseId);

        /// <summary>
        /// Donner l'avoir
        /// </summary>
        /// <param name="avoirId">Identifiant de l'avoir</param>
        /// <returns>Avoir</returns>
        BusinessResult<Avoir> DonnerAvoir(Guid avoirId);

        /// <summary>
        /// Donner une échéance de pièce
        /// </summary>
        /// <param name="echeanceId">Id de l'échéance</param>
        /// <returns>Retourne une échéance de pièce</returns>
        BusinessResult<EcheancePiece> DonnerEcheancePiece(Guid echeanceId);
    }
}
