/*
 * Runs a modal dialog that assigns one VAT code, and the rate found for it, to a batch of movement
 * lines from a VAT declaration. The form creates its module, then hooks the two lookups so each
 * one takes its parameters from the module's state when it opens. AfficherModale loads the module
 * with the declaration context and the lines, then shows the dialog. OK asks the module to apply
 * the code and save, and closes with OK only when that succeeds. Cancel only sets the Cancel
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
  using System.Diagnostics.CodeAnalysis;
  using System.Windows;

  using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
  using Lanlavik.Progiciel.Windows;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.Internal;
  using Lanlavik.Windows.Host;
  using Lanlavik.Windows.Lookups;
  using Lanlavik.Windows.Lookups.Internal;

  /// <summary>
  /// Logique d'interaction pour AffectationLotCodeTVAForm.xaml
  /// </summary>
  public partial class AffectationLotCodeTVAForm : UIForm
  {
    #region Constructors (1) 

    /// <summary>
    /// Constructeur par défaut
    /// </summary>
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S2325:Methods and properties that don't actually access instance data should be static.", Justification = "<Interface imposée par l'IOC>")]
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S3426:Lazy objects should not be invoked in a constructor.", Justification = "<Métadata utilisée pour filtre à l'instanciation>")]
    public AffectationLotCodeTVAForm()
    {
      // The module is created before the XAML components so that the Module property no longer
      // returns null while InitializeComponent runs.
      this.InitializeModule();
      this.InitializeComponent();

      // LookupEvents is a static table keyed by the lookup control, so these handlers fire only
      // for this form's two lookups, each time one of them is initialized.
      UILookupModuleBase<CodeTVALookupModule, TVALookup, TVALookupView, Guid, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[this.x_iLookup_CodeTVA].Initialize += this.XiLookupCodeTVA_Initialize;
      UILookupModuleBase<TauxTVALookupModule, ValeurTauxTVA, EntityViewBase<ValeurTauxTVA>, decimal?, TauxTVALookupParams, EntityViewBase<TauxTVALookupParams>>.LookupEvents[this.x_iLookup_TauxTVA].Initialize += this.XiLookupTauxTVA_Initialize;
    }

    #endregion Constructors

    #region Properties (1) 

    /// <summary>
    /// Module associé au formulaire
    /// </summary>
    public AffectationLotCodeTVAModule Module
    {
      // Casts the module held by the base form, so a module of another type would throw here.
      get { return (AffectationLotCodeTVAModule)this.InternalModule; }
      set { this.InternalModule = value; }
    }

    #endregion Properties

    #region Methods (6) 

    // Public Methods (1) 
    /// <summary>
    /// Méthode permettant d'affecter un code TVA sur un ensemble de lignes
    /// </summary>
    /// <param name="dossierId">Identifiant du dossier</param>
    /// <param name="exerciceId">Identifiant d'exercice</param>
    /// <param name="declarationTVAId">Identifiant de la déclaration de TVA</param>
    /// <param name="dateDeclaration">Date de la déclaration de TVA</param>
    /// <param name="mouvementsCandidats">Mouvements à afficher</param>
    /// <param name="mouvementsModifies">Mouvements modifiés</param>
    /// <param name="triParDefaut">Tri par defaut</param>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    public Lanlavik.Windows.DialogResult AfficherModale(Guid dossierId,Guid exerciceId, Guid declarationTVAId, DateTime dateDeclaration, List<DeclarationTVATiersMvtDetailUI> mouvementsCandidats, List<DeclarationTVATiersMvtDetailUI> mouvementsModifies, SortDescriptionCollection triParDefaut)
    {
      // Initialiser must run before ShowDialog, because it loads, filters and selects the lines
      // that the dialog displays.
      this.Module.Initialiser(dossierId, exerciceId, declarationTVAId, dateDeclaration, mouvementsCandidats, mouvementsModifies, triParDefaut);
      // The value returned is the DialogResult that the Cancel and OK handlers set before the
      // dialog closes.
      return this.ShowDialog(default(DialogHostButton));
    }

    /// <summary>
    /// Méthode permettant d'initialiser le module
    /// </summary>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    private void InitializeModule()
    {
      this.Module = new AffectationLotCodeTVAModule();
    }

    [SuppressMessage("LanlavikVisualStudioSonarQube", "S1186")]
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S1172", Justification = "<Présent de façon fonctionnelle>")]
    private void ButtonAnnuler_Click(object sender, RoutedEventArgs e)
    {
      // Only the result is set here, and nothing is saved.
      this.DialogResult = Lanlavik.Windows.DialogResult.Cancel;
    }

    /// <summary>
    /// Click sur validation
    /// </summary>
    /// <param name="sender">Objet d'origine</param>
    /// <param name="e">Paramètres</param>
    [SuppressMessage("AvoidCalls", "IDE1006:Styles d'affectation de noms", Justification = "<validé>")]
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S1172", Justification = "<Présent de façon fonctionnelle>")]
    private void ButtonOK_Click(object sender, RoutedEventArgs e)
    {
      // Returns true only when lines are selected, a code is chosen, the VAT code loads and the
      // save succeeds. Otherwise the dialog stays open so the user can correct the input.
      if (this.Module.AffecterCodeTVADesLignesSelectionnees())
      {
        // Acts on the manager's current form rather than on this instance, so this dialog must be
        // the form in front when OK is clicked.
        UIManager.Instance.CurrentForm.Close();
        UIManager.Instance.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.OK;
      }
    }

    /// <summary>
    /// Event lors de l'ouverture du lookup code TVA
    /// </summary>
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S2325:Methods and properties that don't actually access instance data should be static.", Justification = "<Les validateurs d'événement doivent être privés.>")]
    private void XiLookupCodeTVA_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
    {
      // Code lookups are limited to the module's dossier and exercise, so these must already be
      // set by Initialiser.
      e.Params.DossierId = this.Module.DossierId;      
      e.Params.ExerciceId = this.Module.ExerciceId;
      // Codes that do not exist cannot be typed in, but the lookup is allowed to create codes
      // automatically.
      e.Params.AutoriseSaisieInexistant = false;
      e.Params.ActiverGestionEtalon = true;
      e.Params.AutoriseCreationAutomatique = true;
    }

    /// <summary>
    /// Event lors de l'ouverture du lookup taux de TVA
    /// </summary>
    [SuppressMessage("LanlavikVisualStudioSonarQube", "S2325:Methods and properties that don't actually access instance data should be static.", Justification = "<Les validateurs d'événement doivent être privés.>")]
    private void XiLookupTauxTVA_Initialize(object sender, InitializeLookupModuleEventArgs<TauxTVALookupParams> e)
    {
      // The start and end dates are both the declaration date, so the rate lookup covers only the
      // rates in force on that single day.
      e.Params.DossierId = this.Module.DossierId;      
      e.Params.DateDebut = this.Module.DateDeclarationTVA ;      
      e.Params.DateFin = this.Module.DateDeclarationTVA;      
      // With no code chosen, GetValueOrDefault passes the default Guid instead of throwing.
      e.Params.TVAId = this.Module.CodeTVAAAffecter.GetValueOrDefault();      
    }

    #endregion Methods
  }
}
