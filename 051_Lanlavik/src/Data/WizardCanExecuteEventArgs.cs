using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Demande si une action de l'assistant (suivant, précédent, terminer) est permise.
    /// </summary>
    public class WizardCanExecuteEventArgs : EventArgs
    {
        public WizardCanExecuteEventArgs(bool canExecute)
        {
            CanExecute = canExecute;
        }

        public bool CanExecute { get; set; }
    }
}
