using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    /// <summary>
    /// Identifiants des étapes de l'assistant d'export des données.
    /// </summary>
    public static class AssistantExportDonneesPages
    {
        /// <summary>
        /// Page d'introduction d'export des données
        /// </summary>
        public static WizardStepId PageIntroductionExportDonneesControl { get; } = new WizardStepId(
            nameof(PageIntroductionExportDonneesControl)
        );

        /// <summary>
        /// Page de sélection des dossiers
        /// </summary>
        public static WizardStepId PageSelectionDossiers { get; } = new WizardStepId(
            nameof(PageSelectionDossiers)
        );

        /// <summary>
        /// Page des prérequis d'export des données
        /// </summary>
        public static WizardStepId PagePrerequisExportDonneesControl { get; } = new WizardStepId(
            nameof(PagePrerequisExportDonneesControl)
        );
    }
}
