namespace Lanlavik.Windows.Commands
{
    /// <summary>
    /// Identifiant d'une étape d'assistant dont le contrôleur est de type <typeparamref name="TController"/>.
    /// </summary>
    /// <typeparam name="TController">Type du contrôleur de l'étape.</typeparam>
    public abstract class WizardStepId<TController>
    {
    }
}
