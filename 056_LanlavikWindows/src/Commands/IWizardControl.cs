namespace Lanlavik.Windows.Commands
{
    /// <summary>
    /// Contrôle d'assistant : une suite de pages parcourues par les commandes Suivant, Précédent et Annuler.
    /// </summary>
    public interface IWizardControl
    {
        /// <summary>
        /// Vrai une fois l'assistant terminé (ou annulé) par son gestionnaire.
        /// </summary>
        bool IsFinished { get; set; }

        /// <summary>
        /// Fait réévaluer l'état des commandes de l'assistant.
        /// </summary>
        void RefreshVisual();
    }
}
