using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    /// <summary>
    /// Provider des préférences EDI.
    /// </summary>
    public class PrefEdiDataProvider : PreferenceDossierDataProviderBase<PrefEdiDataProvider, CO_PrefEdi, PrefEdiAttribute, TypePrefEdi>
    {
        #region Propriétés
        /// <summary>
        /// Récupère l'instance du service de préférence du dossier attaché à cette classe.
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefEdi> ServicePreferenceValeur
        {
            // The same service serves both the preference values and the preference management.
            get { return Lanlavik.ServiceModel.ServiceProviderHelper<IPrefEdiService>.Instance; }
        }

        /// <summary>
        /// Récupère l'instance du service de gestion des préférences du dossier attaché à cette classe.
        /// </summary>
        protected override IPreferenceComptaService<TypePrefEdi> ServicePreferenceCompta
        {
            get { return Lanlavik.ServiceModel.ServiceProviderHelper<IPrefEdiService>.Instance; }
        }
        #endregion
    }
}
