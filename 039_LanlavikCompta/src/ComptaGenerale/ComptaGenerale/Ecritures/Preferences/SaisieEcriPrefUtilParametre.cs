using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Correspond au paramètre de la commande permettant d'afficher le UIForm de préférences des écritures pour les utilisateurs
    /// </summary>
    public class SaisieEcriPrefUtilParametre : PreferenceParametreBase
    {
        #region Accesseurs/Mutateurs

        /// <summary>Récupère ou défini l'id du masque</summary>
        public MasqueSaisieEcriture IdMasque { get; set; }

        #endregion
    }
}
