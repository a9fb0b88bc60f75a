namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences {
    using System.Windows.Input;

    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Windows;

    /// <summary>
    /// Le constructeur d'arbre pour la rubrique des préférences EDI
    /// </summary>
    public class PrefEdiConstructArbre : PrefDossierConstructeurArbreBase {
        /// <summary>
        /// Renvoie la commande "ShowCommand" de la FormProxy
        /// </summary>
        public override ICommand ObtenirCommande(System.Guid rubriqueId) {
            // Every EDI rubric in the tree opens the same form, so the rubric id is not used to
            // pick the command.
            return UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.PrefEdiFormProxy>.ShowCommand;
        }
    }
}
