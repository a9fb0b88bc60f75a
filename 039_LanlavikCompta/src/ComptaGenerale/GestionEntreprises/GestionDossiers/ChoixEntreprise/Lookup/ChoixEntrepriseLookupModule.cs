using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
	/// <summary>
	/// Module de lookup des choix d'entreprise
	/// </summary>
	public class ChoixEntrepriseLookupModule : ChoixEntrepriseLookupModuleBase<ChoixEntrepriseLookupModule, Guid>
	{
		#region Méthodes protégées

		/// <summary>Retourner l'entité de recherche correspondante au code</summary>
		/// <param name="key">Code de la base de données</param>
		/// <returns>Renvoie l'entité correspondante au code fourni en paramètre</returns>
		protected override EntiteChoixEntreprise KeyToEntity(Guid key)
		{
			// An empty or null identifier means nothing is selected, so no provider call is made.
			if (GuidHelper.IsNullOrEmpty(key))
			{
				return null;
			}
			BusinessResult<EntiteChoixEntreprise> entreeDossier;
			// Rights are bypassed only when Params is set and OutrepasserGestionDroits is
			// explicitly true; a null Params, a null flag or false all use the rights-checked
			// read.
			if (Params != null )
			{
					if (Params.OutrepasserGestionDroits.HasValue)
					{
						if (Params.OutrepasserGestionDroits.Value == true)
						{
							// This read ignores the current collaborator's rights, so it can
							// return a file the user could not normally see.
							entreeDossier = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
								LireEntiteChoixEntrepriseSansGestionDroits(key, UIContext.DefaultContext.DateJour, UIContext.DefaultContext.IdCollaborateur);
						}
						else
						{
							entreeDossier = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
							LireEntiteChoixEntreprise(key, UIContext.DefaultContext.DateJour, UIContext.DefaultContext.IdCollaborateur);
						}
					}
					else
					{
						entreeDossier = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
						LireEntiteChoixEntreprise(key, UIContext.DefaultContext.DateJour, UIContext.DefaultContext.IdCollaborateur);
					}
			}
			else
			{
				entreeDossier = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).
						LireEntiteChoixEntreprise(key, UIContext.DefaultContext.DateJour, UIContext.DefaultContext.IdCollaborateur);
			}
			
			// A failed result yields null rather than a partial entity; any error is reported by
			// CheckBusinessResult first.
			CheckBusinessResult(entreeDossier);
			return entreeDossier.IsSuccess ? entreeDossier.Value : null;
		}

		#endregion

		#region Méthodes abstraites surchargées

		/// <summary>
		/// Retourner le code de la base de données à partir de l'entité de recherche
		/// </summary>
		/// <param name="entity">Accesseur des entrées-dossier</param>
		/// <returns>Retourner le code correspondant au code fourni en paramètre</returns>
		protected override Guid EntityToKey(EntiteChoixEntreprise entity)
		{
			// Assumes entity is not null; unlike the by-code module there is no guard here.
			return entity.Id;
		}
		#endregion
	}
}
