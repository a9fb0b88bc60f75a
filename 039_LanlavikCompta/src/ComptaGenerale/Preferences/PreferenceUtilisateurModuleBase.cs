using System;
using System.Windows;
using System.Windows.Forms;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Référence support pour les préférences de type utilisateur
    /// </summary>
    public abstract class PreferenceUtilisateurModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum>
        : PreferenceModuleBase<TPreferenceValeur, TPreferenceDataProvider, TPreferenceAttribut, TPreferenceEnum, Guid>
        where TPreferenceValeur : class, new()
        where TPreferenceDataProvider : PreferenceUtilisateurDataProviderBase<TPreferenceDataProvider, TPreferenceValeur, TPreferenceAttribut, TPreferenceEnum>, new()
        where TPreferenceAttribut : PreferenceBaseAttribute, IPreferenceAttribut<TPreferenceEnum>
        where TPreferenceEnum : struct
    {
        /// <summary>
        /// Libellé applicatif du niveau esclave dans l'écran de gestion des préférences de l'application.
        /// </summary>
        public sealed override string LibelleNiveauEsclave
        {
            // The label is resolved on each read with the current UI culture.
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.PreferenceForm.UtilisateurPreference", System.Globalization.CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Accesseur de l'identifiant du concept sur lequel se base la préférence.
        /// 
        /// Cet identifiant représente le niveau esclave.
        /// </summary>
        protected sealed override Guid IdConcept
        {
            // User preferences are keyed by the logged-in user's identifier, so values follow the
            // user across workstations.
            get { return UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId; }
        }
    }
}
