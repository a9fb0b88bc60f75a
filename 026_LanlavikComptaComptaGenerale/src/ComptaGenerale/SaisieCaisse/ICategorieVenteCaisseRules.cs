namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface du régle metier
    /// </summary>
    public interface ICategorieVenteCaisseRules
    {
        /// <summary>Contrôle à l'enregistrement de la catégorie de vente caisse.</summary>
        /// <param name="categorieVente">la catégorie de vente à contrôler</param>
        /// <param name="categorieExiste">catégorie de vente existante</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult CtrlEnregistrerCatVente(CategorieVenteCaisse categorieVente, bool categorieExiste);

        /// <summary>
        /// Contrôle à l'ajout d'une catégorie de vente
        /// </summary>
        /// <param name="categorieVente">la catégorie de vente à contrôler</param>
        /// <param name="categorieExiste">catégorie de vente existante</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult CtrlAjouterCatVente(CategorieVenteCaisse categorieVente, bool categorieExiste);

        /// <summary>
        /// Contrôle à la suppression d'une catégorie de vente
        /// </summary>
        /// <param name="listeReleveParCategorie">liste de tout les relevés vente lié à une catégorie de vente</param>
        /// <returns>le résultat du contrôle</returns>
        BusinessResult CtrlSuppressionCatVente(IList<ReleveVenteCaisse> listeReleveParCategorie);

        /// <summary>
        /// Dupliquer les infomrations d'une <see cref="CategorieVenteCaisse"/> vers cible.
        /// </summary>
        /// <param name="categorieVenteSource">La categorie de vente que l'on veut dupliquer</param>
        /// <param name="categorieVenteCibleId">L'identifiant de la categorie de vente cible</param>
        /// <param name="dossierCibleId">L'identifiant du dossier appartenant la categorie de vente cible</param>
        /// <param name="domaineCible">Le domaine de la categorie de vente que l'on souhaite dupliquer</param>
        /// <param name="compteId">Le compte qui doit êetre affecté à la categorie de vente cible</param>
        /// <param name="tvaId">La tva qui doit êetre affecté à la categorie de vente cible</param>
        /// <param name="caisseId">La caisse qui doit être affectée à la categorie de vente cible</param>
        /// <returns>Une categorie de vente nouvellement créée</returns>
        CategorieVenteCaisse DupliquerCategorieVente(CategorieVenteCaisse categorieVenteSource, Guid categorieVenteCibleId, Guid dossierCibleId, int domaineCible, Guid compteId, Guid tvaId, Guid caisseId);
    }
}
