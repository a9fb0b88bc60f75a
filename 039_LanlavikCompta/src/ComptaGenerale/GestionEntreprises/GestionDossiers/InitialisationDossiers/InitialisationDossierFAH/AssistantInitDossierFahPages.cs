/*
 * Defines the fourteen fixed step identifiers of the folder-initialization wizard, each built from
 * a string equal to its property name. Each property is a static getter-only property with an
 * initializer, so its instance is created once when the class is first used and every access
 * returns that same object. Code that registers pages and code that navigates between them
 * therefore share one object per step.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    public static class AssistantInitDossierFahPages
    {
        /// <summary>
        /// The string passed to each constructor becomes the step's Id, which WizardPageManager
        /// puts in its exception message when a page has no next-page function.
        /// </summary>
        public static WizardStepId PageSelectionNouveauClient { get; } = new WizardStepId("PageSelectionNouveauClient");
        public static WizardStepId PageSaisieTokenSauvegardePFI { get; } = new WizardStepId("PageSaisieTokenSauvegardePFI");
        public static WizardStepId PageSaisieCleTransfertPFI { get; } = new WizardStepId("PageSaisieCleTransfertPFI");
        public static WizardStepId PageControleDossiers { get; } = new WizardStepId("PageControleDossiers");
        public static WizardStepId PageConfirmationMigrationLive { get; } = new WizardStepId("PageConfirmationMigrationLive");
        public static WizardStepId PageConfirmationRemonteeSauvegardePFI { get; } = new WizardStepId("PageConfirmationRemonteeSauvegardePFI");
        public static WizardStepId PageSaisieNumeroSiren { get; } = new WizardStepId("PageSaisieNumeroSiren");
        public static WizardStepId PageConfirmationFacturation { get; } = new WizardStepId("PageConfirmationFacturation");
        public static WizardStepId PageSaisieParametrageNomEntreprise { get; } = new WizardStepId("PageSaisieParametrageNomEntreprise");
        public static WizardStepId PageSelectionOptionInitDossier { get; } = new WizardStepId("PageSelectionOptionInitDossier");
        public static WizardStepId PageSaisieParametrageActiviteEntreprise { get; } = new WizardStepId("PageSaisieParametrageActiviteEntreprise");
        public static WizardStepId PageSaisieParametrageExerciceInfo { get; } = new WizardStepId("PageSaisieParametrageExerciceInfo");
        public static WizardStepId PageConfirmationParametrageInitDossierFAH { get; } = new WizardStepId("PageConfirmationParametrageInitDossierFAH");
        public static WizardStepId PageSaisieCodeTemporairePFI { get; } = new WizardStepId("PageSaisieCodeTemporairePFI");
    }
}
