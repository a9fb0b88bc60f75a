using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Module de lookup pour les tourne-fichiers
	/// </summary>
	public class PackagerLookupModule : UICustomLookupModule<PackagerLookupModule, Packager, Guid, ParamLookupPackager>
	{
		/// <summary>
		/// Retourne l'entité correspondante à la clé fournie
		/// </summary>
		/// <param name="key">La clé de l'entité à retourner</param>
		/// <returns></returns>
		protected override Packager KeyToEntity(Guid key)
		{
			// The provider call returns a business result rather than throwing;
			// CheckBusinessResult must run before Value is read so a failed lookup is not returned
			// as a missing entity.
			BusinessResult<Packager> businessresult = InstanceFor<PackagerDataProvider>(PackagerDataProvider.DataProviderDescription).ObtenirPackage(key);
			CheckBusinessResult(businessresult);

			return businessresult.Value;
		}

		/// <summary>
		/// Charge l'ensemble des entités disponibles
		/// </summary>
		/// <returns>Un ensemble d'entité</returns>
		protected override IEnumerable<Packager> LoadEntities()
		{
			// The whole list of packages is loaded in one call; the same result check applies
			// before the list is handed to the lookup.
			BusinessResult<List<Packager>> businessresult = InstanceFor<PackagerDataProvider>(PackagerDataProvider.DataProviderDescription).ObtenirListePackage();
			CheckBusinessResult(businessresult);

			return businessresult.Value;
		}

		/// <summary>
		/// Retourne la clé correspondante à l'entité fournie
		/// </summary>
		/// <param name="entity">L'entité dont on veut obtenir la clé</param>
		/// <returns></returns>
		protected override Guid EntityToKey(Packager entity)
		{
			// Ici, il n'est pas nécessaire de vérifier si entity est valide car le modèle de la liste ne permet aucune entrée de l'utilisateur.
			if (entity == null)
				throw new ArgumentNullException("entity", "Le paramètre, entity, ne doit pas être null.");

			// The Guid identifier is the key that KeyToEntity takes back, so both conversions must
			// use the same property.
			return entity.Id;
		}


		/// <summary>
		/// Retourne la valeur textuelle correspondante à l'entité obtenue à partir de la vue fournie. (Par exemple; retourne entity.Name).
		/// </summary>
		/// <param name="view">La vue existante</param>
		/// <returns>La propriété de l'entité qui sera utilisée pour l'affichage.</returns>
		protected override string ViewToText(EntityViewBase<Packager> view)
		{
			// A null view or a view without an entity shows as empty text instead of throwing.
			if (view != null && view.Entity != null)
			{
				// The display setting chooses the shown text: file name by default, owner when
				// EstAfficherProprietaire is true.
				if (!Params.Entity.EstAfficherProprietaire)
				{
					return view.Entity.NomFichier;
				}
				else
				{
					return view.Entity.Proprietaire;
				}
			}
			else
			{
				return string.Empty;
			}
		}



	}
}
