using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
	/// <summary>
	/// Module de Lookup : ComptaGenerale LookUp de Collaborateurs mainlevées pour le responsable
	/// </summary>
	public class CollaRespLookupModule: UICustomLookupModule<CollaRespLookupModule, Collaborateur, Guid>
	{
		/// <summary>
		/// Méthode permettant de récupérer la valeur à afficher à partir du composant lookup
		/// </summary>
		/// <param name="view">Entité du composant</param>
		/// <returns>Retourne le nom usuel du collaborateur</returns>
		protected override string ViewToText(Windows.Data.EntityViewBase<Collaborateur> view)
		{
			// Casts every Collaborateur to PersonnePhysique, so an entity of another type would
			// throw here.
			if (((PersonnePhysique)view.Entity).Description !=null &&  ((PersonnePhysique)view.Entity).Description.NomUsage !=null)
			{
				return ((PersonnePhysique)view.Entity).Description.NomUsage.Trim();
			}
			else
			{
				// Falls back to the code when no usage name is recorded.
				return view.Entity.Code;
			}
		}

		/// <summary>
		/// Méthode permettant de récupérer une entité du composant lookup en fonction de sa clé
		/// </summary>
		/// <param name="key">Clé primaire de la ligne du collaborateur</param>
		/// <returns>Retourne l'entité d'un collaborateur</returns>
		protected override Collaborateur KeyToEntity(Guid key)
		{
			var collaborateur = InstanceFor<CollaborateurDataProvider>(CollaborateurDataProvider.Description).ObtenirCollaborateur(key);
			// The value is returned even when the check fails; callers may receive null.
			CheckBusinessResult(collaborateur);
			return collaborateur.Value;
		}

		/// <summary>
		/// Méthode permettant la récupération de données à afficher dans le lookup
		/// </summary>
		/// <returns>Retourne la liste des collaborateurs par ordre Alphabétique</returns>
		protected override IEnumerable<Collaborateur> LoadEntities()
		{
			var entreprises = InstanceFor<CollaborateurDataProvider>(CollaborateurDataProvider.Description).ObtenirListeCollaborateur();
			CheckBusinessResult(entreprises);
			if (entreprises.IsSuccess && entreprises.Value != null)
			{
				// Sorted by code, not by name, although the display text is the usage name.
				return entreprises.Value.OrderBy(collas=>collas.Code).ToList();
			}
			// Reached on failure or a null list, so this may return null.
			return entreprises.Value;
		}
	}
}
