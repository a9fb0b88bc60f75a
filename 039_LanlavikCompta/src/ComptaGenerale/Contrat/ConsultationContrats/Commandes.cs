using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    ///	<summary>Gathering of all available commands.</summary>
    public static class Commandes
    {
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand AfficherDetailContratCommand = new RoutedCommand("AfficherDetailContratCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand InformationLigneCommand = new RoutedCommand("InformationLigneCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand ModificationMouvementsCommand = new RoutedCommand("ModificationMouvementsCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand ModificationClotureCommand = new RoutedCommand("ModificationClotureCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Remet la liste des contrats en consultation (fin de la modification).</summary>
        public static readonly RoutedCommand PasserEnConsultationCommand = new RoutedCommand("PasserEnConsultationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Remet la liste de clôture en consultation (fin de la modification).</summary>
        public static readonly RoutedCommand PasserEnConsultationClotureCommand = new RoutedCommand("PasserEnConsultationClotureCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand LancerContratModificationSituationCommand = new RoutedCommand("LancerContratModificationSituationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand LancerGrandLivreContratCourantSituationCommand = new RoutedCommand("LancerGrandLivreContratCourantSituationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand LancerLeveeOptionCommand = new RoutedCommand("LancerLeveeOptionCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand LancerResiliationCommand = new RoutedCommand("LancerResiliationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand LancerLeveeOptionAnnulationCommand = new RoutedCommand("LancerLeveeOptionAnnulationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand LancerResiliationAnnulationCommand = new RoutedCommand("LancerResiliationAnnulationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand ActualiserConsultationCommand = new RoutedCommand("ActualiserConsultationCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand DetailCalculChargeCommand = new RoutedCommand("DetailCalculChargeCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand SelectionExerciceCommand = new RoutedCommand("SelectionExerciceCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand AffecterUnGroupeCommand = new RoutedCommand("AffecterUnGroupeCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand AffecterUnEtablissementCommand = new RoutedCommand("AffecterUnEtablissementCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand RealiserVirementCompteACompteCommand = new RoutedCommand("RealiserVirementCompteACompteCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the FILTREFORMCOMMAND</summary>
        public static readonly RoutedCommand FiltreCompteFinRecopieF7Command = new RoutedCommand("FiltreCompteFinRecopieF7Command", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the ANNULERVISAENTITECOMMAND</summary>
        public static readonly RoutedCommand PoserAnnulerVisaEntiteCommand = new RoutedCommand("PoserAnnulerVisaEntiteCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the AFFICHERCOMMENTAIREAPPLIVISACOMMAND</summary>
        public static readonly RoutedCommand AfficherCommentaireVisaModuleCommand = new RoutedCommand("AfficherCommentaireVisaModuleCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand AssocierDissocierDocumentCommand = new RoutedCommand("AssocierDissocierDocumentCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand VisualiserDocumentCommand = new RoutedCommand("VisualiserDocumentCommand", typeof(Lanlavik.Windows.Input.Action));
        /// <summary>Encapsulates the DOCKABLECOMMAND</summary>
        public static readonly RoutedCommand CopierTableauCommand = new RoutedCommand("CopierTableauCommand", typeof(Lanlavik.Windows.Input.Action));
    }
}
