using Lanlavik.Compta.ComptaGenerale.Editions.Preference;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
    /// <summary>
    /// Preferences des editions
    /// </summary>
    public class PrefEditionRules : Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceRulesBase<TypeParametrageEdition>
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public PrefEditionRules()
        {
        }
        #endregion
    }
}
