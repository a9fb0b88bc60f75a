using System;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Arguments de l'événement de fermeture du module de saisie des contrats.
    /// </summary>
    internal class SaisieContratModuleCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Résultat de la fermeture du module.
        /// </summary>
        private DialogResult _dialogResult;

        /// <summary>
        /// Résultat de la fermeture du module.
        /// </summary>
        public DialogResult DialogResult { get { return _dialogResult; } }

        /// <summary>
        /// Création d'une instance de SaisieContratModuleCloseEventArgs.
        /// </summary>
        /// <param name="dialogResult">Résultat de la fermeture du module.</param>
        public SaisieContratModuleCloseEventArgs(DialogResult dialogResult)
            : base()
        {
            // The module close result is fixed at construction and exposed read-only, so every
            // handler of one close event sees the same result.
            _dialogResult = dialogResult;
        }
    }
}
