/*
 * Adapts the generic dossier preference module to analytic preferences. It names the data
 * provider, turns grouping on and maps two preference data types to their lookups and data type.
 * It also refuses one setting while activities still carry a Decoupe code. The constructor hooks a
 * static displayed-value property, and the handler keeps only changes from this module's views on
 * the item whose identifier is None.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using System.Windows.Forms;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
	public class AnalytiquePrefModule : PreferenceDossierModuleBase<CO_PrefAnalytique, AnalytiquePrefDataProvider, PrefAnalytiqueAttribute, TypePrefAnalytique>
	{
		public AnalytiquePrefModule()
		{
			// ValeurAfficheeProperty is reached through the type, so the Changing event is raised
			// for views of every module instance; the handler filters them below.
			PreferenceComptaValeurView.ValeurAfficheeProperty.Changing += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceComptaValeur, Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage.PreferenceComptaValeurView, object>>(ValeurAfficheeProperty_Changing);
		}


		public ActiviteDataProvider ActiviteProvider
		{
			get
			{
				return InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description);
			}
		}

		private void ValeurAfficheeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceComptaValeur, Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage.PreferenceComptaValeurView, object> e)
		{
			// Drops changes raised by views that belong to another module instance.
			if (!ReferenceEquals(e.EntityView.Module, this)) return;

			// Only the preference whose EnumIdentifiant is None is checked; any other preference
			// passes unchanged.
			if (CurrentItems.CurrentItem.EnumIdentifiant != TypePrefAnalytique.None) return;

			// A null value and a culture-sensitive match on Non both count as turning the setting
			// off; any other value passes without loading activities.
			if (e.ProposedValue == null || String.Compare(e.ProposedValue.ToString(), "Non", StringComparison.CurrentCulture) == 0)
			{
				var resultListeActivite = ActiviteProvider.ChargerListeActivite(null, GetCurrentContext<EntreeComptaUIContext>().DossierId, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
				if (CheckBusinessResult(resultListeActivite) && resultListeActivite.Value != null)
				{
					// Example: two activities with Decoupe values empty and X give a count of one,
					// so the error is raised. If every value is empty or null, the count is zero
					// and the change is accepted.
					if (resultListeActivite.Value.ToList().FindAll(x => !String.IsNullOrEmpty(x.CodeActivite.Decoupe)).Count > 0)
					{
						// The error is attached to the Valeur of the changing view through the
						// event's BusinessResult.
						e.BusinessResult.AddError(() => e.EntityView.Valeur, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.Preferences.AnalytiquePrefForm.ErreurDecoupe");
					}
				}
			}

		}

		public override Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference typeDonnee, TypePrefAnalytique preferenceEnum, DynamicCell cellule)
		{
			// Binaire maps to the boolean combo and ModePresentationGLAna to its analytic lookup
			// kind; every other type falls back to the base mapping.
			switch (typeDonnee)
			{
				case TypeDonneePreference.Binaire:
					return LookupKindsManager.GetKind("EnumBooleenLookupCombo");
				case TypeDonneePreference.ModePresentationGLAna:
					return LookupKindsManager.GetKind("CO.Analytiques.ModePresentationGLAnaLookupKind");
				default:
					return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
			}
		}

		public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference typeDonnee)
		{
			// ModePresentationGLAna values are typed entities, which matches the lookup kind
			// chosen for the same type above.
			if (typeDonnee == TypeDonneePreference.ModePresentationGLAna)
			{
				return DynamicDataType.TypedEntity;
			}
			return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
		}

		protected override bool GererRegroupement
		{
			get
			{
				return true;
			}
		}


		public override Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceDataProviderBase<AnalytiquePrefDataProvider, CO_PrefAnalytique, PrefAnalytiqueAttribute, TypePrefAnalytique, Guid> DataProvider
		{
			get
			{
				return InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description);
			}
		}



	}
}
