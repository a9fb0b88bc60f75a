using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Drawing.Printing;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, INotificationModule where TEntity : class where TEntityView : ViewBase<TEntity> where TFilterEntity : FiltreConsultationMvt where TFilterEntityView : ViewBase<TFilterEntity> 
    {
        /// <summary>
        /// Static and initialised to false, so one value is shared by every module instance built
        /// on the same four type arguments and outlives any single instance; a module built on
        /// other type arguments has its own separate copy starting at false.
        /// </summary>
        private static bool _flagDroitSaisieCollaboratif = false;
        /// <summary>
        /// Same sharing and per-type-argument scope as the field above; anything reading it before
        /// code in the class assigns it gets false.
        /// </summary>
        private static bool _estDroitSaisieCollaboratif = false;

        #region _OuvrirVisionneuseEcritureCommand_
        /// <summary>
        /// Nom de la commande pour Ouvrir la visionneuse d'écritures.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirVisionneuseEcritureCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirVisionneuseEcritureCommand", OuvrirVisionneuseEcritureCommandProperty_Execute, OuvrirVisionneuseEcritureCommandProperty_CanExecute);
        #endregion

        #region _OuvrirCorrectionEcritureCommand_
        /// <summary>
        /// Nom de la commande pour Ouvrir la correction des écritures.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirCorrectionEcritureCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirCorrectionEcritureCommand", OuvrirCorrectionEcritureCommandProperty_Execute, OuvrirCorrectionEcritureCommandProperty_CanExecute);
        #endregion

        #region  _ActualiserConsultationCommand_
        /// <summary>
        /// Nom de la commande pour Actualiser la consultation.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> ActualiserConsultationCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("ActualiserConsultationCommand", ActualiserConsultationCommandProperty_Execute);
        #endregion

        #region _SelectionnerToutesLignesCommand_
        /// <summary>
        /// Nom de la commande pour sélectionner toutes les lignes.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> SelectionnerToutesLignesCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("SelectionnerToutesLignesCommand", SelectionnerToutesLignesCommandProperty_Execute, SelectionnerToutesLignesCommandProperty_CanExecute);
        #endregion

        #region _DeselectionnerToutesLignesCommand_
        /// <summary>
        /// Nom de la commande pour désélectionner toutes les lignes.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> DeselectionnerToutesLignesCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("DeselectionnerToutesLignesCommand", DeselectionnerToutesLignesCommandProperty_Execute, DeselectionnerToutesLignesCommandProperty_CanExecute);
        #endregion

        #region _InverserSelectionToutesLignesCommand_
        /// <summary>
        /// Nom de la commande pour inverser la sélection des lignes.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> InverserSelectionToutesLignesCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("InverserSelectionToutesLignesCommand", InverserSelectionToutesLignesCommandProperty_Execute, InverserSelectionToutesLignesCommandProperty_CanExecute);
        #endregion

        #region _OuvrirAutreGLCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir un autre grand livre.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirAutreGLCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirAutreGLCommand", OuvrirAutreGLCommandProperty_Execute);
        #endregion

        #region _OuvrirAutreGLAnalytiqueCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la consultation du GL Analytique.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirAutreGLAnalytiqueCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirAutreGLAnalytiqueCommand", OuvrirAutreGLAnalytiqueCommandProperty_Execute);
        #endregion

        #region _OuvrirGLAnalytiqueCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir le GL Analytique.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirGLAnalytiqueCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirGLAnalytiqueCommand", OuvrirGLAnalytiqueCommandProperty_Execute);
        #endregion

        #region _OuvrirGrandLivreCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir le grand livre.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirGrandLivreCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirGrandLivreCommand", OuvrirGrandLivreCommandProperty_Execute);
        #endregion

        #region _OuvrirGLCptContrepartieCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir le grand livre du compte de contrepartie
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirGLCptContrepartieCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirGLCptContrepartieCommand", OuvrirGLCptContrepartieCommandProperty_Execute, OuvrirGLCptContrepartieCommandProperty_CanExecute);
        #endregion

        #region _AfficherPeriodePrecedenteCommand_
        /// <summary>
        /// Nom de la commande pour afficher la période précédente
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> AfficherPeriodePrecedenteCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("AfficherPeriodePrecedenteCommand", AfficherPeriodePrecedenteCommandProperty_Execute, AfficherPeriodePrecedenteCommandProperty_CanExecute);
        #endregion

        #region _AfficherPeriodeSuivanteCommand_
        /// <summary>
        /// Nom de la commande pour afficher la période suivantte
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> AfficherPeriodeSuivanteCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("AfficherPeriodeSuivanteCommand", AfficherPeriodeSuivanteCommandProperty_Execute, AfficherPeriodeSuivanteCommandProperty_CanExecute);
        #endregion

        #region _AfficherPeriodeConsultationSeuleCommand_
        /// <summary>
        /// Nom de la commande pour afficher uniquement la période à consulter dans les onglets.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> AfficherPeriodeConsultationSeuleCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("AfficherPeriodeConsultationSeuleCommand", AfficherPeriodeConsultationSeuleCommandProperty_Execute);
        #endregion

        #region _OuvrirSaisieEmpruntCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la saisie des emprunt
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirSaisieEmpruntCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirSaisieEmpruntCommand", OuvrirSaisieEmpruntCommandProperty_Execute, OuvrirSaisieEmpruntCommandProperty_CanExecute);
        #endregion

        #region _OuvrirRembEmpruntCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir le remboursement des emprunts
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirRembEmpruntCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirRembEmpruntCommand", OuvrirRembEmpruntCommandProperty_Execute, OuvrirRembEmpruntCommandProperty_CanExecute);
        #endregion

        #region _OuvrirRembContratCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir le remboursement des contrats
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirRembContratCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirRembContratCommand", OuvrirRembContratCommandProperty_Execute, OuvrirRembContratCommandProperty_CanExecute);
        #endregion

        #region _OuvrirSaisieImmoCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la saisie des immo
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirSaisieImmoCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirSaisieImmoCommand", OuvrirSaisieImmoCommandProperty_Execute, OuvrirSaisieImmoCommandProperty_CanExecute);
        #endregion

        #region _OuvrirCessionImmoCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la cession des immo
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirCessionImmoCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirCessionImmoCommand", OuvrirCessionImmoCommandProperty_Execute, OuvrirCessionImmoCommandProperty_CanExecute);
        #endregion

        #region __OuvrirVirementCptACptCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la saisie de virements de compte à compte
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirVirementCptACptCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirVirementCptACptCommand", OuvrirVirementCptACptCommandProperty_Execute, OuvrirVirementCptACptCommandProperty_CanExecute);
        #endregion

        #region __OuvrirVirementJournalCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la saisie de virements de journal
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirVirementJournalCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirVirementJournalCommand", OuvrirVirementJournalCommandProperty_Execute, OuvrirVirementJournalCommand_CanExecute);
        #endregion

        #region __OuvrirConsultationJnlCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la consultation d'un journal
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirConsultationJnlCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirConsultationJnlCommand", OuvrirConsultationJnlCommandProperty_Execute);
        #endregion

        #region __OuvrirJournalViaRaccourciCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir un journal via un raccourci (Ctrl + touche)
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirJournalViaRaccourciCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirJournalViaRaccourciCommand", OuvrirJournalViaRaccourciCommandProperty_Execute);
        #endregion

        #region __OuvrirDupliqerEcritureCommand_
        /// <summary>
        /// Nom de la commande pour dupliquer une écriture
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirDupliqerEcritureCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirDupliqerEcritureCommand", OuvrirDupliqerEcritureCommandProperty_Execute, OuvrirDupliqerEcritureCommandProperty_CanExecute);
        #endregion

        #region __OuvrirSupprimerEcritureCommand_
        /// <summary>
        /// Nom de la commande pour supprimer une écriture
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> OuvrirSupprimerEcritureCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("OuvrirSupprimerEcritureCommand", OuvrirSupprimerEcritureCommandProperty_Execute, OuvrirSupprimerEcritureCommandProperty_CanExecute);
        #endregion

        #region _AttacherListeDocumentEcritureCommand_
        /// <summary>
        /// Nom de la commande pour ouvrir la fenêtre d'ajout de documents aux écritures.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> AttacherListeDocumentEcritureCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("AttacherListeDocumentEcritureCommand", AttacherListeDocumentEcritureCommandProperty_Execute, AttacherListeDocumentEcritureCommandProperty_CanExecute);
        #endregion

        #region _ConsulterDetacherListeDocumentEcritureCommand_
        /// <summary>
        /// Nom de la commande pour consulter ou détacher les documents liés une ou plusieurs écritures.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> ConsulterDetacherListeDocumentEcritureCommandProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>>("ConsulterDetacherListeDocumentEcritureCommand", ConsulterDetacherListeDocumentEcritureCommandProperty_Execute, ConsulterDetacherListeDocumentEcritureCommandProperty_CanExecute);
        #endregion

        #region _PU1MoyenGlobal_
        /// <summary>
        /// Définition de la propriété de vue PU1MoyenGlobal.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?> PU1MoyenGlobalProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?>("PU1MoyenGlobal");
        #endregion

        #region _PU1MoyenSelection_
        /// <summary>
        /// Définition de la propriété de vue PU1MoyenSelection.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?> PU1MoyenSelectionProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?>("PU1MoyenSelection");
        #endregion

        #region _PU2MoyenGlobal_
        /// <summary>
        /// Définition de la propriété de vue PU2MoyenGlobal.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?> PU2MoyenGlobalProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?>("PU2MoyenGlobal");
        #endregion

        #region _PU2MoyenSelection_
        /// <summary>
        /// Définition de la propriété de vue PU2MoyenSelection.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?> PU2MoyenSelectionProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?>("PU2MoyenSelection");
        #endregion

        #region _SoldeProgessifGlobal_
        /// <summary>
        /// Définition de la propriété de vue SoldeProgessifGlobal.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?> SoldeProgressifGlobalProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?>("SoldeProgressifGlobal");
        #endregion

        #region _SoldeProgessifSelection_
        /// <summary>
        /// Définition de la propriété de vue SoldeProgessifSelection.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?> SoldeProgressifSelectionProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, decimal?>("SoldeProgressifSelection");
        #endregion

        #region _DateDebutConsultation_
        /// <summary>
        /// Définition de la propriété de vue DateDebutConsultation
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime> DateDebutConsultationProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime>("DateDebutConsultation");
        #endregion

        #region _DateFinConsultation_
        /// <summary>
        /// Définition de la propriété de vue DateFinConsultation
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime> DateFinConsultationProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime>("DateFinConsultation");
        #endregion

        #region _DateDebutVisualisationProperty_
        /// <summary>
        /// Définition de la propriété de vue DateDebutVisualisation
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime?> DateDebutVisualisationProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime?>("DateDebutVisualisation");
        #endregion

        #region _DateFinVisualisationProperty_
        /// <summary>
        /// Définition de la propriété de vue DateFinVisualisation
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime?> DateFinVisualisationProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DateTime?>("DateFinVisualisation");
        #endregion

        #region _BandeauInformationDisplayModeProperty_
        /// <summary>
        /// Définition de la propriété de vue BandeauInformationDisplayMode.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");
        #endregion

        #region _FormatTotalMontantDeviseProperty_
        /// <summary>
        /// Définition de la propriété de vue FormatTotalMontantDevise qui contient le CurrencyISOCode du total montant des écritures.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, string> FormatTotalMontantDeviseProperty = new ViewBase<ItemOfEntity<TEntity>>.ViewValueProperty<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, string>("FormatTotalMontantDevise");
        #endregion
    }
}
