/*
 * Provides the folder id and the general preferences used to initialise a new folder's
 * preferences.
 */
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// contrat du fournisseur d'initialisation des preferences generales
    /// </summary>
    public interface IFournisseurInitialisationPreference
    {
        System.Guid FournirDossierId();

        /// <summary>
        /// Only this call can report failure; the id comes back bare.
        /// </summary>
        BusinessResult<CO_PrefGenerale> FournirPreferenceGenerale();
    }
}
