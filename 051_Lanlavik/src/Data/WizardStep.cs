namespace Lanlavik.Data
{
    /// <summary>
    /// Étape d'un assistant : son identifiant (ou, sans identifiant, son rang parmi les pages) et le
    /// contexte de données de sa page.
    /// </summary>
    public class WizardStep
    {
        /// <summary>
        /// Étape d'attente, montrée pendant un traitement.
        /// </summary>
        public static readonly WizardStepId WaitStepId = new WizardStepId("WaitStep");

        public WizardStep()
        {
            KeepInHistory = true;
        }

        public WizardStepId Id { get; set; }

        /// <summary>
        /// Rang de la page de l'étape, pour une étape sans identifiant.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Contexte de données de la page de l'étape ; null pour celui de l'assistant.
        /// </summary>
        public object DataContext { get; set; }

        /// <summary>
        /// Faux pour une étape à laquelle « Précédent » ne ramène pas (l'attente).
        /// </summary>
        internal bool KeepInHistory { get; set; }
    }
}
