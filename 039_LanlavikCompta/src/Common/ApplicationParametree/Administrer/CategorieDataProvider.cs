using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Le fournisseur de données pour la gestion des objets de type <see cref="CategorieSimplifie"/>.
    /// </summary>
    public class CategorieDataProvider : ElementVersionneDataProvider<CategorieSimplifie, Guid>
    {
        #region Static

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<CategorieDataProvider> DataProviderDescription =
            new BusinessDataProviderDescription<CategorieDataProvider>(ObjectScope.Application);

        #endregion

        #region Public

        /// <summary>
        /// Obtient la liste des objets <see cref="CategorieSimplifie"/>.
        /// </summary>
        /// <param name="versionId">L'Id de la version de la categorie. Donner null pour afficher les définitions les plus récentes.</param>
        /// <returns>Retourne la liste des objets <see cref="CategorieSimplifie"/> ainsi qu'un BusinessResult en cas de non conformité.</returns>
        public BusinessResult<List<CategorieSimplifie>> ObtenirListeCategorie(Guid? versionId)
        {
            // The null version id is passed through unchanged; per the parameter rule it selects
            // the most recent definitions.
            return ObtenirListeElement(versionId);
        }

        /// <summary>
        /// Obtient l'objet <see cref="CategorieSimplifie"/> pour un Id donné.
        /// </summary>
        /// <param name="categorieId">Identifiant unique de l'objet.</param>
        /// <param name="versionId">Identifiant unique de la version. Donner null pour afficher la catégorie la plus récente</param>
        /// <returns>
        /// Retourne la catégorie correspondant à l'Id donné sous la forme d'un BusinessResult.<br />
        /// Retourne un BusinessResult == null si :<br />
        ///  - l'utilisateur n'a pas de droit de création sur les catégories.<br />
        ///  - il n'existe pas de la catégorie.
        /// </returns>
        public BusinessResult<CategorieSimplifie> ObtenirCategorie(Guid categorieId, Guid? versionId)
        {
            // Both the category id and the optional version are forwarded; a null version asks for
            // the most recent category.
            return ObtenirElement(categorieId, versionId);
        }

        #endregion

        #region Protected

        /// <summary>
        /// Retourne la liste des catégories simplifiées pour une version donnée.
        /// </summary>
        /// <param name="key">Identifiant de la version des catégories.</param>
        protected override BusinessResult<List<CategorieSimplifie>> ObtentionListeElementPourCleDictionnaire(Guid? key)
        {
            // The result depends on the active scope and the authorized scopes of the UI context
            // as well as the version key, so a change of active scope yields a different list for
            // the same key.
            return ServiceProviderHelper<ICategorieNupleService>
                .Instance
                .ObtenirListeCategorieSimplifie(
                    // L'utilisateur voit les catégories qui sont dans les Pérmimètres autorisés et du Périmètre Courant (Ex: Projet, Homme, ...)
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
                    key);
        }

        /// <summary>
        /// Permet d'obtenir la clé du dictionnaire des <see cref="CategorieSimplifie"/> pour une entité donnée.
        /// </summary>
        /// <param name="entity">Entité contenant la clé.</param>
        /// <returns>La clé de l'entité.</returns>
        protected override Guid EntityToKey(CategorieSimplifie entity)
        {
            // The key is read from the entity, so a null entity is rejected with an explicit
            // exception rather than a null dereference.
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
            }

            // The category Id is the dictionary key, so two entities with the same Id map to the
            // same entry.
            return entity.Id;
        }
        #endregion
    }
}
