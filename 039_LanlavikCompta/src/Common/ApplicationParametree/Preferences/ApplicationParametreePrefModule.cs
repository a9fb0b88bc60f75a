using System;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Module des préférences de dossier de l'application paramétrée.
    /// </summary>
    public class ApplicationParametreePrefModule : PreferenceDossierModuleBase<CO_PrefApplicationParametree, ApplicationParametreePrefDataProvider, ParametrageApplicationParametreePrefAttribute, TypeParametrageApplicationParametree>
    {
        #region DataProvider

        /// <summary>
        /// Data provider du module des préférences de l'application paramétrée
        /// </summary>
        public override PreferenceDataProviderBase<ApplicationParametreePrefDataProvider, CO_PrefApplicationParametree, ParametrageApplicationParametreePrefAttribute, TypeParametrageApplicationParametree, Guid> DataProvider
        {
            get { return InstanceFor(ApplicationParametreePrefDataProvider.Description); }
        }
        #endregion
    }
}
