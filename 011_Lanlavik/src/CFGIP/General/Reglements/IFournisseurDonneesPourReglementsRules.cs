using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Fournir les données pour les règles liées à l'objet "reglement"
    /// </summary>
    public interface IFournisseurDonneesPourReglementsRules: IFournisseurDonneesExternesPourReglementsRules
    {
        /// <summary>
        /// Donner la devise
        /// </summary>
        /// <param name="deviseId">Code de la devise</param>
        /// <returns>Devise</returns>
        BusinessResult<Devise> DonnerDevise(string deviseId);

        /// <summary>
        /// Lire une liste d'échéances de pièce pour un règlement
        /// </summary>
        /// <param name="listeEcheanceId">Id de l'échéances</param>
        /// <returns>Retourne une liste d'échéances de pièce</returns>
        BusinessResult<List<EcheancePiece>> LireEcheancesPieceReglement(List<Guid> listeEcheanceId);
    }
}
