namespace Lanlavik.Windows.Commands
{
    using Lanlavik;

    /// <summary>
    /// Identifiant de l'étape d'attente d'un assistant, contrôlée comme un service d'attente.
    /// </summary>
    public sealed class WaitStepId : WizardStepId<IWaitService>
    {
        internal WaitStepId()
        {
        }
    }
}
