using System;
using System.Windows.Input;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// ConsultationEmpruntModule class handles this module behaviour.
    /// </summary>
    /// <remarks>Default base class is UICustomModule: the complete behaviour is done by the base class and only finalization or in case of Common Custom Module inherit from an existing custom module.</remarks>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        /// <summary>
        /// Used in unit tests to instanciate the module.
        /// </summary>
        public static readonly EntityInstanceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule> InstanceProperty = new EntityInstanceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule>();
    
        #region Commands
    
        /// <summary>
        /// Gets the CreerEmpruntCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand CreerEmpruntCommand = new RoutedCommand("CreerEmpruntCommand", typeof(System.Action));

        /// <summary>
        /// Gets the PasserEnModificationOngletListeDesEmpruntsCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand PasserEnModificationOngletListeDesEmpruntsCommand = new RoutedCommand("PasserEnModificationOngletListeDesEmpruntsCommand", typeof(System.Action));

        /// <summary>
        /// Gets the PasserEnModificationOngletOperationsClotureCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand PasserEnModificationOngletOperationsClotureCommand = new RoutedCommand("PasserEnModificationOngletListeDesEmpruntsCommand", typeof(System.Action));

        /// <summary>
        /// Gets the SelectionExerciceCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand SelectionExerciceCommand = new RoutedCommand("SelectionExerciceCommand", typeof(System.Action));

        /// <summary>
        /// Gets the LancerGrandLivreEmpruntCourantSituationCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand LancerGrandLivreEmpruntCourantSituationCommand = new RoutedCommand("LancerGrandLivreEmpruntCourantSituationCommand", typeof(System.Action));

        /// <summary>
        /// Gets the LancerEmpruntModificationCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand LancerEmpruntModificationCommand = new RoutedCommand("LancerEmpruntModificationCommand", typeof(System.Action));

        /// <summary>
        /// Gets the ActualiserConsultationCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand ActualiserConsultationCommand = new RoutedCommand("ActualiserConsultationCommand", typeof(System.Action));

        /// <summary>
        /// Gets the AjusterEmpruntCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand AjusterEmpruntCommand = new RoutedCommand("AjusterEmpruntCommand", typeof(System.Action));

        /// <summary>
        /// Gets the ValiderEmpruntCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand ValiderEmpruntCommand = new RoutedCommand("ValiderEmpruntCommand", typeof(System.Action));

        /// <summary>
        /// Gets the PoserAnnulerVisaEntiteCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand PoserAnnulerVisaEntiteCommand = new RoutedCommand("PoserAnnulerVisaEntiteCommand", typeof(System.Action));

        /// <summary>
        /// Gets the AfficherCommentaireVisaCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand AfficherCommentaireVisaCommand = new RoutedCommand("AfficherCommentaireVisaCommand", typeof(System.Action));

        /// <summary>
        /// Gets the AfficherEmpruntAvecEcartCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand AfficherEmpruntAvecEcartCommand = new RoutedCommand("AfficherEmpruntAvecEcartCommand", typeof(System.Action));

        /// <summary>
        /// Gets the AssocierDissocierDocumentCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand AssocierDissocierDocumentCommand = new RoutedCommand("AssocierDissocierDocumentCommand", typeof(System.Action));

        /// <summary>
        /// Gets the VisualiserDocumentCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand VisualiserDocumentCommand = new RoutedCommand("VisualiserDocumentCommand", typeof(System.Action));

        /// <summary>
        /// Gets the CopierTableauCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand CopierTableauCommand = new RoutedCommand("CopierTableauCommand", typeof(System.Action));

        /// <summary>
        /// Gets the RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommand command (in this module it gets the RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly RoutedCommand RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommand = new RoutedCommand("RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommand", typeof(System.Action));


        /// <summary>
        /// Gets the RubanContextuelSaisieEmpruntMultiCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelSaisieEmpruntMultiCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelSaisieEmpruntMultiCommand", RubanContextuelSaisieEmpruntMultiCommandProperty_Execute, RubanContextuelSaisieEmpruntMultiCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelPassageEcrituresEmpruntCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelPassageEcrituresEmpruntCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelPassageEcrituresEmpruntCommand", RubanContextuelPassageEcrituresEmpruntCommandProperty_Execute, RubanContextuelPassageEcrituresEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelAnnulerEcrituresEmpruntCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelAnnulerEcrituresEmpruntCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelAnnulerEcrituresEmpruntCommand", RubanContextuelAnnulerEcrituresEmpruntCommandProperty_Execute, RubanContextuelAnnulerEcrituresEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelSaisieRemboursementsEmpruntCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelSaisieRemboursementsEmpruntCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelSaisieRemboursementsEmpruntCommand", RubanContextuelSaisieRemboursementsEmpruntCommandProperty_Execute, RubanContextuelSaisieRemboursementsEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelAnnulerRemboursementsEmpruntCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelAnnulerRemboursementsEmpruntCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelAnnulerRemboursementsEmpruntCommand", RubanContextuelAnnulerRemboursementsEmpruntCommandProperty_Execute, RubanContextuelAnnulerRemboursementsEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelControlesEcartsEmpruntCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelControlesEcartsEmpruntCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelControlesEcartsEmpruntCommand", RubanContextuelControlesEcartsEmpruntCommandProperty_Execute, RubanContextuelControlesEcartsEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelViserDeviserModuleCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelViserDeviserModuleCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelViserDeviserModuleCommand", RubanContextuelViserDeviserModuleCommandProperty_Execute, RubanContextuelViserDeviserModuleCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelPreferencesComptaCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelPreferencesComptaCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelPreferencesComptaCommand", RubanContextuelPreferencesComptaCommandProperty_Execute, RubanContextuelPreferencesComptaCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelPlanComptableEmpruntCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelPlanComptableEmpruntCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelPlanComptableEmpruntCommand", RubanContextuelPlanComptableEmpruntCommandProperty_Execute, RubanContextuelPlanComptableEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
 
        /// <summary>
        /// Gets the RubanContextuelSaisieDatesSituationsCommand property (in this module it gets the view's RoutedCommand assigned to the module proxy).
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEmpruntModule> RubanContextuelSaisieDatesSituationsCommandProperty = new ViewCommandProperty<ConsultationEmpruntModule>("RubanContextuelSaisieDatesSituationsCommand", RubanContextuelSaisieDatesSituationsCommandProperty_Execute, RubanContextuelSaisieDatesSituationsCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        #endregion

        #region View Properties

        /// <summary>
        /// Gets the VisibiliteColonneSimulation property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Windows.Visibility> VisibiliteColonneSimulationProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Windows.Visibility>("VisibiliteColonneSimulation");

        /// <summary>
        /// Gets the IsRechargerComptabilite property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Boolean> IsRechargerComptabiliteProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Boolean>("IsRechargerComptabilite");
    
        /// <summary>
        /// Gets the CategorieEntrepriseUniquementSelectionnee property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Boolean> CategorieEntrepriseUniquementSelectionneeProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Boolean>("CategorieEntrepriseUniquementSelectionnee");
    
        /// <summary>
        /// Used in unit tests to instanciate the view.
        /// </summary>
        public static readonly EntityInstanceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule> ConsultationEmpruntConsultationVisuelViewInstance = new EntityInstanceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule>();
        /// <summary>
        /// Gets the FiltresGlobaux property (in this module it gets the view's EntityReferenceProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityReferenceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView> FiltresGlobauxProperty = new EntityReferenceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, FiltresConsultationEmprunt, FiltresGlobauxConsultationVisuelView>("FiltresGlobaux");
        /// <summary>
        /// Gets the VisaModule property (in this module it gets the view's EntityReferenceProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityReferenceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView> VisaModuleProperty = new EntityReferenceProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, VisaModuleEmpruntConsultationVisuel, VisaModuleEmpruntConsultationVisuelView>("VisaModule");
        /// <summary>
        /// Gets the Emprunts property (in this module it gets the view's EntityListProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, EmpruntConsultationVisuel, EmpruntConsultationVisuelView> EmpruntsProperty = new EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, EmpruntConsultationVisuel, EmpruntConsultationVisuelView>("Emprunts");
        /// <summary>
        /// Gets the Radicaux property (in this module it gets the view's EntityListProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, RadicalConsultationVisuel, RadicalConsultationVisuelView> RadicauxProperty = new EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, RadicalConsultationVisuel, RadicalConsultationVisuelView>("Radicaux");
        /// <summary>
        /// Gets the Situations property (in this module it gets the view's EntityListProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, SituationConsultationVisuel, SituationConsultationVisuelView> SituationsProperty = new EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, SituationConsultationVisuel, SituationConsultationVisuelView>("Situations");
        /// <summary>
        /// Gets the Charges property (in this module it gets the view's EntityListProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView> ChargesProperty = new EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, InfoChargeClotureEmprunt, InfoChargeClotureEmpruntView>("Charges");
        /// <summary>
        /// Gets the CompteCharges property (in this module it gets the view's EntityListProperty assigned to the module proxy).
        /// </summary>
        public static readonly EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView> CompteChargesProperty = new EntityListProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, CompteChargeEmpruntConsultationVisuel, CompteChargeEmpruntConsultationVisuelView>("CompteCharges");
    
        /// <summary>
        /// Gets the IndexSituationCourante property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Int32> IndexSituationCouranteProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Int32>("IndexSituationCourante");
        /// <summary>
        /// Gets the GrilleEmprunts_Titre property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.String> GrilleEmprunts_TitreProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.String>("GrilleEmprunts_Titre");
        /// <summary>
        /// Gets the NombreEmpruntsAffichesLibelle property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.String> NombreEmpruntsAffichesLibelleProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.String>("NombreEmpruntsAffichesLibelle");
    
        /// <summary>
        /// Gets the ModeSaisiOngletListeDesEmprunts property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> ModeSaisiOngletListeDesEmpruntsProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("ModeSaisiOngletListeDesEmprunts", RightType.ReadOnly);

        /// <summary>
        /// Gets the ModeSaisiOngletListeDesEmpruntsKRestantDuSaisi property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> ModeSaisiOngletListeDesEmpruntsKRestantDuSaisiProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("ModeSaisiOngletListeDesEmpruntsKRestantDuSaisi", RightType.ReadOnly);

        /// <summary>
        /// Gets the ModeSaisOngletRemboursement property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> ModeSaisOngletRemboursementProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("ModeSaisOngletRemboursement", RightType.ReadOnly);

        /// <summary>
        /// Gets the ModeSaisiOngletOperationsCloture property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> ModeSaisiOngletOperationsClotureProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("ModeSaisiOngletOperationsCloture", RightType.ReadOnly);

        /// <summary>
        /// Gets the GrilleEmprunts_RightType property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> GrilleEmprunts_RightTypeProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("GrilleEmprunts_RightType");
        /// <summary>
        /// Gets the OngletCourant_Index property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Int32> OngletCourant_IndexProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Int32>("OngletCourant_Index");
 
        /// <summary>
        /// Gets the ExerciceAnalytiqueId property (in this module it gets the view's PropertyValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntModule, System.Guid> ExerciceAnalytiqueIdProperty = new ViewValueProperty<ConsultationEmpruntModule, System.Guid>("ExerciceAnalytiqueId");

        /// <summary>
        /// Gets the AxeId property (in this module it gets the view's PropertyValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntModule, System.Guid> AxeIdProperty = new ViewValueProperty<ConsultationEmpruntModule, System.Guid>("AxeId");
        /// <summary>
        /// Gets the UniquementEmpruntsAvecEcartSurOngletRemboursements property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Boolean> UniquementEmpruntsAvecEcartSurOngletRemboursementsProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, System.Boolean>("UniquementEmpruntsAvecEcartSurOngletRemboursements");
        /// <summary>
        /// Gets the DroitPassageEcritureRemboursement property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> DroitPassageEcritureRemboursementProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("DroitPassageEcritureRemboursement");
    
        /// <summary>
        /// Gets the DroitPassageEcriture property (in this module it gets the view's ViewValue property assigned to the module proxy).
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType> DroitPassageEcritureProperty = new ViewValueProperty<ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule, Lanlavik.Rights.RightType>("DroitPassageEcriture");
    
        #endregion 
    }
}
