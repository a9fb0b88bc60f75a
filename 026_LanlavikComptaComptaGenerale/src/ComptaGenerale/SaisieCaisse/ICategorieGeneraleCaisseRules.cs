namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

    using Lanlavik.Data;

    /// <summary>
    /// Interface du régle metier de la catégorie générale de caisse
    /// </summary>
    public interface ICategorieGeneraleCaisseRules
    {
        /// <summary>
        /// Contrôle si la catégorie générale identifié est lié à aucun relevé
        /// </summary>
        /// <param name="estCategorieGeneraleUtilise">Si est la catégorie générale est utilisé-
        /// La liste de categorie vente lié soit via View puis la vente soit via un requete sur la table
        /// </param>
        /// <returns>Le resultat de l'opération</returns>
        BusinessResult ControlerSuppressionCategorieGenerale(bool estCategorieGeneraleUtilise);

        /// <summary>
        /// Dupliquer les infomrations d'une <see cref="CategorieGeneraleCaisse"/> vers cible.
        /// </summary>
        /// <param name="categorieGeneraleSource">La categorie générale que l'on veut dupliquer</param>
        /// <param name="categorieGeneraleCibleId">L'identifiant de la categorie générale cible</param>
        /// <param name="dossierCibleId">L'identifiant du dossier appartenant la categorie générale cible</param>
        /// <param name="domaineCibleId">Le domaine de la categorie générale que l'on souhaite dupliquer</param>
        /// <param name="compteId">Le compte qui doit êetre affecté à la categorie générale cible</param>
        /// <param name="tvaId">La tva qui doit êetre affecté à la categorie générale cible</param>
        /// <returns>Une categorie générale nouvellement créée</returns>
        CategorieGeneraleCaisse DupliquerCategorieGenerale(CategorieGeneraleCaisse categorieGeneraleSource, Guid categorieGeneraleCibleId, Guid dossierCibleId, int domaineCibleId, Guid compteId, Guid tvaId);
    }
}
