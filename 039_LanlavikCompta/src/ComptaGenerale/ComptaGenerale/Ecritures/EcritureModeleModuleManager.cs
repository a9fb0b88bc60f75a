using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// ModuleManager de la gestion des écritures modèles.
    /// </summary>
    public class EcritureModeleModuleManager : UIListModuleManager
    {
        /// <summary>
        /// Ajouter les modèles d'écritures à la liste.
        /// </summary>
        /// <param name="e">Les informations sur l'évènement.</param>
        /// <returns><c>true</c> pour indiquer que l'exécution est gérée.</returns>
        protected override bool OnAppendExecuted(ExecutedEventArgs e)
        {
            // This cast assumes the manager is attached to a SaisieEcritureModeleModule; any other
            // module gives null and fails on the next line.
            SaisieEcritureModeleModule module = UIModule as SaisieEcritureModeleModule;
            // The current items must validate before the creation dialog opens. If they fail,
            // nothing is added, yet the command is still reported as handled.
            if (module.CurrentItems.Validate(System.Globalization.CultureInfo.CurrentCulture))
            {
                // No linked entry is passed, and the add does not come from the entry screen.
                EcritureModeleDescription result = UIFormProxy<CreationEcritureModeleFormProxy>.Instance.AfficherModale(null, false);
                if (result != null)
                {
                    module.AjouterModeleEcriture(result);
                }
            }
            return true;
        }

        /// <summary>
        /// Exécute la commande d'annulation.
        /// </summary>
        /// <param name="e">Les informations sur l'évènement.</param>
        /// <returns>Le résultat du rechargement par défaut.</returns>
        protected override bool OnCancelExecuted(ExecutedEventArgs e)
        {
            // Cancelling reloads the list with the default load instead of undoing local edits.
            return LoadExecutedDefault(this);
        }
    }
}
