namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des catégories de ventes de caisse
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICategorieVenteCaisseService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des categories de ventes de caisse
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="caisseId">Identifiant de la caisse associée</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>retourne la liste des categories de ventes de caisse sur le dossier, la caisse et le domaine en paramètres</returns>
        [OperationContract]
        BusinessResult<IList<CategorieVenteCaisse>> ChargerListCategorieVente(Guid dossierId, Guid? caisseId, int domaineId);

        /// <summary>
        /// Enregistre les catégories de vente de caisse (ajout, suppression et modification)
        /// </summary>
        /// <param name="listeCategorieAjout">Liste des categories de ventes de caisse a ajouter</param>
        /// <param name="listeCategorieModification">Liste des categories de ventes de caisse a modifier</param>
        /// <param name="listeCategorieSuppression">Liste des categories de ventes de caisse a supprimer</param>
        /// <param name="dossierId">Identifiant du dossier courant</param>
        /// <param name="caisseId">Identifiant de la caisse associé</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Retourne le résultat de l'enregistrement</returns>
        [OperationContract]
        BusinessResult ListeCategorieVenteAjout(IList<CategorieVenteCaisse> listeCategorieAjout, IList<CategorieVenteCaisse> listeCategorieModification, IList<CategorieVenteCaisse> listeCategorieSuppression, Guid dossierId, Guid? caisseId, int domaineId);
    }
}
