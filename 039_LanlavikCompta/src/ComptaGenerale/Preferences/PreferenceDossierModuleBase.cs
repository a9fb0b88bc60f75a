/*
 * Base class for dossier-level preference modules. It fixes the concept key type of
 * PreferenceModuleBase to Guid and takes that key from the current context's DossierId, so values
 * follow the open dossier. It also supplies the master and slave level labels from application
 * resources in the current UI culture.
 */
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using System;
using System.Resources;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
	public abstract class PreferenceDossierModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum>
		: PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, Guid>
		where TPreferenceValeur : class, new()
		where TPreferenceDataProvider : PreferenceDossierDataProviderBase<TPreferenceDataProvider, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
		where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
		where TPreferenceEnum : struct
	{
        /// <summary>
        /// Indique le libelle du niveau esclave.
        /// </summary>
        public override string LibelleNiveauEsclave
        {
            // Read from resources on every access, so a change of CurrentUICulture applies on the
            // next read.
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.EntreprisePreference", System.Globalization.CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Indique le libelle du niveau maitre.
        /// </summary>
        public override string LibelleNiveauMaitre
        {
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.EtalonPreference", System.Globalization.CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Sealed so derived modules cannot key preferences on anything other than the current
        /// dossier; an empty DossierId is passed through as is.
        /// </summary>
        protected sealed override Guid IdConcept
        {
            get { return EntreeComptaUIContext.DefaultContext.DossierId; }
        }
    }
}
