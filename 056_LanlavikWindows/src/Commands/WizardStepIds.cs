namespace Lanlavik.Windows.Commands
{
    /// <summary>
    /// Identifiants des étapes communes aux assistants.
    /// </summary>
    public static class WizardStepIds
    {
        /// <summary>
        /// Étape d'attente.
        /// </summary>
        public static readonly WaitStepId WaitStepId = new WaitStepId();
    }
}
