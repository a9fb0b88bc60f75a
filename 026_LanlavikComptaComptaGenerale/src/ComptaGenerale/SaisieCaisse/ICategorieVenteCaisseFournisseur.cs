namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface du fournisseur des catégories de vente caisse
    /// </summary>
    public interface ICategorieVenteCaisseFournisseur
    {
        /// <summary>
        /// Charger une liste de catégorie de vente
        /// </summary>
        /// <param name="dossierId"> Id du dossier</param>
        /// <param name="caisseId">Id de la caisse à null si on veux la liste venant de la gestion vente</param>
        /// <param name="domaineId">Id du domaine</param>
        /// <returns>Une liste de catégorie de vente</returns>
        BusinessResult<IList<CategorieVenteCaisse>> ChargerListCategorieVente(Guid dossierId, Guid? caisseId, int domaineId);

        /// <summary>
        /// Enregistrer une liste catégorie de vente
        /// </summary>
        /// <param name="listeCategorieAjout">La liste des catégories à ajouter</param>
        /// <param name="listeCategorieModification">La liste des catégories à modifier</param>
        /// <param name="listeCategorieSuppression">La liste des catégories à supprimer</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="caisseId">Id de la de caisse</param>
        /// <param name="domaineId"> Id du domaine</param>
        /// <returns>Le resultat de la fonction</returns>
        BusinessResult ListeCategorieVenteAjout(IList<CategorieVenteCaisse> listeCategorieAjout, IList<CategorieVenteCaisse> listeCategorieModification, IList<CategorieVenteCaisse> listeCategorieSuppression, Guid dossierId, Guid? caisseId, int domaineId);
    }
}
