using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// contrat du gestionnaire d'initialisation des preferences generales
    /// </summary>
    public interface IGestionnaireInitialisationPreference
    {
        /// <summary>
        /// Stores the general preferences of one file; errors come back in the result.
        /// </summary>
        BusinessResult EnregistrerPreferenceGenerale(System.Guid dossierId, CO_PrefGenerale preference);
    }
}
