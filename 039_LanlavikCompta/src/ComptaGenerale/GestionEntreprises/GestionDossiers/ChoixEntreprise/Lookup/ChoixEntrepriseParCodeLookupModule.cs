using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
	/// <summary>
	/// Module de lookup des choix d'entreprise
	/// </summary>
	public class ChoixEntrepriseParCodeLookupModule : ChoixEntrepriseLookupModuleBase<ChoixEntrepriseParCodeLookupModule, string>
	{
		#region Méthodes protégées

		/// <summary>Retourner l'entité de recherche correspondante au code</summary>
		/// <param name="key">Code de la base de données</param>
		/// <returns>Renvoie l'entité correspondante au code fourni en paramètre</returns>
		protected override EntiteChoixEntreprise KeyToEntity(string key)
		{
			// Null or empty code means no selection, so no lookup is made.
			if (StringHelper.IsNullOrEmpty(key))
			{
				return null;
			}
			var entreeDossier = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
				LireEntiteChoixEntreprise(key, UIContext.DefaultContext.DateJour, UIContext.DefaultContext.IdCollaborateur);

			// When the read succeeds but finds no file, a placeholder with a fresh identifier and
			// the typed code is returned, so a code that does not exist yet stays in the field
			// instead of being cleared.
			if (CheckBusinessResult(entreeDossier) && entreeDossier.Value == null)
			{
				entreeDossier.Value = new EntiteChoixEntreprise
				{
					Id=Guid.NewGuid(),
					Code = key
				};
			}

			// On failure this is whatever Value the failed result holds, not a guaranteed null.
			return entreeDossier.Value;
		}

		#endregion

		#region Méthodes abstraites surchargées

		/// <summary>
		/// Retourner le code de la base de données à partir de l'entité de recherche
		/// </summary>
		/// <param name="entity">Accesseur des entrées-dossier</param>
		/// <returns>Retourner le code correspondant au code fourni en paramètre</returns>
		protected override string EntityToKey(EntiteChoixEntreprise entity)
		{
			// Never returns null: a missing entity or code becomes an empty string.
			var retour = string.Empty;
			if (entity != null && entity.Code != null)
			{
				retour = entity.Code;
			}

			return retour;
		}

		/// <summary>
		/// Retourner une entité pour une nouvelle valeur saisie dans un lookup lorsque les nouvelles valeurs sont autorisées
		/// </summary>
		/// <param name="text">Valeur saisie</param>
		/// <param name="e">Événement</param>
		/// <returns>Renvoyer une entité à partir de la valeur saisie dans le lookup</returns>
		protected override EntiteChoixEntreprise UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
		{
			EntiteChoixEntreprise retour = new EntiteChoixEntreprise();
			// An empty entry still yields an entity, just with no code.
			if (!string.IsNullOrEmpty(text))
			{
				retour.Code = text;
			}
			return retour;
		}
		#endregion
	}
}
