using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Fournisseur de données métier pour les préférences Compta Collaboratif Client.
    /// </summary>
    public class ComptaCollaboratifPrefDataProvider
        : PreferenceDossierDataProviderBase
            <ComptaCollaboratifPrefDataProvider, CO_PrefComptaCollaboratif, ParametrageComptaCollaboratifPrefAttribute, TypeParametrageComptaCollaboratif>
    {
        #region Attributs de préférences

        /// <summary>
        /// Valeur du service de préférences.
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefComptaCollaboratif> ServicePreferenceValeur
        {
            // The same service instance serves both the preference values and the Compta
            // preference interactions below.
            get
            {
                return ServiceProviderHelper<IPrefComptaCollaboratifService>.Instance;
            }
        }

        /// <summary>
        /// Gère les interactions avec le service de préférences Compta.
        /// </summary>
        protected override IPreferenceComptaService<TypeParametrageComptaCollaboratif> ServicePreferenceCompta
        {
            get
            {
                return ServiceProviderHelper<IPrefComptaCollaboratifService>.Instance;
            }
        }

        /// <summary>
        /// Règles métier des préférences
        /// </summary>
        protected override PreferenceRulesBase<TypeParametrageComptaCollaboratif> PreferenceRules
        {
            get
            {
                // A new rules object is created on every access, so no rule state is kept between
                // calls.
                return new ComptaCollaboratifPrefRules();
            }
        }
        #endregion
    }
}
