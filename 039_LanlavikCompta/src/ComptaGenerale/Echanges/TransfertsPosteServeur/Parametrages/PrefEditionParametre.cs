using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Contient les paramètres permetant l'affichage du feuillet parcours.
    /// </summary>
    public class PrefEditionParametre : PreferenceParametreBase
    {
        #region Variables locales

        #region Propriétés sérialisables

        #region Editions Précédentes

        /// <summary>
        /// Masque des listes de transfert à afficher
        /// </summary>
        public MasqueTransfert IdMasque { get; set; }

        #endregion

        #endregion

        #endregion
    }
}
