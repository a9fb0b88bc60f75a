using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Module de UIRelationClasseMetierEtRelationClasseMetierFiltree
	/// </summary>
	public class UIRelationClasseMetierEtRelationClasseMetierFiltreeLookupModule : UICustomLookupModule<UIRelationClasseMetierEtRelationClasseMetierFiltreeLookupModule, UIRelationClasseMetierEtRelationClasseMetierFiltree, Guid, ParamLookupRelationClasseMetier>
	{
		#region IUISimpleGridModule Members

		/// <summary>
		/// Méthode qui retourne la UIRelationClasseMetierEtRelationClasseMetierFiltree à partir de sa clé
		/// </summary>
		/// <param name="key">la clé de la UIRelationClasseMetierEtRelationClasseMetierFiltree</param>
		/// <returns>La UIRelationClasseMetierEtRelationClasseMetierFiltree</returns>
		protected override UIRelationClasseMetierEtRelationClasseMetierFiltree KeyToEntity(Guid key)
		{
			// Searches the loaded items only, so a key not yet loaded, or no longer present, gives
			// null.
			return this.Items.FirstOrDefault(r => r.Entity.Id.Equals(key))?.Entity;
		}

		/// <summary>
		/// Méthode qui charge les UIRelationClasseMetierEtRelationClasseMetierFiltree
		/// </summary>
		/// <returns>Les UIRelationClasseMetierEtRelationClasseMetierFiltree</returns>
		protected override IEnumerable<UIRelationClasseMetierEtRelationClasseMetierFiltree> LoadEntities()
		{
			BusinessResult<List<UIRelationClasseMetierEtRelationClasseMetierFiltree>> resultat = new BusinessResult<List<UIRelationClasseMetierEtRelationClasseMetierFiltree>>();
			BusinessResult<IEnumerable<RelationClasseMetier>> listeRelationClasseMetierResult = this.InstanceFor<RelationClasseMetierDataProvider>(RelationClasseMetierDataProvider.DataProviderDescription).ObtenirListeRelationClasseMetier(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
			resultat.Merge(listeRelationClasseMetierResult);
			// If the first load fails, Value stays unassigned and the method returns whatever
			// Value holds by default instead of a list.
			if (CheckBusinessResult(resultat))
			{
				resultat.Value = new List<UIRelationClasseMetierEtRelationClasseMetierFiltree>();
				if (Params != null && Params.Entity != null)
				{
					// The sort applies only to the plain relations; the CurrentItems row goes
					// before them and the filtered rows after, in the order they arrive.
					IEnumerable<RelationClasseMetier> listeRelationClasseMetier = listeRelationClasseMetierResult.Value.OrderBy(rcm => rcm.ClasseMetierParentId);
					if(Params.Entity.ClasseMetierParentId != null)
					{
						// The filter runs on the deferred sorted sequence, so both are evaluated
						// only when the loop below enumerates it.
						listeRelationClasseMetier = listeRelationClasseMetier.Where(r => object.Equals(r.ClasseMetierParentId, this.Params.Entity.ClasseMetierParentId.Value));
					}
					//on affiche l'ItemsSource uniquement si les cardinalites possibles sont 0-1 ou plusieurs
					if (Params.Entity.EstCurrentItemsAutorise)
					{
						// The CurrentItems row has no parent class, so ViewToText shows only its
						// label. Its cardinality Plusieurs makes the cardinality filter below drop
						// it when Plusieurs is not accepted.
						resultat.Value.Add(new UIRelationClasseMetierEtRelationClasseMetierFiltree
						{
							Id = new Guid(AdministrerEcranTravailModule.IdFictifTriSurCurrentItems),
							Libelle = "CurrentItems",
							PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
							CardinaliteEnfant = EnumCardinalite.ZeroN
						});
					}
					foreach (RelationClasseMetier uneRelationClasseMetier in listeRelationClasseMetier)
					{
						resultat.Value.Add(new UIRelationClasseMetierEtRelationClasseMetierFiltree()
						{
							Id = uneRelationClasseMetier.Id,
							Libelle = uneRelationClasseMetier.Libelle,
							PerimetreId = uneRelationClasseMetier.PerimetreId,
							ClasseMetierParentId = uneRelationClasseMetier.ClasseMetierParentId,
							CardinaliteEnfant = uneRelationClasseMetier.CardinaliteEnfant
						});
					}

					//ON AJOUTE LES LIGNES QUI CONTIENNENT UNE RELATION FILTRÉE (il n'y a pas de filtrage sur les perimètres actifs ici c'est voulu)
					if (this.Params.Entity.EstRelationFiltreeAutorisee)
					{
						//on récupère la liste des relationfiltrée
						resultat.MergeAndAddRange(ObtenirListeRelationFiltree(listeRelationClasseMetierResult.Value));
					}

					//on supprime les relations avec des cardinalités non acceptées
					if(!this.Params.Entity.ListeCardinaliteEnfant.IsNullOrEmpty())
					{
						// Rows with a null cardinality are kept whatever the accepted list holds.
						// Filtered rows are removed here too, since they get their cardinality
						// just before; a unitary one counts as ZeroUn.
						resultat.Value.RemoveWhere(r => r.CardinaliteEnfant != null && (!this.Params.Entity.ListeCardinaliteEnfant.Contains(r.CardinaliteEnfant.Value)));
					}	
				}
				else
				{
					// Without parameters every relation is listed with no cardinality, so no row
					// can be removed by cardinality and no filtered relation is added.
					listeRelationClasseMetierResult.Value = listeRelationClasseMetierResult.Value.OrderBy(rcm => rcm.ClasseMetierParentId);
					foreach (RelationClasseMetier uneRelationClasseMetier in listeRelationClasseMetierResult.Value)
					{
						resultat.Value.Add(new UIRelationClasseMetierEtRelationClasseMetierFiltree()
						{
							Id = uneRelationClasseMetier.Id,
							Libelle = uneRelationClasseMetier.Libelle,
							PerimetreId = uneRelationClasseMetier.PerimetreId,
							ClasseMetierParentId = uneRelationClasseMetier.ClasseMetierParentId,
						});
					}
				}
			}
			// Only the list is returned; messages gathered in the result reach the user solely
			// through CheckBusinessResult.
			return resultat.Value;
		}

		/// <summary>
		/// Méthode appelée pour répupérer la liste des relationsfiltrée
		/// </summary>
		/// <param name="listeRelationClasseMetier">Liste des relations classe metier deja trouvée</param>
		private BusinessResult<List<UIRelationClasseMetierEtRelationClasseMetierFiltree>> ObtenirListeRelationFiltree(IEnumerable<RelationClasseMetier> listeRelationClasseMetier)
		{
			BusinessResult<List<UIRelationClasseMetierEtRelationClasseMetierFiltree>> resultat = new BusinessResult<List<UIRelationClasseMetierEtRelationClasseMetierFiltree>>();
			resultat.Value = new List<UIRelationClasseMetierEtRelationClasseMetierFiltree>();
			//Si on a une liste de filtrage on construit les UIRelationClasseMetierEtRelationClasseMetierFiltree grâce à elle
			if (this.Params.Entity.ListeFiltrage != null)
			{
				foreach (RelationClasseMetierFiltree uneRelationClasseMetierFiltree in Params.Entity.ListeFiltrage)
				{
					UIRelationClasseMetierEtRelationClasseMetierFiltree uneUIRelationClasseMetierEtRelationClasseMetierFiltree =
						new UIRelationClasseMetierEtRelationClasseMetierFiltree
						{
							Id = uneRelationClasseMetierFiltree.Id,
							Libelle = uneRelationClasseMetierFiltree.Libelle,
							PerimetreId = uneRelationClasseMetierFiltree.PerimetreId,
							RelationClasseMetierId = uneRelationClasseMetierFiltree.RelationClasseMetierId
						};
					// Throws if the filtered relation points to a relation missing from the loaded
					// list, so every filtered relation must reference a relation returned by the
					// first call, including the out-of-scope ones that are deliberately not
					// filtered here.
					RelationClasseMetier uneRelationClasseMetier =
						listeRelationClasseMetier.First(r => object.Equals(r.Id, uneRelationClasseMetierFiltree.RelationClasseMetierId));
					//Si il s'agit d'un filtrage unitaire on met donc la cardinalité ZeroUn pour 1 résultat
					uneUIRelationClasseMetierEtRelationClasseMetierFiltree.CardinaliteEnfant = uneRelationClasseMetierFiltree.TypeUnitaire ? EnumCardinalite.ZeroUn : uneRelationClasseMetier.CardinaliteEnfant;
					uneUIRelationClasseMetierEtRelationClasseMetierFiltree.ClasseMetierParentId = uneRelationClasseMetier.ClasseMetierParentId;
					resultat.Value.Add(uneUIRelationClasseMetierEtRelationClasseMetierFiltree);
				}
			}
			//On récupère aussi la liste par un appel
			BusinessResult<IEnumerable<RelationClasseMetierFiltree>> listeRelationClasseMetierFiltreeResult = this.InstanceFor<RelationClasseMetierFiltreeDataProvider>(RelationClasseMetierFiltreeDataProvider.DataProviderDescription).ObtenirListeRelationClasseMetierFiltree(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
			resultat.Merge(listeRelationClasseMetierFiltreeResult);
			// The rows already built from the filtering list remain in the result even when this
			// call fails.
			if (CheckBusinessResult(resultat))
			{
				
				foreach (RelationClasseMetierFiltree uneRelationClasseMetierFiltree in listeRelationClasseMetierFiltreeResult.Value)
				{
					UIRelationClasseMetierEtRelationClasseMetierFiltree uneUIRelationClasseMetierEtRelationClasseMetierFiltree =
						new UIRelationClasseMetierEtRelationClasseMetierFiltree
						{
							Id = uneRelationClasseMetierFiltree.Id,
							Libelle = uneRelationClasseMetierFiltree.Libelle,
							PerimetreId = uneRelationClasseMetierFiltree.PerimetreId,
							RelationClasseMetierId = uneRelationClasseMetierFiltree.RelationClasseMetierId
						};
					// Same lookup as for the filtering list: a filtered relation from the provider
					// whose parent relation was not loaded makes First throw and aborts the whole
					// load.
					RelationClasseMetier uneRelationClasseMetier =
						listeRelationClasseMetier.First(r => object.Equals(r.Id, uneRelationClasseMetierFiltree.RelationClasseMetierId));
					//Si il s'agit d'un filtrage unitaire on met donc la cardinalité ZeroUn pour 1 résultat
					uneUIRelationClasseMetierEtRelationClasseMetierFiltree.CardinaliteEnfant = uneRelationClasseMetierFiltree.TypeUnitaire ? EnumCardinalite.ZeroUn : uneRelationClasseMetier.CardinaliteEnfant;
					uneUIRelationClasseMetierEtRelationClasseMetierFiltree.ClasseMetierParentId = uneRelationClasseMetier.ClasseMetierParentId;
					resultat.Value.Add(uneUIRelationClasseMetierEtRelationClasseMetierFiltree);

				}
			}
			return resultat;
		}

		/// <summary>
		/// Méthode qui retourne la clé d'une UIRelationClasseMetierEtRelationClasseMetierFiltree
		/// </summary>
		/// <param name="Entity">L'UIRelationClasseMetierEtRelationClasseMetierFiltree dont on veut la clé</param>
		/// <returns>La clé de l'UIRelationClasseMetierEtRelationClasseMetierFiltree</returns>
		protected override Guid EntityToKey(UIRelationClasseMetierEtRelationClasseMetierFiltree entity)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null");
			}
			return entity.Id;
		}

		/// <summary>
		/// Méthode qui retourne la phrase à afficher pour une UIRelationClasseMetierEtRelationClasseMetierFiltree
		/// </summary>
		/// <param name="Entity">L'UIRelationClasseMetierEtRelationClasseMetierFiltree dont on veut l'affichage</param>
		/// <returns>La phrase à afficher identifant l'UIRelationClasseMetierEtRelationClasseMetierFiltree</returns>
		protected override string ViewToText(EntityViewBase<UIRelationClasseMetierEtRelationClasseMetierFiltree> view)
		{
			// The scope is read before the parent class so that both results are merged and
			// checked together; a failure of either one falls back to the bare label.
			BusinessResult<VuePerimetre> vuePerimetresResult = UIVuePerimetreRules.ObtenirPerimetre(view.Entity.PerimetreId, _objectProvider);
			CheckBusinessResult(vuePerimetresResult);
			if(view.Entity.ClasseMetierParentId != null)
			{
				BusinessResult<ClasseMetier> classeMetierResut = this.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(view.Entity.ClasseMetierParentId.Value, null);
				vuePerimetresResult.Merge(classeMetierResut);
				if(CheckBusinessResult(vuePerimetresResult))
				{
					// Gives "prefix-parent class label.relation label", for example
					// "P-Invoice.Lines" when the prefix is "P".
					return String.Format(CultureInfo.InvariantCulture, "{0}-{1}.{2}",VuePerimetresRules.ObtenirPrefixePerimetre(vuePerimetresResult.Value), classeMetierResut.Value.Libelle, view.Entity.Libelle);
				}
			}
			// Used when there is no parent class or when a lookup failed.
			return view.Entity.Libelle;
		}

		#endregion

		#region Variable privés

		/// <summary>
		/// Objet du provider
		/// </summary>
		private static readonly IObjectProvider _objectProvider = new ObjectContext(null);

		#endregion
	}
}
