/*
 * Supplies the fixed-asset preferences to the generic dossier preference base class, which relies
 * on the two service properties and the rules object below.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
	public class ImmobilisationsPrefDataProvider : PreferenceDossierDataProviderBase<ImmobilisationsPrefDataProvider, CO_PrefImmobilisations, ParametrageImmobilisationsPrefAttribute, TypeParametrageImmobilisations>
	{
		protected override IPreferenceValeurService<CO_PrefImmobilisations> ServicePreferenceValeur => ServiceProviderHelper<IPrefImmobilisationsService>.Instance;

        /// <summary>
        /// The same IPrefImmobilisationsService instance serves both roles: preference values and
        /// accounting parameter types.
        /// </summary>
        protected override IPreferenceComptaService<TypeParametrageImmobilisations> ServicePreferenceCompta => ServiceProviderHelper<IPrefImmobilisationsService>.Instance;

		/// <summary>
		/// A new rules object is created on every read of this property.
		/// </summary>
		protected override PreferenceRulesBase<TypeParametrageImmobilisations> PreferenceRules => new ImmobilisationsPrefRules();
	}
}
