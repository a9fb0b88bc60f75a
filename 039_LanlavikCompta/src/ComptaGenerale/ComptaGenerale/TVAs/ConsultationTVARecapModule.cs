/*
 * Shows the VAT return summary for one declaration, with filtered, totalled synthesis rows and
 * commands to recalculate, edit prior amounts and open the journal detail. The constructor hooks
 * two events. One is the change of the "not excluded" filter flag, which re-filters the synthesis
 * list through FiltrerListeSynthese and refreshes its totals. The other is the initialization of a
 * declaration view, which sets AfficherInfosBtoC from the loaded VAT codes. That flag then drives
 * both the B2C column visibility and the wording of the balance sentence, and the commands
 * recalculate or reload through base-class methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVARecap;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Data.PropertyDescription;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
  public class ConsultationTVARecapModule : CalculDeclarationTVAModuleBase<FiltreConsultationTVARecapUI,
                                                                            FiltreConsultationTVARecapUIView> {
    #region Déclaration des commandes du module

    /// <summary>
    /// Permet de lancer la commande de recalcul du journal TVA.
    /// </summary>
    public static readonly ViewCommandProperty<ConsultationTVARecapModule> LancerRecalculerCommandProperty =
        new ViewCommandProperty<ConsultationTVARecapModule>("LancerRecalculerCommand",
                                                            LancerRecalculerCommand_Execute,
                                                            LancerRecalculerCommand_CanExecute,
                                                             new ExtendedKeyGesture(System.Windows.Input.Key.F5));

    /// <summary>
    /// Permet de lancer la commande pour modifier les montants antérieurs.
    /// </summary>
    public static readonly ViewCommandProperty<ConsultationTVARecapModule> ModifierMontantsAnterieursCommandProperty =
        new ViewCommandProperty<ConsultationTVARecapModule>("ModifierMontantsAnterieursCommand",
                                                            ModifierMontantsAnterieursCommandProperty_Execute,
                                                            ModifierMontantsAnterieursCommandProperty_CanExecute);

    /// <summary>
    /// Permet de lancer la commande pour accéder au détail du journal Tva.
    /// </summary>
    public static readonly ViewCommandProperty<ConsultationTVARecapModule> LancerDetailCalculCommandProperty =
        new ViewCommandProperty<ConsultationTVARecapModule>("LancerDetailCalculCommand",
                                                            LancerDetailCalculCommand_Execute,
                                                            LancerDetailCalculCommand_CanExecute);

    #endregion Déclaration des commandes du module

    #region Constructeur

    /// <summary>
    /// Both subscriptions are made here, before any declaration is loaded, so the filter and B2C
    /// defaults react from the first load onward.
    /// </summary>
    public ConsultationTVARecapModule() {
      FiltreConsultationTVARecapUIView.AfficherNonExcluDeclProperty.Changed += AfficherNonExcluDeclProperty_Changed;
      DeclarationTVAUIView.DeclarationTVAUIViewInstance.Initialized += DeclarationTVAUIViewInstance_Initialized;
      this.ChargeRecap = true;
    }
    #endregion Constructeur

    #region Implémentation de méthodes de CalculDeclarationTVAModuleBase

    protected override FiltreConsultationTVARecapUI CreerFiltreEntity() {
      return FiltreConsultationTVARecapUIRules.InitialiserFiltreUi();
    }

    /// <summary>
    /// The module loads declarations at the synthesis level.
    /// </summary>
    protected override NiveauContenuDeclarationTVA NiveauContenuChargement {
      get {
        return NiveauContenuDeclarationTVA.DeclarationTVASynthese;
      }
    }

    /// <summary>
    /// The IsInitialized guard means the five sums and the grouping tree are registered only once
    /// per synthesis list; later calls do nothing.
    /// </summary>
    protected override void InitialiserDataTotal() {
      var listeSynthese = this.CurrentItem.ListeSynthese;
      if (!listeSynthese.DataTotal.IsInitialized) {
        listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantHTRecapProperty.Name);
        listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantTVARecapProperty.Name);
        listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.TauxCalculRecapProperty.Name);
        listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.MontantTVARecapBtoCProperty.Name);
        listeSynthese.DataTotal.AddSum(DeclarationTVASyntheseUIView.TauxCalculRecapBtoCProperty.Name);

        // Totals are grouped on the "OrdreTypeCodeTVA" field, and InitTotals is called only after
        // the sums and the tree are declared.
        listeSynthese.DataTotal.InitTree("OrdreTypeCodeTVA");
        listeSynthese.InitTotals();
      }
    }
    #endregion Implémentation de méthodes de CalculDeclarationTVAModuleBase

    #region Méthodes d'événements

    /// <summary>
    /// Switching Filtered off and back on makes the list evaluate FiltrerListeSynthese again with
    /// the new flag value.
    /// </summary>
    private void AfficherNonExcluDeclProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationTVARecapUI, FiltreConsultationTVARecapUIView, bool?> e) {
      // On applique le filtre sur la liste des synthèses.
      this.CurrentItem.ListeSynthese.Filtered = false;
      this.CurrentItem.ListeSynthese.Filtered = true;
      // Totals are recomputed only when the list carries a data total, so they match the newly
      // visible rows; the selection then moves to the first remaining row.
      if (this.CurrentItem.ListeSynthese.HasDataTotal) {
        this.CurrentItem.ListeSynthese.InitTotals();
      }
      this.CurrentItem.ListeSynthese.MoveCurrentToFirst();
    }

    /// <summary>
    /// Evénement levé lors de l'initialisation de l'instance de la vue de la déclaration.
    /// On va renseigner la valeur par défaut de la propriété AfficherInfosBtoC
    /// </summary>
    private void DeclarationTVAUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DeclarationTVAUI, DeclarationTVAUIView> e) {
      RenseignerValeurParDefautAfficherInfosBtoC(e.EntityView);
    }
    #endregion Méthodes d'événements

    #region Implémentation des commandes du module

    [DependOn("EstPossibleReCalculerJournalTVA")]
    public ViewCommand LancerRecalculerCommand {
      get {
        return this.GetValue(LancerRecalculerCommandProperty);
      }
    }

    /// <summary>
    /// The flag EstPossibleReCalculerJournalTVA is named in DependOn, so the command's state is
    /// re-queried when it changes.
    /// </summary>
    private static void LancerRecalculerCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVARecapModule> e) {
      e.CanExecute = e.EntityView.EstPossibleReCalculerJournalTVA;
    }

    private static void LancerRecalculerCommand_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVARecapModule> e) {
      e.EntityView.Recalculer(true);
    }

    [DependOn("CurrentItem.ModeCalcul")]
    [DependOn("CurrentItem.EtatDecl")]
    [DependOn("CurrentItem.EstIndependanteDerniereDecl")]
    [DependOn("CurrentItem.IsInitialized")]
    public ViewCommand ModifierMontantsAnterieursCommand {
      get {
        return this.GetValue(ModifierMontantsAnterieursCommandProperty);
      }
    }

    /// <summary>
    /// A null current item disables the command, and a null EstIndependanteDerniereDecl counts as
    /// false.
    /// </summary>
    private static void ModifierMontantsAnterieursCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVARecapModule> e) {
      e.CanExecute = e.EntityView.CurrentItem != null &&
          DeclarationTVAUIRules.EstPossibleAccederSaisieMontantsAnterieurs(
                                  e.EntityView.CurrentItem.EstIndependanteDerniereDecl.GetValueOrDefault(),
                                  e.EntityView.CurrentItem.EtatDecl,
                                  e.EntityView.CurrentItem.ModeCalcul);
    }

    private static void ModifierMontantsAnterieursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVARecapModule> e) {
      // Nothing happens unless the dialog reports a modification; when it does, the declaration is
      // recalculated and then reloaded by dossier, fiscal year and id so the screen shows the
      // saved amounts.
      if (SaisieMontantsAnterieursDeclarationTVAFormProxy.Instance.ShowDialogAvecRetourDeModif(e.EntityView.CurrentItem.Entity)) {
        e.EntityView.Recalculer(true);
        e.EntityView.ChargerDeclaration(e.EntityView.CurrentItem.DossierId,
                                        e.EntityView.CurrentItem.ExerciceId,
                                        e.EntityView.CurrentItem.Id);
      }
    }

    [DependOn("CurrentItem.ListeSynthese[AnyItems].IsSelected")]
    public ViewCommand LancerDetailCalculCommand {
      get {
        return this.GetValue(LancerDetailCalculCommandProperty);
      }
    }

    /// <summary>
    /// This reads CurrentEntity.ModeCalcul directly; whether the journal detail may be opened
    /// depends only on the calculation mode.
    /// </summary>
    private static void LancerDetailCalculCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationTVARecapModule> e) {
      e.CanExecute = CalculDeclarationTVAUIRules.AccederDetailJournal(e.EntityView.CurrentEntity.ModeCalcul);
    }

    private static void LancerDetailCalculCommand_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationTVARecapModule> e) {
      // The wait status is always cleared in the finally block, even if building the parameter or
      // showing the form throws.
      Wait.EnableWaitStatus();
      try {
        if (e.EntityView.CurrentItem != null) {
          var itemCourant = e.EntityView.CurrentItem;

          // Gestion du Code TVA et du Taux
          var recapCourant = itemCourant.ListeSynthese;
          // With no synthesis list or no selected row, the VAT code and rate stay null and are
          // passed to the detail form as null.
          Guid? tvaId = null;
          decimal? tauxTva = null;
          if (recapCourant != null && recapCourant.CurrentItem != null) {
            tvaId = recapCourant.CurrentItem.TVAId;
            tauxTva = recapCourant.CurrentItem.Taux;
          }

          // The detail is always opened with EstAvecEcart set to false.
          var parametre = new ParametreDeclarationTVACodeTauxEcart() {
            DossierId = itemCourant.DossierId,
            ExerciceId = itemCourant.ExerciceId,
            DeclarationTVAId = itemCourant.Id,
            EstAvecEcart = false,
            TvaId = tvaId,
            TauxTva = tauxTva
          };

          var parametreContexte = new ContexteInformationBase<ParametreDeclarationTVACodeTauxEcart>(parametre);
          ConsultationDetailJournalTVAFormProxy.Instance.Show(parametreContexte);
        }
      } finally {
        Wait.DisableWaitStatus();
      }
    }
    #endregion Implémentation des commandes du module


    /// <summary>
    /// Only a flag value of true filters anything. Then a row is rejected when its VAT operation
    /// type is marked EstExcluDeclaration, and a row with no operation type is kept. With false or
    /// null, every row is accepted.
    /// </summary>
    protected override void FiltrerListeSynthese(PreviewFilterEventArgs<DeclarationTVASyntheseUIView> e) {
      bool result = true;

      TVA tva = e.EntityView.TVA;

      if (this.Filtres.AfficherNonExcluDecl == true) {
        if (tva.TypeOperationTVA != null) {
          result = !tva.TypeOperationTVA.EstExcluDeclaration;
        }

        e.Accept = result;

      } else {
        e.Accept = true;
      }
    }

    #region BtoC
    /// <summary>
    /// Retourne la visibilité des colonnes BtoC selon la valeur de AfficherInfosBtoC.
    /// </summary>
    [DependOn("AfficherInfosBtoC")]
    public Visibility ColonnesBtoCVisibility {
      // Collapsed is used rather than Hidden, so hidden B2C columns also take no layout space.
      get {
        if (this.AfficherInfosBtoC == true) {
          return Visibility.Visible;
        } else {
          return Visibility.Collapsed;
        }
      }
    }
    #endregion BtoC


    /// <summary>
    /// Propriété qui permet d'obtenir la phrase descriptive du solde d'une déclaration
    /// </summary>
    [DependOn("CurrentItem.MontantSoldeRecap")]
    [DependOn("AfficherInfosBtoC")]
    public string PhraseSoldeRecap {
      // The label key is chosen by AfficherInfosBtoC, giving either "balance excluding B2C" or the
      // plain balance. The output is "<label> <balance phrase> : " in the current culture, and an
      // empty string when there is no current item.
      get {
        if (this.CurrentItem != null) {
          string cle;
          if (this.AfficherInfosBtoC == true) {
            // solde TVA hors B to C
            cle = "ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.SoldeTVAHorsBtoC";
          } else {
            cle = "ComptaGenerale.ComptaGenerale.TVAs.Views.DeclarationTVAUIView.SoldeTVA";
          }
          return string.Format(CultureInfo.CurrentCulture, "{0} {1} : ",
            ApplicationResources.Instance.GetString(cle),
            CalculDeclarationTVAUIRules.PhraseSoldeRecap(this.CurrentItem.MontantSoldeRecap));
        } else {
          return string.Empty;
        }
      }
    }
    #region Gestion des messages des événements

    /// <summary>
    /// A received notification triggers Recalculer(false), while the two recalculation commands
    /// call Recalculer(true).
    /// </summary>
    protected override void RecalculerRechargerOnMesgRecuEvent(TraiterMessagesNotificationRecusEventArgs e) {
      Recalculer(false);
    }
    #endregion


    #region BtoC

    /// <summary>
    /// Renseigner la valeur par défaut de la propriété AfficherInfosBtoC
    /// </summary>
    private void RenseignerValeurParDefautAfficherInfosBtoC(DeclarationTVAUIView declarationTVAUIView) {
      // The flag defaults to false. The VAT list is loaded only when the view exists and its
      // synthesis list has items, and a failed load leaves it false. The property is assigned on
      // every call, which replaces any earlier value.
      bool afficherInfosBtoC = false;
      if (declarationTVAUIView != null && declarationTVAUIView.Entity.ListeSynthese.IsNotNullOrEmpty()) {
        BusinessResult<IEnumerable<Parametrages.TVA>> listeResult = TVADataProvider.ChargerListeTva(ClientContext.Current.DomainId, declarationTVAUIView.DossierId, declarationTVAUIView.ExerciceId);
        if (CheckBusinessResult(listeResult)) {
          afficherInfosBtoC = DeclarationTVAUIRules.DeterminerAffichageInfosBtoC(declarationTVAUIView.Entity, listeResult.Value);
        }
      }

      this.AfficherInfosBtoC = afficherInfosBtoC;
    }

    public static readonly ViewValueProperty<ConsultationTVARecapModule, bool> AfficherInfosBtoCProperty =
              new ViewValueProperty<ConsultationTVARecapModule, bool>("AfficherInfosBtoC");

    public bool AfficherInfosBtoC {
      get {
        return this.GetValue(AfficherInfosBtoCProperty);
      }
      set {
        this.SetValue(AfficherInfosBtoCProperty, value);
      }
    }
    #endregion BtoC
  }
}
