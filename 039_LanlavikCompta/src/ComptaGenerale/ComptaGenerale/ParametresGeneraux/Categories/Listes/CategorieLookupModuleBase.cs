using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes
{
	/// <summary>
	/// Classe de base pour les modules de lookup Catégorie
	/// </summary>
	public abstract class CategorieLookupModuleBase<TSelf, TKey> : EtalonLookupModuleBase< TSelf,
		Categorie, CategorieView, CategorieEtalonPourLookup, TKey, CategorieLookupParams>
		where TSelf : EtalonLookupModuleBase< TSelf, Categorie, CategorieView, CategorieEtalonPourLookup,
														TKey, CategorieLookupParams>, new()
	{
		public string TitreListe
		{
			// The value is stored in a view property, so that the list title can be set while
			// entries are loading.
			get { return GetValue(TitreListeProperty); }
			set { SetValue(TitreListeProperty, value); }
		}
		
		#region Propriété DossierCourantId
		
		/// <summary>
		/// DossierCourantId
		/// </summary>
		protected override Guid DossierCourantId 
		{ 
			get 
			{ 
				// This throws when no current file is set in the context.
				return InstanceFor<ContextDossierCourant>().DossierCourant.Id; 
			}
		}

		/// <summary>
		/// DomaineCourantId
		/// </summary>
		protected Int32 DomaineCourantId
		{
			get { return InstanceFor<ContextDossierCourant>().DossierCourant.DomaineId; }
        }

        #endregion

        #region Méthodes surchargées

        /// <summary>
        /// Retourne le libellé de la vue
        /// </summary>
        protected override string ViewToText(CategorieView view)
        {
            return view.Entity.Libelle.Trim();
        }

        /// <summary>
		/// Charge les entités
		/// </summary>
		protected override IEnumerable<Categorie> LoadEntities()
		{
			// This starts as an empty list so that a failed file load or a failed category load
			// returns no entries instead of null.
			IEnumerable<Categorie> listeCategories = new List<Categorie>();
			// Récupérer le dossier
			var dossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(Params.Entity.DossierId, NiveauContenuDossier.Caracteristiques);
			if (CheckBusinessResult(dossier))
			{
                Int32 domaineId;

                // When the requested file is another client file, its categories come from the
                // data provider for that file's own domain. For the current file they come from
                // the current-file provider, using the current domain.
                if (!Params.Entity.DossierId.IsEqual(DossierCourantId))
                {					
                    TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieLookup.TitreImporter", dossier.Value.Code);

                    domaineId = dossier.Value.DomaineId;

                    //On charge les categories du dossier spécifique précisé par DossierId
                    var origine = new CategorieQuery()
                    {
                        DomaineId = domaineId,
                        DossierId = Params.Entity.DossierId
                    };
                    var categuriesBusinessResult = InstanceFor<CategorieDataProvider>().GetEntities(origine);
                    if (CheckBusinessResult(categuriesBusinessResult))
                    {
                        listeCategories = categuriesBusinessResult.Value;
                    }
                }
                else
                {					
                    domaineId = DomaineCourantId;

                    // On ajoute le dossier courant (les catégories dossiers du dossier courant à charger sont dans le cache)
                    TitreListe = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.CategorieLookup.TitreImporter", dossier.Value.Code);

                    //récupérer les catégories du dossier courant
                    var categoriesDossierCourantBusinessResult = InstanceFor<CategorieDataProviderDossierCourant>().ObtenirListeCategorie(domaineId, Params.Entity.DossierId);
                    if (CheckBusinessResult(categoriesDossierCourantBusinessResult))
                    {
                        listeCategories = categoriesDossierCourantBusinessResult.Value;
                    }
                }

                // Seules les catégories pas supprimées sont affichées
                listeCategories = listeCategories.Where(c => c.EstSupprime == false);

                //Seules les catégories des consultations OU des relevés bancaires sont affichées
                if (!Params.Entity.IgnorerFiltrageCategorie)
                {
                    // When IgnorerFiltrageCategorie is false and neither EstCategorieConsultation
                    // nor EstCategorieReleveBancaire is set in the params, no category passes this
                    // filter and the list is empty. A category flagged for both uses passes as
                    // soon as either requested flag matches.
                    listeCategories = listeCategories.Where(c => 
                        Params.Entity.EstCategorieConsultation && c.EstCategorieConsultation == Params.Entity.EstCategorieConsultation || 
                        Params.Entity.EstCategorieReleveBancaire && c.EstCategorieReleveBancaire == Params.Entity.EstCategorieReleveBancaire);
                }
			}

			return listeCategories;
		}

		/// <summary>
		/// Charge une entité de l'étalon.
		/// </summary>
		protected override IEnumerable<CategorieEtalonPourLookup> LoadEtalonEntities()
		{
			var listeEtalon = ServiceProviderHelper<ICategorieService>.Instance.ChargerListeCategorieEtalonPourLookup(Params.Entity.DossierId);
			// A null value is treated like a failed load and gives an empty list, so the filters
			// that follow never enumerate null.
			if(CheckBusinessResult(listeEtalon) && listeEtalon.Value != null)
				return listeEtalon.Value;

			return new List<CategorieEtalonPourLookup>();
		}

		/// <summary>
		/// Filtrage des catégories de l'étalon
		/// </summary>
		/// <param name="etalonEntities"></param>
		protected override IEnumerable<CategorieEtalonPourLookup> FiltrerEtalonEntities(IEnumerable<CategorieEtalonPourLookup> etalonEntities)
		{
			//Seules les catégories pas supprimées sont affichées
			var listeCategorieEtalon = etalonEntities.Where(c => c.EstSupprime == false);

			if (!Params.Entity.IgnorerFiltrageCategorie)
			{
				//Seules les catégories des consultations OU des relevés bancaires sont affichées
				listeCategorieEtalon = listeCategorieEtalon.Where(c => 
					Params.Entity.EstCategorieConsultation && c.EstCategorieConsultation == Params.Entity.EstCategorieConsultation || 
					Params.Entity.EstCategorieReleveBancaire && c.EstCategorieReleveBancaire == Params.Entity.EstCategorieReleveBancaire);
			}

			// The base filtering runs last, on entries that are already free of deleted and
			// off-use categories.
			return base.FiltrerEtalonEntities(listeCategorieEtalon);
		}

		/// <summary>
		/// Détermine si la création automatique depuis l'étalon est possible.
		/// </summary>
		protected override bool EstPossibleCreerAutoDepuisEtalon()
		{
			// Automatic copy from the reference file is always allowed for categories.
			return true;
		}

		/// <summary>
		/// Recherche un élément d'un domaine pour un dossier étalon
		/// </summary>
		/// <param name="cle"></param>
		/// <param name="estContexteCreation"></param>
		protected override BusinessResult< CategorieEtalonPourLookup> RechercherElementDansEtalon(String cle, Boolean estContexteCreation)
		{
			// The lookup key is compared to Libelle exactly, with case and spaces counting.
			// ViewToText and EtalonEntityToText trim the label, so a stored label with surrounding
			// spaces will not match its displayed text.
			return new BusinessResult< CategorieEtalonPourLookup>()
			{
				Value = FiltrerEtalonEntities(LoadEtalonEntities()).FirstOrDefault(c => c.Libelle.Equals(cle))
			};
		}

		/// <summary>
		/// Récupère un élément d'un domaine pour un dossier courant 
		/// à partir d'une entité étalon. 
		/// Retourne null si l'élément n'est pas trouvé.
		/// </summary>
		/// <param name="entiteEtalon"></param>
		protected override CategorieView RechercherElementDansEntreprise( CategorieEtalonPourLookup entiteEtalon)
		{
			// Matching is by exact label, so a local category whose label differs only in case or
			// spacing is treated as missing.
			return Items.FirstOrDefault(v => string.Equals(v.Libelle, entiteEtalon.Libelle));
		}

		/// <summary>
		/// Crée un élément d'un domaine pour un dossier courant 
		/// à partir d'un élément d'un dossier étalon (entiteEtalon).
		/// </summary>
		/// <param name="entiteEtalon"></param>
		/// <param name="listeIdExosOuverts"></param>
		protected override BusinessResult<Guid?> CreerElementDepuisEtalon( CategorieEtalonPourLookup entiteEtalon, List<Guid> listeIdExosOuverts)
		{
			BusinessResult<Guid?> resultat = new BusinessResult<Guid?>();

			// Only the single reference entry is imported from its own domain and file into the
			// current domain and file.
			var categoriesImportees = ServiceProviderHelper<ICategorieService>.Instance
				.ImporterListeCategorieRetour( entiteEtalon.DomaineId,
											   entiteEtalon.DossierId,
											   DomaineCourantId,
											   DossierCourantId,
											   new List<Guid> { entiteEtalon.Id },
											   true);
			
			resultat.Merge(categoriesImportees);	

			// The cache is only synchronised when the import succeeded and returned at least one
			// category. Otherwise the result carries the merged errors and a null Value.
			if (resultat.IsSuccess && !categoriesImportees.Value.IsNullOrEmpty())
			{
				var resultatCreationService = ResultatCreationRules.InitialiserResultatCreationService();
				resultatCreationService.ListeCategorieCree.Add(entiteEtalon.Libelle, entiteEtalon);

				//Mettre à jour le cache
				var resultatCreation = ResultatCreationRules.TransformerResultatCreation(resultatCreationService);
				// The first imported category's Id becomes the returned Id, because exactly one
				// source Id was sent for import.
				resultatCreation.IdResultat = categoriesImportees.Value.First().Id;
				resultat.Value = resultatCreation.IdResultat;

				// The cache refresh runs after the Id is set. Its errors are merged into the same
				// result, so the caller can see a failure even though the Id is already filled in.
				resultat.Merge(ResultatCreationCacheManager.Synchroniser(this,
																		Params.Entity.DossierId,
																		listeIdExosOuverts,
																		resultatCreation,
																		ProvenanceCreation.Categorie));
			}
			return resultat;
		}

		/// <summary>
		/// ChargerEntityCreeEnAuto
		/// </summary>
		/// <param name="id"></param>
		protected override Categorie ChargerEntityCreeEnAuto(Guid id)
		{
			// This reads the category back from the current domain and file, where
			// CreerElementDepuisEtalon imported it.
			var entity = InstanceFor<CategorieDataProvider>().ObtenirCategorie(DomaineCourantId, DossierCourantId, id);
			CheckBusinessResult(entity);
			// On failure, CheckBusinessResult handles the error and the method returns null.
			if (entity.IsSuccess)
			{
				return entity.Value;
			}
			return null;
		}
		
		/// <summary>
		/// Récupère le libellé de l'élément dans l'entité étalon.
		/// </summary>
		/// <param name="etalonEntity"></param>
		protected override String EtalonEntityToText(CategorieEtalonPourLookup etalonEntity)
		{
            if (etalonEntity != null)
            {
                return etalonEntity.Libelle.Trim();
            }
            return null;
		}

		/// <summary>
		/// Création de l'entité par défaut
		/// </summary>
		/// <param name="etalonEntity"></param>
		protected override Categorie InitialiserElementFictifDepuisEtalon(CategorieEtalonPourLookup etalonEntity)
		{
			Categorie categorie = new Categorie()
			{
				Id = Guid.NewGuid(),
				DossierId = Params.Entity.DossierId,
				DomaineId = Params.Entity.DomaineId ?? DomaineCourantId,
				Libelle = etalonEntity.Libelle
			};
			return categorie;
		}
		#endregion

		#region Propriétés connues

        private ViewValueProperty<UILookupModuleEntity<Categorie, CategorieLookupParams>, CategorieLookupModule, String> TitreListeProperty =
            new ViewValueProperty<UILookupModuleEntity<Categorie, CategorieLookupParams>, CategorieLookupModule, String>("TitreListe");

		#endregion
	}
}
