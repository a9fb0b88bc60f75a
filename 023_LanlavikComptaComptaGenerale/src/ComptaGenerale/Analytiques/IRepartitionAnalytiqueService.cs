using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface du service WCF des répartitions analytiques
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IRepartitionAnalytiqueService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Répartitions Analytiques
        #region EnregistrerRepartitionsAnalytiques
        /// <summary>
        /// Permet d'enregistrer une liste de répartitions analytiques
        /// </summary>
        /// <param name="listeRepartitionGenerique"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerRepartitionsAnalytiques(List<RepartitionAnalytiqueGenerique> listeRepartitionGenerique);
        #endregion

        #region EnregistrerRepartitionAnalytique
        /// <summary>
        /// Permet d'enregistrer une répartition analytique
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <param name="entiteId">Id de l'entité</param>
        /// <param name="listeAffectation">la liste d'affectation</param>
        /// <param name="provenanceRepartition">La provenance de la répartition : Comptable ou Journal</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult EnregistrerRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteId, List<LigneAffectationAnalytique> listeAffectation, ProvenanceRepartitionAnalytique provenanceRepartition);
        #endregion

        #region SupprimerRepartitionsAnalytiques


        /// <summary>
        /// Permet de supprimer une liste de répartitions analytiques
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <param name="listeEntiteIdRepartie">Id de l'entité</param>
        /// <param name="provenanceRepartition">La provenance de la répartition : Comptable ou Journal</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult SupprimerRepartitionsAnalytiques(Guid dossierId, Guid? exerciceId, List<Guid> listeEntiteIdRepartie, ProvenanceRepartitionAnalytique provenanceRepartition);
        #endregion

        #region SupprimerRepartitionANalytique
        /// <summary>
        /// Permet de supprimer une répartition analytique
        /// </summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <param name="entiteIdRepartie">Id de l'entité</param>
        /// <param name="provenanceRepartition">La provenance de la répartition : Comptable ou Journal</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult SupprimerRepartitionAnalytique(Guid dossierId, Guid exerciceId, Guid entiteIdRepartie, ProvenanceRepartitionAnalytique provenanceRepartition);
        #endregion

        #region ChargerRepartitionsAnalytiques
        /// <summary>
        /// Permet de charger une liste de répartitions analytiques
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="exerciceId">L'id de l'exercice</param>
        /// <param name="listeEntiteIdRepartie">Id de l'entité</param>
        /// <param name="provenanceRepartition">La provenance de la répartition : Comptable ou Journal</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<RepartitionAnalytiqueGenerique>> ChargerRepartitionsAnalytiques(int domaineId, Guid dossierId, Guid exerciceId, List<Guid> listeEntiteIdRepartie, ProvenanceRepartitionAnalytique provenanceRepartition);
        #endregion

        #region ChargerRepartitionANalytique
        /// <summary>
        /// Permet de charger une répartition analytique
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="entiteIdRepartie">Id de l'entité</param>
        /// <param name="provenanceRepartition">La provenance de la répartition : Comptable ou Journal</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<LigneAffectationAnalytique>> ChargerRepartitionAnalytique(int domaineId, Guid dossierId, Guid exerciceId, Guid entiteIdRepartie, ProvenanceRepartitionAnalytique provenanceRepartition);
        #endregion
        #endregion
    }
}
