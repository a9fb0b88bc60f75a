using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using System.Security.Cryptography;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Windows;
using CO.Res.Localized;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Module permettant de consulter un dossier de travail.
	/// </summary>
	public partial class ConsultationDossierControleModule
        : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>
        , IPerioBrancheManager<DossierControleBrancheUI>
        , IFournisseurUtilisateur
        , IInfoBrancheConsultation
        , IFournisseurCommentairesCompteUI
        , INotificationModule
        , IContexteInitialiseur<ContexteInformationRevision>
        , IVueModule
    {
        #region ViewValueProperty.

        /// <summary>
        /// ViewValueProperty DroitAppliquerFiltre
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, RightType> DroitAppliquerFiltreProperty = new ViewValueProperty<ConsultationDossierControleModule, RightType>("DroitAppliquerFiltre");
        /// <summary>
        /// ViewValueProperty libellé de la période
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, string> LibellePeriodeProperty = new ViewValueProperty<ConsultationDossierControleModule, string>("LibellePeriode");
        /// <summary>
        /// ViewValueProperty EstFiltreDeploye
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstFiltreDeployeProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstFiltreDeploye");

        #endregion

        #region ViewCommandProperty.

        /// <summary>
        /// ViewCommandProperty AppliquerFiltreCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute, new ExtendedKeyGesture(System.Windows.Input.Key.Return));

        /// <summary>
        /// ViewCommandProperty AppliquerFiltreSecondaireCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AppliquerFiltreSecondaireCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "AppliquerFiltreSecondaireCommand", AppliquerFiltreSecondaireCommandProperty_Execute);
        
        /// <summary>
        /// ViewCommandProperty ReinitialiserFiltreCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ReinitialiserFiltreCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ReinitialiserFiltreCommand", ReinitialiserFiltreCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty OuvrirGLCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirGLCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "OuvrirGLCommand", OuvrirGLCommandProperty_Execute);


        /// <summary>
        /// ViewValueProperty BandeauInformationDisplayMode
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty = new ViewValueProperty<ConsultationDossierControleModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");

        /// <summary>
        /// ViewCommandProperty AfficherFeuilTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AfficherFeuilTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "AfficherFeuilTrvCommand", AfficherFeuilTrvCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty OuvrirApercuFTEditionCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirApercuFTEditionCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "OuvrirApercuFTEditionCommand", OuvrirApercuFTEditionCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty OuvrirGrilleSaisieFTEditionCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirGrilleSaisieFTEditionCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
            "OuvrirGrilleSaisieFTEditionCommand", OuvrirGrilleSaisieFTEditionCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty ImprimerFeuilTrvEditionCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ImprimerFeuilTrvEditionCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ImprimerFeuilTrvEditionCommand", ImprimerFeuilTrvEditionCommandProperty_Execute);
        
        /// <summary>
        /// ViewCommandProperty ActualiserFeuilTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ActualiserFeuilTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ActualiserFeuilTrvCommand", ActualiserFeuilTrvCommandProperty_Execute);

        /// <summary>Date de création fictive utilisée pour les visualisations de documents associés aux commentaires.</summary>
        private static readonly DateTime DateCreationFictive = new DateTime(1901, 1, 1);

        /// <summary>
        /// ViewCommandProperty OuvrirCommentairePMoins1Command
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirCommentairePMoins1CommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
            "OuvrirCommentairePMoins1Command", OuvrirCommentairePMoins1CommandProperty_Execute);
        
        /// <summary>
        /// ViewCommandProperty OuvrirCommentaireExerciceCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirCommentaireExerciceCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
            "OuvrirCommentaireExerciceCommand", OuvrirCommentaireExerciceCommandProperty_Execute);

        #endregion ViewCommandProperty.

        #region AutresViewValueProperty

        /// <summary>
        /// ViewValueProperty EstDossierEtalonProperty
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstDossierEtalonProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstDossierEtalon");

        /// <summary>
        /// ViewValueProperty IdFonctionnelCycleCourant
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, Guid?> IdFonctionnelCycleCourantProperty = new ViewValueProperty<ConsultationDossierControleModule, Guid?>("IdFonctionnelCycleCourant");

        /// <summary>
        /// ViewValueProperty CycleCourantId
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, Guid?> CycleCourantIdProperty = new ViewValueProperty<ConsultationDossierControleModule, Guid?>("CycleCourantId");

        /// <summary>
        /// ViewValueProperty TitreFenetre
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, string> TitreFenetreProperty = new ViewValueProperty<ConsultationDossierControleModule, string>("TitreFenetre");

        /// <summary>
        /// ViewCommandProperty ActualiserCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ActualiserCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ActualiserCommand", ActualiserCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty AjouterCommentaireCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AjouterCommentaireCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "AjouterCommentaireCommand", AjouterCommentaireCommandProperty_Execute, AjouterCommentaireCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty SupprimerCommentaireCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> SupprimerCommentaireCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "SupprimerCommentaireCommand", SupprimerCommentaireCommandProperty_Execute, SupprimerCommentaireCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty CopierTableauCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> CopierTableauCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
            "CopierTableauCommand", CopierTableauCommandProperty_Execute, CopierTableauCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty OuvrirConsultationBalClientCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirConsultationBalClientCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "OuvrirConsultationBalClientCommand", OuvrirConsultationBalClientCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty OuvrirConsultationBalFourCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirConsultationBalFourCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "OuvrirConsultationBalFourCommand", OuvrirConsultationBalFourCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty OuvrirConsultationBalRevisionCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirConsultationBalRevisionCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "OuvrirConsultationBalRevisionCommand", OuvrirConsultationBalRevisionCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty ViserCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ViserCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ViserCommand", ViserCommandProperty_Execute, ViserCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty VisaNonApplicableCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> VisaNonApplicableCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
		   "VisaNonApplicableCommand", VisaNonApplicableCommandProperty_Execute, VisaNonApplicableCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty SuperViserCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> SuperViserCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "SuperViserCommand", SuperViserCommandProperty_Execute, SuperViserCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty SelectionModeAjoutFeuilTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> SelectionModeAjoutFeuilTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "SelectionModeAjoutFeuilTrvCommand", SelectionModeAjoutFeuilTrvCommandProperty_Execute, SelectionModeAjoutFeuilTrvCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty AjouterQuestionHorsProgTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AjouterQuestionHorsProgTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "AjouterQuestionHorsProgTrvCommand", AjouterQuestionHorsProgTrvCommandProperty_Execute, AjouterQuestionHorsProgTrvCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommand ModifierQuestionHorsProgTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ModifierQuestionHorsProgTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ModifierQuestionHorsProgTrvCommand", ModifierQuestionHorsProgTrvCommandProperty_Execute, ModifierQuestionHorsProgTrvCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommand SupprimerQuestionHorsProgTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> SupprimerQuestionHorsProgTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "SupprimerQuestionHorsProgTrvCommand", SupprimerQuestionHorsProgTrvCommandProperty_Execute, SupprimerQuestionHorsProgTrvCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty OuvrirParamReprendreProgTrvDossierCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> OuvrirParamReprendreProgTrvDossierCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "OuvrirParamReprendreProgTrvDossierCommand", OuvrirParamReprendreProgTrvDossierCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty MonterBrancheSpecifiqueDossierCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> MonterBrancheSpecifiqueDossierCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "MonterBrancheSpecifiqueDossierCommand", MonterBrancheSpecifiqueDossierCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty DescendreBrancheSpecifiqueDossierCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> DescendreBrancheSpecifiqueDossierCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "DescendreBrancheSpecifiqueDossierCommand", DescendreBrancheSpecifiqueDossierCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty DupliquerFeuilTrvTableurCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> DupliquerFeuilTrvTableurCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "DupliquerFeuilTrvTableurCommand", DupliquerFeuilTrvTableurCommandProperty_Execute, DupliquerFeuilTrvTableurCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty ModifierFeuilTrvCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> ModifierFeuilTrvCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "ModifierFeuilTrvCommand", ModifierFeuilTrvCommandProperty_Execute, ModifierFeuilTrvCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty SupprimerFeuilTrvDossierCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> SupprimerFeuilTrvDossierCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "SupprimerFeuilTrvDossierCommand", SupprimerFeuilTrvDossierCommandProperty_Execute, SupprimerFeuilTrvDossierCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty AssocierDocumentCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AssocierDocumentCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
            "AssocierDocumentCommand", AssocierDocumentCommandProperty_Execute, AssocierDocumentCommandProperty_CanExecute);

        /// <summary>
        /// ViewCommandProperty VisualiserDocumentCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> VisualiserDocumentCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "VisualiserDocumentCommand", VisualiserDocumentCommandProperty_Execute);

        /// <summary>
        /// ViewCommandProperty AfficherAideCommand
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationDossierControleModule> AfficherAideCommandProperty = new ViewCommandProperty<ConsultationDossierControleModule>(
           "AfficherAideCommand", AfficherAideCommandProperty_Execute, AfficherAideCommandProperty_CanExecute);

        /// <summary>
        /// ViewValueProperty EstConsultationModifiable
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstConsultationModifiableProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstConsultationModifiable");

        /// <summary>
        /// ViewValueProperty EstAjoutQuestionSpecifiqueDossierAutorise
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstAjoutQuestionSpecifiqueDossierAutoriseProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstAjoutQuestionSpecifiqueDossierAutorise");

        /// <summary>
        /// ViewValueProperty EstGestionQuestionSpecifiqueDossierAutorisee
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstGestionQuestionSpecifiqueDossierAutoriseeProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstGestionQuestionSpecifiqueDossierAutorisee");

        /// <summary>
        /// ViewValueProperty EstDeplacementBrancheDossierAutorise
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstDeplacementBrancheDossierAutoriseProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstDeplacementBrancheDossierAutorise");

        /// <summary>
        /// ViewValueProperty EstDuplicationFeuilDossierAutorise
        /// </summary>
        public static readonly ViewValueProperty<ConsultationDossierControleModule, bool> EstDuplicationFeuilDossierAutoriseProperty = new ViewValueProperty<ConsultationDossierControleModule, bool>("EstDuplicationFeuilDossierAutorise");

        #endregion AutresViewValueProperty
    }
}
