/*
 * Shared base for ActiviteReference lookups with any key type. It shows each entry by its Code and
 * fills the list from the data provider for the dossier held in Params. Converting between keys
 * and entities is left to subclasses.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
	/// <summary>
	/// Classe de base du module de l'aide à la saisie ActiviteReference.
	/// </summary>
	public abstract class ActiviteReferenceLookupModuleBase<TSelf, TKey> : UICustomLookupModule<TSelf, ActiviteReference, TKey, ActiviteReferenceLookupParams>
		where TSelf : UICustomLookupModule<TSelf, ActiviteReference, TKey, ActiviteReferenceLookupParams>, new()
	{
		#region Propriétés
		protected ActiviteReferenceDataProvider DataProvider
		{
			get
			{
				return InstanceFor<ActiviteReferenceDataProvider>(ActiviteReferenceDataProvider.Description);
			}
		}
		#endregion

		#region Méthodes abstraites/virtuelles implémentées
		protected override string ViewToText(EntityViewBase<ActiviteReference> view)
		{
			return view.Entity.Code;
		}

		protected override IEnumerable<ActiviteReference> LoadEntities()
		{
			// Params is read without being created here, so it must already be set when the list
			// loads.
			var resultat = DataProvider.ChargerListeActiviteReference(Params.Entity.DossierId);
			CheckBusinessResult(resultat);
			// After CheckBusinessResult has handled the outcome, a failed load yields null instead
			// of a list.
			return resultat.IsSuccess ? resultat.Value : null;
		}
		#endregion

	}
}
