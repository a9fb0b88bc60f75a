using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Fournisseur des données du contrôle analytique des comptes défini par l'étalon.
    /// </summary>
    public interface IFournisseurDonneesControleAnalytiqueEtalon
    {
        /// <summary>
        /// Récupère l'état d'activation du contrôle via le paramètre société.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Etat d'activation</returns>
        BusinessResult<bool> ObtenirEtatActivationControle(Guid dossierId);

        /// <summary>
        /// Récupère les lignes de paramétrage du contrôle pour un compte.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Les lignes de paramétrage du compte</returns>
        BusinessResult<List<LigneCtrlCptAnaActi>> ObtenirParametrageCompte(Guid dossierId, Guid compteId, Guid exerciceId);

        /// <summary>
        /// Récupère le numéro d'un compte.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le numéro du compte</returns>
        BusinessResult<string> ObtenirNumeroCompte(Guid dossierId, Guid exerciceId, Guid compteId);

        /// <summary>
        /// Récupère la devise de base de l'entreprise.
        /// </summary>
        /// <returns>Le code de la devise de base</returns>
        BusinessResult<string> DonnerDeviseBase();
    }
}
