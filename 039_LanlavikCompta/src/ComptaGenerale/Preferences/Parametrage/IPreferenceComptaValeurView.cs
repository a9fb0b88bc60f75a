using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage
{
    /// <summary>
    /// Interface de la vue de préférence compta sur ValeurView
    /// </summary>
    public interface IPreferenceComptaValeurView
    {
        /// <summary>
        /// Accesseur sur la valeur
        /// </summary>
        object Valeur { get; set; }

        /// <summary>
        /// Permet de passer en modification
        /// </summary>
        void BeginEdit();
    }
}
