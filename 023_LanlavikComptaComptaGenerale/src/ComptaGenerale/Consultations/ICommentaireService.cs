using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Interface du service WCF du commentaire
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ICommentaireService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Commentaire Compte Periode
        /// <summary>
        /// Charge la liste du commentaire compte en fonction du dossier, de la période, du compte et du type de commentaire
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="periodeId"></param>
        /// <param name="compteId"></param>
        /// <param name="typeCommentaire"></param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<CompteCommentairePeriode>> ChargerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire);

        /// <summary>
        /// Enregistre la liste des commentaire compte en fonction du dossier, exercice, type du commentaire et la liste des commentaires
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="periodeId">L'identifiant du période</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <param name="typeCommentaire">Le type du commentaire</param>
        /// <param name="listeCompteCommentairePeriode">La liste du commentaire période compte</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire, List<CompteCommentairePeriode> listeCompteCommentairePeriode);

        /// <summary>
        /// Supprime la liste du commentaire compte en fonction du dossier, exercice, type du commentaire et l'id du compte
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="periodeId">L'identifiant du période</param>
        /// <param name="compteId">L'identifiant du compte</param>
        /// <param name="typeCommentaire">Le type du commentaire attendu</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult SupprimerListeCompteCommentairePeriode(Guid dossierId, Guid periodeId, Guid compteId, TypeCommentaireAttendu typeCommentaire);

        /// <summary>
        /// Imports account comments from the ImportCptCommentaire payload in one call and returns a
        /// boolean inside the result. Unlike the other operations in this region, it takes no
        /// folder, period or account as separate arguments, so the payload itself must identify
        /// where the comments go. Callers need to check both the result status and the returned
        /// value, since the two can carry different information.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> ImportCompteCommentairePeriode(Balances.ImportCptCommentaire importCompteCommentaire);

        /// <summary>
        /// Permet de dupliquer en client les commentaires du prestataire
        /// </summary>
        /// <param name="dossierId">DossierId cible</param>
        /// <returns>Objet busines result</returns>
        [OperationContract]
        BusinessResult DupliquerCommentairePrestEnClient(Guid dossierId); 
        #endregion
    }
}
