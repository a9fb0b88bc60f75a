using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Fournir les données pour les règles liées à l'objet "Transaction avoir"
    /// </summary>
    public interface IFournisseurDonneesPourTransactionAvoirRules: IFournisseurDonneesExternesPourTransactionAvoirRules
    {
        /// <summary>
        /// Donner la devise
        /// </summary>
        /// <param name="deviseId">Code de la devise</param>
        /// <returns>Devise</returns>
        BusinessResult<Devise> DonnerDevise(string deviseId);

        /// <summary>
        /// Lire une liste d'échéances de pièce
        /// </summary>
        /// <param name="listeEcheanceId">Identifiants des échéances</param>
        /// <returns>Retourne une liste d'échéance de pièce</returns>
        BusinessResult<List<EcheancePiece>> LireEcheancesPiece(List<Guid> listeEcheanceId);

        /// <summary>
        /// Lire un avoir par son id
        /// </summary>
        /// <param name="avoirId">Id d'avoir</param>
        /// <returns>Un avoir</returns>
        BusinessResult<Avoir> LireAvoir(Guid avoirId);
    }
}
