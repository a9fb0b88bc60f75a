using System;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes
{
    /// <summary>
    /// Module de l'écran Liste
    /// </summary>
    public class CategorieLookupModule : CategorieLookupModuleBase<CategorieLookupModule, Guid>
    {
        /// <summary>
        /// CategorieLookupModule - constructeur
        /// </summary>
        public CategorieLookupModule()
            : base()
        {
            // The sort order is set again each time the items list is created, so a rebuilt list
            // keeps sorting by heading and then by label.
            ItemsProperty.Created += this.ItemsProperty_Created;
        }

        /// <summary>
        /// Appelé pour la mise à jour du filtre de la liste des items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemsProperty_Created(object sender, ListPropertyEventArgs<CategorieView> e)
        {
            // Clear pour forcer l'application du nouveau critère de tri.
            this.Items.SortDescriptions.Clear();
            // Ajout des critères de tri
            this.Items.SortDescriptions.Add(
              new SortDescription
              {
                  Direction = ListSortDirection.Ascending,
                  PropertyName = "Rubrique.Libelle"
              });
            // Second key: within the same heading, categories sort by their own label. Sorting on
            // the label alone would mix headings together.
            this.Items.SortDescriptions.Add(
              new SortDescription
              {
                  Direction = ListSortDirection.Ascending,
                  PropertyName = CategorieView.LibelleProperty.Name
              });
        }

        /// <summary>
        /// Obtient l'entité à partir de la clé spécifiée
        /// </summary>
        /// <param name="key">La clé de l'entité</param>
        /// <returns>L'entité associée à la clé ou null</returns>
        protected override Categorie KeyToEntity(Guid key)
        {
            // Stays null when a service call fails, so callers get null both for an unknown key
            // and for a failed load.
            Categorie categorie = null;
            // Starts from the current file's domain. Only a category from another file needs its
            // domain found first.
            int domaineId = DomaineCourantId;
            // A category from another file is loaded through CategorieDataProvider with that
            // file's domain. The current file goes through CategorieDataProviderDossierCourant.
            if (!GuidHelper.IsEqual(this.Params.Entity.DossierId, DossierCourantId))
            {
                // On charge d'abord le dossir pour connaître le domaine qui lui est associé.
                BusinessResult checkResult = new BusinessResult();
                // With no domain in the parameters, one more service call loads the file at base
                // level, just to read its domain.
                if (!this.Params.Entity.DomaineId.HasValue)
                {
                    BusinessResult<Dossier> dossierResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(Params.Entity.DossierId, NiveauContenuDossier.Base);
                    // The file lookup result is merged into checkResult, so a failure here stops
                    // the category request below.
                    checkResult.Merge(dossierResult);
                    if (CheckBusinessResult(checkResult))
                    {
                        // Set only on success. On failure domaineId keeps the current domain, but
                        // checkResult then blocks the request.
                        domaineId = dossierResult.Value.DomaineId;
                    }
                }
                else
                {
                    // A domain given in the parameters skips the file load, and checkResult stays
                    // empty and successful.
                    domaineId = this.Params.Entity.DomaineId.Value;
                }

                // On traite la requête en fonction du résultat de l'enchainement des appels.
                if (checkResult.IsSuccess)
                {
                    // Key lookup is scoped by both domain and file, so the same key can map to
                    // different categories in different files.
                    BusinessResult<Categorie> categorieResult = InstanceFor<CategorieDataProvider>().ObtenirCategorie(domaineId, Params.Entity.DossierId, key);
                    if (CheckBusinessResult(categorieResult))
                    {
                        categorie = categorieResult.Value;
                    }
                }
            }
            else
            {
                // Current-file branch. domaineId is still DomaineCourantId here.
                BusinessResult<Categorie> categorieResult = InstanceFor<CategorieDataProviderDossierCourant>().ObtenirCategorie(domaineId, Params.Entity.DossierId, key);
                if (CheckBusinessResult(categorieResult))
                {
                    categorie = categorieResult.Value;
                }
            }
            return categorie;
        }
    }

    /// <summary>
    /// Paramètres de la liste des catégories
    /// </summary>
    public class CategorieLookupParams : IEtalonLookupParams
    {
        /// <summary>
        /// Identifiant du domaine dont on veut obtenir la liste des catégories, null pour le domaine du dossier courant
        /// </summary>
        public int? DomaineId
        {
            get;
            set;
        }
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId
        {
            get;
            set;
        }
        /// <summary>
        /// Filtre sur l'indicateur catégorie de consultation
        /// </summary>
        public bool EstCategorieConsultation
        {
            get;
            set;
        }
        /// <summary>
        /// Filtre sur l'indicateut catégorie du relevé bancaire
        /// </summary>
        public bool EstCategorieReleveBancaire
        {
            get;
            set;
        }
        /// <summary>
        /// Indique si la catégorie peut être créée automatiquement
        /// </summary>
        public bool AutoriseCreationAutomatique
        {
            get;
            set;
        }
        /// <summary>
        /// Indique si l'utilisateur peut saisir dans le combo une catégorie
        /// qui n'existe pas ; dans ce cas la catégorie passée dans le récupérateur
        /// retour est null
        /// </summary>
        public bool AutoriseSaisieInexistant
        {
            get;
            set;
        }

        /// <summary>
        /// Gestion des étalons : lorsqu'on sélectionne une catégorie Etalon,
        /// la proposition de lettrage est remplacée par les catégories enfants
        /// Surcharge IEtalonLookupParams
        /// </summary>
        public bool ActiverGestionEtalon
        {
            get;
            set;
        }

        /// <summary>
        /// Comportement du filtrage des catégories à créer.
        /// </summary>
        public bool IgnorerFiltrageCategorie
        {
            get;
            set;
        }
    }
}
