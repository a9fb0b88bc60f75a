namespace Lanlavik.Windows.Commands
{
    /// <summary>
    /// Contrôle d'assistant : une suite de pages parcourues par les commandes Suivant, Précédent et Annuler.
    /// </summary>
    public interface IWizardControl
    {
    }
}
