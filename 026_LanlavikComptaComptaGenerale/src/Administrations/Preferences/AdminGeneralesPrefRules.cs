using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>Règles sur les préférences de la fonctionnalité.</summary>
    public class AdminGeneralesPrefRules : PreferenceRulesBase<TypePrefAdminGenerales>
    {
        /// <summary>Constructeur.</summary>
        public AdminGeneralesPrefRules()
        { }
    }
}
