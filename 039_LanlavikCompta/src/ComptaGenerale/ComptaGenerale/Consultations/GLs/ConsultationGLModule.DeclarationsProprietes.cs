using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// The consultation GL module.
    /// </summary>
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Droit d'affichage de la colonne code lettrage.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType> DroitColonneCodeLettrageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType>("DroitColonneCodeLettrage");

        /// <summary>
        /// Droit d'affichage de la colonne indicateur de pointage.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType> DroitColonneIndicateurPointageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType>("DroitColonneIndicateurPointage");

        /// <summary>
        /// Droit d'affichage de la colonne date de pointage.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType> DroitColonneDatePointageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType>("DroitColonneDatePointage");

        /// <summary>
        /// Droit d'affichage de la colonne indicateur de lettrage.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType> DroitColonneIndicateurLettrageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, RightType>("DroitColonneIndicateurLettrage");
        
        /// <summary>
        /// Gets or sets whether the devise is present on the selection.
        /// </summary>
        /// <value>The display of currency column.</value>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> EstPresentDeviseProperty =
           new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("EstPresentDevise");

        /// <summary>
        /// Gets or sets whether the devise code column is visible in DsFS.
        /// </summary>
        /// <value>The display of code currency column.</value>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> EstColonneCodeDeviseVisibleDsFSProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("EstColonneCodeDeviseVisibleDsFS");

        /// <summary>
        /// Gets or sets whether the rate change column is visible in DsFS.
        /// </summary>
        /// <value>The display of rate change column.</value>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> EstColonneTauxChangeVisibleDsFSProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("EstColonneTauxChangeVisibleDsFS");

        /// <summary>
        /// Gets or sets whether the currency debit amount column is visible in DsFS.
        /// </summary>
        /// <value>The display of currency debit amount column.</value>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> EstColonneMontantDebitDeviseVisibleDsFSProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("EstColonneMontantDebitDeviseVisibleDsFS");

        /// <summary>
        /// Gets or sets whether the currency credit amount column is visible in DsFS.
        /// </summary>
        /// <value>The display of currency credit amount column.</value>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> EstColonneMontantCreditDeviseVisibleDsFSProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("EstColonneMontantCreditDeviseVisibleDsFS");


        /// <summary>
        /// Indique si l'UI doit posséder le visa Isarevise
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> PossedeVisaIsareviseProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("PossedeVisaIsarevise");

        /// <summary>
        /// Indique si l'UI doit posséder le lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> PossedeLettrageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("PossedeLettrage");

        /// <summary>
        /// Etat de la supervisa
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, EtatVisa> EtatSupervisaProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, EtatVisa>("EtatSupervisa");

        /// <summary>
        /// Texte de l'infobulle du visa
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, string> InfobulleVisaProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, string>("InfobulleVisa");

        /// <summary>
        /// Icone du document associé
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, ImageSource> IconeDocAssocieProperty =
           new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, ImageSource>("IconeDocAssocie");

        /// <summary>
        /// Icone du visa
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, ImageSource> IconeVisaProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, ImageSource>("IconeVisa");

        /// <summary>
        /// Icone de la supervisa
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, ImageSource> IconeSupervisaProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, ImageSource>("IconeSupervisa");
 
        /// <summary>
        ///Indique si le compte est lettrable
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> CompteLettrableProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("CompteLettrable");

        /// <summary>
        ///Visibilité du ruban de lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility> VisibiliteRubanLettrageProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility>("VisibiliteRubanLettrage");

        /// <summary>
        ///Visibilité de la ligne de lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility> VisibiliteLigneLettrageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility>("VisibiliteLigneLettrage");

        /// <summary>
        /// Indique si le ruban de lettrage est dans un état sélectionné
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> SelectionRubanLettrageProperty =
           new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("SelectionRubanLettrage");

        /// <summary>
        /// Le total au débit demandé au lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, decimal?> TotalLettrageDebitProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, decimal?>("TotalLettrageDebit");

        /// <summary>
        /// Le total au crédit demandé au lettrage
        /// </summary>
    public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, decimal?> TotalLettrageCreditProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, decimal?>("TotalLettrageCredit");

        /// <summary>
        /// L'écart au débit et au crédit demandé au lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, decimal?> EcartLettrageProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, decimal?>("EcartLettrage");

        /// <summary>
        /// Etat de lettrage de la sélection.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, EtatLettrage> SelectionEtatLettrageProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, EtatLettrage>("SelectionEtatLettrage");
       

        /// <summary>
        /// Indique si l'assistant de rapprochement peut être activé en se basant sur l'entrée en cours
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> EstAssistantRapprochementActifProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("EstAssistantRapprochementActif");

        

        #region PointageLettrage


     /// <summary>
        ///Indique si le panel de points est visible
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility> VisibilitePanelPointageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility>("VisibilitePanelPointage");

        /// <summary>
        /// Indique si le ruban de points est visible
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility> VisibiliteRubanPointageProperty =
            new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, Visibility>("VisibiliteRubanPointage");

        /// <summary>
        /// Indique si le ruban de points est dans un état sélectionné
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool> SelectionRubanPointageProperty =
          new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewValueProperty<ConsultationGLModule, bool>("SelectionRubanPointage");

        #endregion


        #region ViewCommand

        /// <summary>
        /// Lettrage partiel
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> LettrerPartiellementCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("LettrerPartiellementCommand", LettrerPartiellementCommandProperty_Execute);

        /// <summary>
        /// Viser le compte
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> ViserCompteCommandProperty =
           new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("ViserCompteCommand", ViserCompteCommandProperty_Execute, ViserCompteCommandProperty_CanExecute);


        /// <summary>
        /// Délettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> DelettrerCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("DelettrerCommand", DelettrerCommandProperty_Execute);

        /// <summary>
        /// Lettrage avec écart
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> LettrerEcartCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("LettrerEcartCommand", LettrerEcartCommandProperty_Execute);


        /// <summary>
        /// Lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> LettrerCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("LettrerCommand", LettrerCommandProperty_Execute);

        /// <summary>
        /// Modification du lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> ModifierLettrageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("ModifierLettrageCommand", ModifierLettrageCommandProperty_Execute);

        /// <summary>
        /// Annule la modification du lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> AnnulerModificationLettrageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("AnnulerModificationLettrageCommand", AnnulerModificationLettrageCommandProperty_Execute, AnnulerModificationLettrageCommandProperty_CanExecute);

        /// <summary>
        /// Selection du lettrage manuelle
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> SelectionnerLettrageMvtNonLettreCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("SelectionnerLettrageMvtNonLettreCommand", SelectionnerLettrageMvtNonLettreCommandProperty_Execute);

        /// <summary>
        /// Déselectionne le lettrage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> DeselectionnerLettrageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("DeselectionnerLettrageCommand", DeselectionnerLettrageCommandProperty_Execute);


        /// <summary>
        /// Lettrage automatique depuis lignes
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> LettrerLigneCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("LettrerLigneCommand", LettrerLigneCommandProperty_Execute);


        /// <summary>
        /// Commande enregistrer le pointage 
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> EnregistrerPointageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("EnregistrerPointageCommand", EnregistrerPointageCommandProperty_Execute, EnregistrerPointageCommandProperty_CanExecute);


        /// <summary>
        /// Selectionner Mouvements non Pointés
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> SelectionnerMouvementsNonPointesCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("SelectionnerMouvementsNonPointesCommand", SelectionnerMouvementsNonPointesCommandProperty_Execute);

        /// <summary>
        /// Annuler des pointages
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> AnnulerPointageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("AnnulerPointageCommand", AnnulerPointageCommandProperty_Execute);

        /// <summary>
        /// Pointer
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> PointerCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("PointerCommand", PointerCommandProperty_Execute, PointerCommandProperty_CanExecute);

        /// <summary>
        /// Modifier Date de pointage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> ModifierPointageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("ModifierPointageCommand", ModifierPointageCommandProperty_Execute, ModifierPointageCommandProperty_CanExecute);

        /// <summary>
        /// AnnuleSelectionPointage
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> AnnulerSelectionPointageCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("AnnulerSelectionPointageCommand", AnnulerSelectionPointageCommandProperty_Execute);

        /// <summary>
        /// Modifier Rapprochement
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> ModifierRapprochementCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("ModifierRapprochementCommand", ModifierRapprochementCommandProperty_Execute);
        #endregion
        /// <summary>
        /// Commande d'impression du compte
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> ImprimerCompteCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("ImprimerCompteCommand", ImprimerCompteCommandProperty_Execute);

        /// <summary>
        /// Commande de recherche d'ecriture par montant
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> RechercherEcritureParMontantCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("RechercherEcritureParMontantCommand", RechercherEcritureParMontantCommandProperty_Execute, RechercherEcritureParMontantCommandProperty_CanExecute);

   #region SaisieVisa
        /// <summary>
        /// Associer un document au compte de l'exercice
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> AssocierDocumentCptExoCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("AssocierDocumentCptExoCommand", AssocierDocumentCptExoCommandProperty_Execute, AssocieDocumentCptExoCommandProperty_CanExecute);

        /// <summary>
        /// Visualiser le document associé au compte de l'exercice
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule> VisualiserDocumentCptExoCommandProperty =
         new ViewBase<ItemOfEntity<ConsultationGLUI>>.ViewCommandProperty<ConsultationGLModule>("VisualiserDocumentCptExoCommand", VisualiserDocumentCptExoCommandProperty_Execute, VisualiserDocumentCptExoCommandProperty_CanExecute);
                #endregion
    }

}
