/*
 * Holds the movement detail lines of a VAT declaration, shows them filtered on whether they
 * already carry a VAT code, and applies one chosen code and rate to the selected lines.
 * Initialiser must be called first: it stores the dossier, exercise, declaration and date, keeps
 * both lists, and loads the view. Setting CodeTVAAAffecter reloads TauxTVAAAffecter with the
 * code's single rate on the declaration date. AffecterCodeTVADesLignesSelectionnees writes the
 * code, rate and recomputed excluding-tax and VAT amounts into each selected line. It then saves
 * those lines, together with the earlier modified lines, through the declaration calculation
 * service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
  using System.Diagnostics.CodeAnalysis;
  using Lanlavik.Data;
  using Lanlavik.Progiciel.ServiceModel;
  using Lanlavik.Rights;
  using Lanlavik.ServiceModel;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  using Lanlavik.Windows.Input;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;

  /// <summary>
  /// Module représentant la réalisation d'une répartition de TVA sur les Tiers
  /// </summary>
  public class AffectationLotCodeTVAModule : UIListModule<DeclarationTVATiersMvtDetailUI, DeclarationTVATiersMvtDetailUIView>
  {
    #region Champs (2) 

    /// <summary>
    /// Lines changed before this dialog opened, resent with every save. At save time this field is
    /// replaced by a filtered copy, so the caller's list itself is not altered.
    /// </summary>
    private List<DeclarationTVATiersMvtDetailUI> _mouvementsModifies;
    /// <summary>
    /// Full set of lines from which each filter pass rebuilds the displayed list.
    /// </summary>
    private List<DeclarationTVATiersMvtDetailUI> _mouvementsCandidats;

    #endregion Champs

    #region Constructeurs (1) 

    /// <summary>
    /// Constructeur
    /// </summary>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    public AffectationLotCodeTVAModule()
    {
      // Ties the rate reload to every change of the code property, whether it comes from the
      // lookup or from code.
      CodeTVAAAffecterProperty.Changed += CodeTVAAAffecterProperty_Changed;
    }

    #endregion Constructeurs

    #region Propriétés (7) 

    /// <summary>
    /// Identifiant DossierId
    /// </summary>
    public Guid DossierId { get; set; }

    /// <summary>
    /// Identifiant ExerciceId
    /// </summary>
    public Guid ExerciceId { get; set; }

    /// <summary>
    /// Identifiant DeclarationTVAId
    /// </summary>
    public Guid DeclarationTVAId { get; set; }

    /// <summary>
    /// Date DateDeclarationTVA
    /// </summary>
    public DateTime DateDeclarationTVA { get; set; }

    /// <summary>
    /// Data provider
    /// </summary>
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S2771", Justification = "<OnlyInternal>")]
    protected TVADataProvider DataProviderTVA
    {
      [SuppressMessage("MaintainabilityRules", "SA1405:DebugAssertMustProvideMessageText", Justification = "<Pré-existant>")]
      get { return InstanceFor<TVADataProvider>(TVADataProvider.Description); }
    }

    /// <summary>
    /// Identifiant du code TVA à affecter
    /// </summary>
    public Guid? CodeTVAAAffecter
    {
      // Stored through the view-property system so that changes raise Changed and refresh the
      // bindings and ValidationRightType.
      get { return this.GetValue<Guid?>(CodeTVAAAffecterProperty); }
      set { this.SetValue(CodeTVAAAffecterProperty, value); }
    }

    /// <summary>
    /// Taux de TVA à affecter
    /// </summary>
    public decimal? TauxTVAAAffecter
    {
      get { return this.GetValue<decimal?>(TauxTVAAAffecterProperty); }
      set { this.SetValue(TauxTVAAAffecterProperty, value); }
    }

    /// <summary>
    /// Type de droit pour la validation des lignes sélectionnées
    /// </summary>
    [DependOn("CurrentItems.SelectedItems.Count")]
    [DependOn("CodeTVAAAffecter")]
    public RightType ValidationRightType
    {
      get
      {
        // Update only when at least one line is selected and a code is chosen. For example, with 3
        // lines selected and no code this returns ReadOnly. The DependOn attributes cause it to be
        // re-evaluated when either input changes.
        if(this.CurrentItems.SelectedItems.Count > 0 && this.CodeTVAAAffecter.HasValue == true)
        {
          return RightType.Update;
        }
        else
        {
          return RightType.ReadOnly;
        }
      }
    }

    /// <summary>
    /// Type de filtre sur le code TVA (avec ou sans)
    /// </summary>
    public ChoixAvecCodeTVA FiltreAvecCodeTVA
    {
      get { return this.GetValue<ChoixAvecCodeTVA>(FiltreAvecCodeTVAProperty); }
      set { this.SetValue(FiltreAvecCodeTVAProperty, value); }
    }

    /// <summary>
    /// Command AppliquerFiltreCommand
    /// </summary>
    public ViewCommand AppliquerFiltreCommand
    {
      get { return this.GetValue<ViewCommand>(AppliquerFiltreCommandProperty); }
    }

    #endregion Propriétés

    #region Méthodes privées statiques (3) 

    /// <summary>
    /// The command carries the module in its event arguments, so the static handler reruns the
    /// filter on that instance.
    /// </summary>
    private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AffectationLotCodeTVAModule> e)
    {
      e.EntityView.AfficherMvtATraiter();
    }

    /// <summary>
    /// Champs statique de bas niveau
    /// </summary>
    public static readonly ViewValueProperty<AffectationLotCodeTVAModule, Guid?> CodeTVAAAffecterProperty = new ViewValueProperty<AffectationLotCodeTVAModule, Guid?>("CodeTVAAAffecter");

    /// <summary>
    /// Champs statique de bas niveau
    /// </summary>
    public static readonly ViewValueProperty<AffectationLotCodeTVAModule, decimal?> TauxTVAAAffecterProperty = new ViewValueProperty<AffectationLotCodeTVAModule, decimal?>("TauxTVAAAffecter");

    /// <summary>
    /// Champs statique de bas niveau
    /// </summary>
    public static readonly ViewValueProperty<AffectationLotCodeTVAModule, ChoixAvecCodeTVA> FiltreAvecCodeTVAProperty = new ViewValueProperty<AffectationLotCodeTVAModule, ChoixAvecCodeTVA>("FiltreAvecCodeTVA", ChoixAvecCodeTVA.Sans);

    /// <summary>
    /// Champs statique de bas niveau
    /// </summary>
    public static readonly ViewCommandProperty<AffectationLotCodeTVAModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<AffectationLotCodeTVAModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);

    #endregion Méthodes privées statiques

    #region Méthodes (4) 

    /// <summary>
    /// Méthode permettant d'affecter le code TVA aux lignes sélectionnées
    /// </summary>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    public bool AffecterCodeTVADesLignesSelectionnees()
    {
      // Stays false on every path except a save that passes CheckBusinessResult.
      bool retour = false;

      // An empty selection or a missing code returns false without any service call.
      if (this.CurrentItems.SelectedItems.IsNotNullOrEmpty())
      {
        if (this.CodeTVAAAffecter.HasValue == true)
        {
          // The finally block clears the wait status even if loading, calculation or saving
          // throws.
          Wait.EnableWaitStatus();

          try
          {
            // The VAT code is loaded to read its generating event. A failed load stops here, and
            // no line is modified.
            BusinessResult<TVA> tvaResult = this.DataProviderTVA.ChargerTVA(this.DossierId, this.CodeTVAAAffecter.Value);

            if (this.CheckBusinessResult(tvaResult) == true)
            {
              bool estIgnore = false;
              // Lines are flagged as ignored unless the code's generating event is
              // TraitePaiements. A missing value counts as not TraitePaiements.
              if (!tvaResult.Value.FaitGenerateurTVA.HasValue || tvaResult.Value.FaitGenerateurTVA.Value != FaitGenerateurTVA.TraitePaiements)
              {
                estIgnore = true;
              }

              // Decimal count for rounding amounts, taken from the current dossier context and
              // passed to the calculation.
              short nbChiffreApresVirgule = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;
              // Copied into a new list so that adding the earlier modified lines later does not
              // touch the view's selection.
              List<DeclarationTVATiersMvtDetailUI> selection = this.CurrentItems.SelectedItems.Select(view => view.Entity).ToList();

              foreach (DeclarationTVATiersMvtDetailUI declarationTVATiersMvtDetailUI in selection)
              {
                // The rate may be null if the rate lookup failed. The other amounts are cleared
                // before the calculation so that the rule receives null for them.
                declarationTVATiersMvtDetailUI.TVAId = this.CodeTVAAAffecter.Value;
                declarationTVATiersMvtDetailUI.TauxTVA = this.TauxTVAAAffecter;
                declarationTVATiersMvtDetailUI.ModeTraitementEncais = ModeTraitementEncais.TauxTVAUnique;
                declarationTVATiersMvtDetailUI.MontantAutreCredit = null;
                declarationTVATiersMvtDetailUI.MontantAutreDebit = null;

                decimal? mtHTCredit;
                decimal? mtHTDebit;
                decimal? mtTVACredit;
                decimal? mtTVADebit;
                // Computes the excluding-tax and VAT debit and credit amounts from the line's
                // including-tax amounts and rate, rounded to nbChiffreApresVirgule decimals.
                CalculTVARules.CalculerMontantsHtTva(declarationTVATiersMvtDetailUI.TauxTVA, declarationTVATiersMvtDetailUI.MontantTTCDebit, declarationTVATiersMvtDetailUI.MontantTTCCredit,
                                              declarationTVATiersMvtDetailUI.MontantAutreDebit, declarationTVATiersMvtDetailUI.MontantAutreCredit,
                                              nbChiffreApresVirgule, out mtHTDebit, out mtHTCredit, out mtTVADebit, out mtTVACredit);
                declarationTVATiersMvtDetailUI.MontantHTDebit = mtHTDebit;
                declarationTVATiersMvtDetailUI.MontantHTCredit = mtHTCredit;
                declarationTVATiersMvtDetailUI.MontantTVADebit = mtTVADebit;
                declarationTVATiersMvtDetailUI.MontantTVACredit = mtTVACredit;
                declarationTVATiersMvtDetailUI.EstIgnore = estIgnore;
              }

              // Drops from the earlier modified lines any line whose movement id and detail id
              // both match a selected line. Each line is then sent once, with the values just
              // computed. This pruning stays in place even if the save below fails.
              this._mouvementsModifies = this._mouvementsModifies.Where(mvt => !selection.Any(s => s.DeclTVATiersMvtId.IsEqual(mvt.DeclTVATiersMvtId) && s.DeclTVATiersDetailId.IsEqual(mvt.DeclTVATiersDetailId))).ToList();

              if(this._mouvementsModifies.Count > 0)
              {
                // The payload now holds the newly assigned lines plus the remaining earlier
                // modifications.
                selection.AddRange(this._mouvementsModifies);
              }

              // Converts the UI lines into the movement objects that the service expects.
              List<DeclarationTVATiersMvt> mouvements = DeclarationTVATiersMvtDetailUITransformation.ListeDeclTVATiersMvtDetailUIVersListeDeclTVATiersMvt(selection);

              // Saves the split for the declaration, passing the dossier's account number length
              // and the installed licence country.
              if (this.CheckBusinessResult(ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.EnregistrerRepartitionTvaTiers(this.DossierId, this.DeclarationTVAId, mouvements,
                                                                                                  this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                                                  ClientContext.Current.InstalledLicence.Country)))
              {
                retour = true;
              }
            }
          }
          finally
          {
            Wait.DisableWaitStatus();
          }

        }
      }

      return retour;
    }

    /// <summary>
    /// Méthode permettant d'initialiser la vue
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier</param>
    /// <param name="exerciceId">Identifiant d'exercice</param>
    /// <param name="declarationTVAId">Identifiant de la déclaration de TVA</param>
    /// <param name="dateDeclaration">Date de la déclaration de TVA</param>
    /// <param name="mouvementsCandidats">Mouvements à afficher</param>
    /// <param name="mouvementsModifies">Mouvements modifiés</param>
    /// <param name="triParDefaut">Tri par defaut</param>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    public void Initialiser(Guid dossierId, Guid exerciceId, Guid declarationTVAId, DateTime dateDeclaration, List<DeclarationTVATiersMvtDetailUI> mouvementsCandidats, List<DeclarationTVATiersMvtDetailUI> mouvementsModifies, SortDescriptionCollection triParDefaut)
    {
      // These values are read later by the lookups, the rate reload and the save.
      this.DossierId = dossierId;
      this.ExerciceId = exerciceId;
      this.DeclarationTVAId = declarationTVAId;
      this.DateDeclarationTVA = dateDeclaration;
      // Both lists are kept by reference, not copied.
      this._mouvementsModifies = mouvementsModifies;
      this._mouvementsCandidats = mouvementsCandidats;
      
      // The default sort is added before the first load, so the initial display is already sorted.
      this.CurrentItems.SortDescriptions.AddRange(triParDefaut);

      // Loads the first view using the filter default, which is Sans.
      this.AfficherMvtATraiter();
    }

    /// <summary>
    /// Méthde permettant d'afficher les mouvements à traiter
    /// </summary>
    public void AfficherMvtATraiter()
    {
      Wait.EnableWaitStatus();

      try
      {
        List<DeclarationTVATiersMvtDetailUI> mvtAAficher = null;
        // Sans keeps lines with no code, Avec keeps lines that have one, and any other value shows
        // all the candidates.
        if (this.FiltreAvecCodeTVA == ChoixAvecCodeTVA.Sans)
        {
          mvtAAficher = this._mouvementsCandidats.Where(mvt => mvt.TVAId.HasValue == false).ToList();
        }
        else if (this.FiltreAvecCodeTVA == ChoixAvecCodeTVA.Avec)
        {
          mvtAAficher = this._mouvementsCandidats.Where(mvt => mvt.TVAId.HasValue == true).ToList();
        }
        else
        {
          // All lines are shown, using the candidate list itself.
          mvtAAficher = this._mouvementsCandidats;
        }

        // Replaces the listed entities with the filtered lines, so the earlier selection is lost.
        this.CurrentEntities.LoadFrom(mvtAAficher);

        // Every displayed line starts selected, so OK applies to all of them unless the user
        // deselects some.
        this.CurrentItems.SelectAll();
      }
      finally
      {
        Wait.DisableWaitStatus();
      }
    }

    /// <summary>
    /// Méthode chargeant le taux de TVA unique du code TVA sélectionné
    /// </summary>
    /// <param name="sender">Objet émetteur</param>
    /// <param name="e">Evénement propriété en entrée</param>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    private void CodeTVAAAffecterProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<DeclarationTVATiersMvtDetailUI>, AffectationLotCodeTVAModule, Guid?> e)
    {
      // Starts as null, so clearing the code or a failed rate lookup also clears the rate.
      decimal? tauxTVAAAffecter = null;

      if (e.CurrentValue.HasValue == true)
      {
        // Asks for the code's single rate in force on the declaration date.
        var tauxTvaResult = this.DataProviderTVA.DonneTauxUniquePourCodeTVAADate(this.DossierId, e.CurrentValue.Value, this.DateDeclarationTVA);

        if (this.CheckBusinessResult(tauxTvaResult))
        {
          tauxTVAAAffecter = tauxTvaResult.Value;
        }
      }

      // Always assigned, so the rate shown matches the current code.
      this.TauxTVAAAffecter = tauxTVAAAffecter;
    }
        #endregion Méthodes
    }
}
