namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;

    /// <summary>
    /// Interface du service des favoris.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFavorisService : IServiceBase
    {
        /// <summary>
        /// Ajoute un favori.
        /// </summary>
        /// <param name="favori">Le favori à ajouter.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult AjouterFavori(Favori favori);

        /// <summary>
        /// Charge un favori par provenance.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="lien">Le favori à charger.</param>
        /// <param name="provenance">La provendance des favoris.</param>
        /// <returns>Le favori.</returns>
        [OperationContract]
        BusinessResult<Favori> ChargerFavorisParProvenance(Guid dossierId, LienProvenanceFavori lien, ProvenanceFavoris provenance, Boolean controlerLienSuppression);

        /// <summary>
        /// Modifie un favori.
        /// </summary>
        /// <param name="favori">Le favoris à modifier.</param>
        /// <returns>Un BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierFavori(Favori favori);

        /// <summary>
        /// Supprime un favori.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="favoriId">L'identifiant du favori.</param>
        /// <param name="provenance">La provendance des favoris.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerFavori(Guid dossierId, Guid favoriId, ProvenanceFavoris provenance);

        /// <summary>
        /// Supprime une liste de favoris.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="listeFavoriId">La liste des identifiants à supprimer.</param>
        /// <param name="provenance">La provendance des favoris.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeFavori(Guid dossierId, List<Guid> listeFavoriId, ProvenanceFavoris provenance);

        /// <summary>
        /// Enregistre un favori.
        /// </summary>
        /// <param name="listeFavori">Le favori à enregister.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult EnregistrerFavori(List<Favori> listeFavori);

        /// <summary>
        /// Charge le dernier numéro d'ordre.
        /// </summary>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="provenance">La provendance des favoris.</param>
        /// <returns>Le numéro d'ordre.</returns>
        [OperationContract]
        BusinessResult<Nullable<Int32>> ChargerNumeroOrdreMax(Guid dossierId, ProvenanceFavoris provenance);

        /// <summary>
        /// Charge la liste des favoris.
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <returns>La liste des favoris.</returns>
        [OperationContract]
        BusinessResult<List<Favori>> ChargerListeFavoris(Nullable<Int32> domaineId, Guid dossierId);

        /// <summary>
        /// Charge la liste des favoris selon la provenance.
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="provenance">La provendance des favoris.</param>
        /// <param name="uniquementFavorisActifs">Identique aux favoris dont l'etat est Actif.</param>
        /// <returns>La liste des favoris.</returns>
        [OperationContract]
        BusinessResult<List<Favori>> ChargerListeFavorisParProvenance(Nullable<Int32> domaineId, Guid dossierId, ProvenanceFavoris provenance, Boolean uniquementFavorisActifs);

        /// <summary>
        /// Modifie la liste des favoris.
        /// </summary>
        /// <param name="listeFavori">Le liste des favoris à modifier.</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult ModifierListeFavori(List<Favori> listeFavori);

        /// <summary>
        /// Modifie l'état de l'activation du favori.
        /// </summary>
        /// <param name="dossierId">Le dossier de travail.</param>
        /// <param name="favoriId">Le favoris à modifier.</param>
        /// <returns>BusinessResult.</returns>
        [OperationContract]
        BusinessResult ModifierEtatActivationFavori(Guid dossierId, Guid favoriId);

        /// <summary>
        /// Charger un favori provenant du dossier étalon par identifiant de favoris dossier.
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine.</param>
        /// <param name="dossierId">L'identifiant de dossier.</param>
        /// <param name="lien">Le dictionnaire contenant le lien du favori</param>
        /// <param name="provenance">La provendance des favoris.</param>
        /// <returns>Le favoris étalon.</returns>
        [OperationContract]
        BusinessResult<Favori> ChargerFavori(Nullable<Int32> domaineId, Guid dossierId, LienProvenanceFavori lien, ProvenanceFavoris provenance);

        /// <summary>
        /// Vérifier l'existance du favoris en fonction de son lien et de sa provenance
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier en cours.</param>
        /// <param name="lien">Le dictionnaire contenant le lien du favori</param>
        /// <param name="provenance">La provenance des favoris.</param>
        /// <returns>Un BusinessResult.</returns>
        [OperationContract]
        BusinessResult<Boolean> ExisteFavori(Guid dossierId, LienProvenanceFavori lien, ProvenanceFavoris provenance);
    }
}
