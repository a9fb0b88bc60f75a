namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  #region Using declarations

  using System;
  using System.Data;
  using System.Globalization;
  using System.Windows.Input;
  using Lanlavik;
  using Lanlavik.Compta.ComptaGenerale;
  using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
  using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
  using Lanlavik.ComponentModel;
  using Lanlavik.Data;
  using Lanlavik.Rights;
  using Lanlavik.Windows;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.Internal;
  using Lanlavik.Windows.Data.PropertyDescription;
  using Lanlavik.Windows.Input;

  #endregion
  /// <summary>
  /// Classe de base du module de saisie des écritures qui n'est pas définie dans le CAT.
  /// </summary>
  public abstract partial class SaisieEcrituresModuleBase :
                                                   UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>,
                                                   Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.ISaisieEcrituresModule,
                                                   INotificationModule,
                                                   IVueModule
  {
    /// <summary>État permettant de finir l'initialisation suite à un changement d'exercice de travail.</summary>
    public static readonly State InitialisationSuiteChangementExo = new State("InitialisationSuiteChangementExo");
    
    /// <summary>Etat de renumérotation des mouvements en cours.</summary>
    /// <remarks>
    /// Passage en mode asynchrone pour la renumérotation d'écritures.
    /// </remarks>
    public static readonly State RenumerotationMvtEnCours = new State("RenumerotationMvtEnCours");
    
    /// <summary>Etat d'initialisation d'une duplication ou d'un modèle en cours.</summary>
    private static readonly State _initialisationDuplicationOuModeleEnCours = new State("_initialisationDuplicationOuModeleEnCours");
    
    /// <summary>Etat d'initialisation d'une création de saisie sur document.</summary>
    private static readonly State _initialisationCreationSaisieSurDocument = new State("InitialisationCreationSaisieSurDocument");

    /// <summary>Liste de propriétés de la vue "GrilleEcrituresMouvementRightType".</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, RightType> GrilleEcritureMvtRightTypeProperty =
      new ViewValueProperty<SaisieEcrituresModuleBase, RightType>("GrilleEcritureMvtRightType");

    /// <summary>Liste de propriétés de la vue "DroitGlobalSaisieRightType".</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, RightType> DroitGlobalSaisieProperty =
      new ViewValueProperty<SaisieEcrituresModuleBase, RightType>("DroitGlobalSaisie", RightType.Update);

    /// <summary>Liste de propriétés de la vue "JournalMaitreId".</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, Guid> JournalMaitreIdProperty =
      new ViewValueProperty<SaisieEcrituresModuleBase, Guid>("JournalMaitreId");

    /// <summary>Description du cache des comptes des journaux SAC.</summary>
    private static CacheDescription<EntityKey, BalanceCompte> CacheDescription = new CacheDescription<EntityKey, BalanceCompte>(ObjectScope.Context);

    /// <summary>Liste de propriétés de la vue "TitreForm".</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, String> TitreFormProperty =
      new ViewValueProperty<SaisieEcrituresModuleBase, String>("TitreForm");

    /// <summary>Liste de commandes de la vue "SolderEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> SolderEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("SolderEcritureCommand", SolderEcritureCommandProperty_Execute, SolderEcritureCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F11));

    /// <summary>Liste de commandes de la vue "ValiderEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> ValiderEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("ValiderEcritureCommand", ValiderEcritureCommandProperty_Execute, ValiderEcritureCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F12, ModifierKeys.Shift, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.MajF12", CultureInfo.CurrentUICulture)));

    /// <summary>Liste de commandes de la vue "DesactiverValidationAutoCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> DesactiverValidationAutoCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("DesactiverValidationAutoCommand", DesactiverValidationAutoCommandProperty_Execute, DesactiverValidationAutoCommandProperty_CanExecute, CanExecuteTrigger.Explicit, new ExtendedKeyGesture(Key.F12));

    /// <summary>Liste de commandes de la vue "SupprimerEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> SupprimerEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("SupprimerEcritureCommand", SupprimerEcritureCommandProperty_Execute);

    /// <summary>Liste de commandes de la vue "ChoixQualifiantMouvementCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> ChoixQualifiantMouvementCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("ChoixQualifiantMouvementCommand", ChoixQualifiantMouvementCommandProperty_Execute, ChoixQualifiantMouvementCommandProperty_CanExecute, new ExtendedKeyGesture(Key.Q, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "EclaterMontantCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> EclaterMontantCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("EclaterMontantCommand", EclaterMontantCommandProperty_Execute, EclaterMontantCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F10));

    /// <summary>Liste de commandes de la vue "AffecterReglementCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> AffecterReglementCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("AffecterReglementCommand", AffecterReglementCommandProperty_Execute, AffecterReglementCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

    /// <summary>Liste de commandes de la vue "EcheancesCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> EcheancesCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("EcheancesCommand", EcheancesCommandProperty_Execute, EcheancesCommandProperty_CanExecute, CanExecuteTrigger.Explicit, new ExtendedKeyGesture(Key.F10, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "SaisieEmpruntCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> SaisieEmpruntCommandProperty =
        new ViewCommandProperty<SaisieEcrituresModuleBase>("SaisieEmpruntCommand", SaisieEmpruntCommandProperty_Execute, SaisieEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

    /// <summary>Liste de commandes de la vue "RembourserEmpruntCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> RembourserEmpruntCommandProperty =
        new ViewCommandProperty<SaisieEcrituresModuleBase>("RembourserEmpruntCommand", RembourserEmpruntCommandProperty_Execute, RembourserEmpruntCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

    /// <summary>Liste de commandes de la vue "RembourserContratCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> RembourserContratCommandProperty =
        new ViewCommandProperty<SaisieEcrituresModuleBase>("RembourserContratCommand", RembourserContratCommandProperty_Execute, RembourserContratCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

    /// <summary>Liste de commandes de la vue "SaisirRepartitionAnalytiqueCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> SaisirRepartitionAnalytiqueCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("SaisirRepartitionAnalytiqueCommand", SaisirRepartitionAnalytiqueCommandProperty_Execute, SaisirRepartitionAnalytiqueCommandProperty_CanExecute, CanExecuteTrigger.Explicit, new ExtendedKeyGesture(Key.F8));

    /// <summary>Liste de commandes de la vue "ChargesPriveCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> ChargesPriveCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("ChargesPriveCommand", ChargesPriveCommandProperty_Execute, ChargesPriveCommandProperty_CanExecute, CanExecuteTrigger.Explicit, new ExtendedKeyGesture(Key.F9, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "CreerModeleEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> CreerModeleEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("CreerModeleEcritureCommand", CreerModeleEcritureCommandProperty_Execute, CreerModeleEcritureCommandProperty_CanExecute);

    /// <summary>Liste de commandes de la vue "ChargerModeleEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> ChargerModeleEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("ChargerModeleEcritureCommand", ChargerModeleEcritureCommandProperty_Execute, ChargerModeleEcritureCommandProperty_CanExecute);

    /// <summary>Etat permettant de signaler que l'on est en attente d'initialisation de l'entité Ecriture.</summary>
    public static readonly State InjectionModele = new State("InjectionModele");

    /// <summary>Liste de commandes de la vue "ImprimerEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> ImprimerEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("ImprimerEcritureCommand", ImprimerEcritureCommandProperty_Execute);

    /// <summary>Liste de commandes de la vue "ModifierEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> ModifierEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("ModifierEcritureCommand", ModifierEcritureCommandProperty_Execute);

    /// <summary>Liste de commandes de la vue "AnnulerEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> AnnulerEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("AnnulerEcritureCommand", AnnulerEcritureCommandProperty_Execute);

    /// <summary>Liste de commandes de la vue "OuvrirGrandLivreDepuisEcriCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirGrandLivreDepuisEcriCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirGrandLivreDepuisEcriCommand", OuvrirGrandLivreDepuisEcriCommandProperty_Execute, OuvrirGrandLivreDepuisEcriCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F9), new ExtendedKeyGesture(Key.G, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "OuvrirGrandLivreDepuisMvtCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirGrandLivreDepuisMvtCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirGrandLivreDepuisMvtCommand", OuvrirGrandLivreDepuisMvtCommandProperty_Execute, OuvrirGrandLivreDepuisMvtCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F9), new ExtendedKeyGesture(Key.G, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "OuvrirGrandLivreDepuisRubanCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirGrandLivreDepuisRubanCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirGrandLivreDepuisRubanCommand", OuvrirGrandLivreDepuisRubanCommandProperty_Execute, OuvrirGrandLivreDepuisRubanCommandProperty_CanExecute, new ExtendedKeyGesture(Key.F9));

    /// <summary>Liste de commandes de la vue "OuvrirParametragePCDepuisMvtCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirParametragePCDepuisMvtCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirParametragePCDepuisMvtCommand", OuvrirParametragePCDepuisMvtCommandProperty_Execute, new ExtendedKeyGesture(Key.K, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "OuvrirParametragePCDepuisEcriCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirParametragePCDepuisEcriCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirParametragePCDepuisEcriCommand", OuvrirParametragePCDepuisEcriCommandProperty_Execute, new ExtendedKeyGesture(Key.K, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "OuvrirRechercheDepuisEcriCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirRechercheDepuisEcriCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirRechercheDepuisEcriCommand", OuvrirRechercheDepuisEcriCommandProperty_Execute, new ExtendedKeyGesture(Key.F, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "OuvrirRechercheDepuisMvtCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirRechercheDepuisMvtCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirRechercheDepuisMvtCommand", OuvrirRechercheDepuisMvtCommandProperty_Execute, new ExtendedKeyGesture(Key.F, ModifierKeys.Control));

    /// <summary>Liste de commandes de la vue "DupliquerEcritureCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> DupliquerEcritureCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("DupliquerEcritureCommand", DupliquerEcritureCommandProperty_Execute);

    /// <summary>Liste de commandes de la vue "OuvrirCessionImmoCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> OuvrirCessionImmoCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("OuvrirCessionImmoCommand", OuvrirCessionImmoCommandProperty_Execute, OuvrirCessionImmoCommandProperty_CanExecute);

    /// <summary>Liste de commandes de la vue "VisualiserCptCommentaireCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> VisualiserCptCommentaireCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("VisualiserCptCommentaireCommand", VisualiserCptCommentaireCommandProperty_Execute);

    /// <summary>Propriété InfosComplementairesVisible.</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, Boolean> InfosComplementairesVisibleProperty =
    new ViewValueProperty<SaisieEcrituresModuleBase, Boolean>("InfosComplementairesVisible", true);

    /// <summary>Liste de commandes de la vue "TransfertLibelleAutoCommand".</summary>
    public static readonly ViewCommandProperty<SaisieEcrituresModuleBase> TransfertLibelleAutoCommandProperty =
      new ViewCommandProperty<SaisieEcrituresModuleBase>("TransfertLibelleAutoCommand", TransfertLibelleAutoCommandProperty_Execute, TransfertLibelleAutoCommandProperty_CanExecute, CanExecuteTrigger.Explicit, new ExtendedKeyGesture(Key.F11, ModifierKeys.Control));

    /// <summary>Etat de recopie des propriétés conformément aux préférences utilisateur</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, State> RecopieVersLeBasPropEtatProperty =
      new ViewValueProperty<SaisieEcrituresModuleBase, State>("RecopieVersLeBasPropEtat");

    /// <summary>Liste des propriétés "DroitAffichageDeviseRightType".</summary>
    public static readonly ViewValueProperty<SaisieEcrituresModuleBase, RightType> AffichageDeviseRightTypeProperty =
      new ViewValueProperty<SaisieEcrituresModuleBase, RightType>("AffichageDeviseRightType");
  }
}
