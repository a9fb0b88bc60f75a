/*
 * Edits the account selection used by report criteria: either a start/end account range or an
 * explicit list of accounts, chosen by TypeSelection. The static constructor attaches class-wide
 * handlers that validate the selection, pad the range bounds to the dossier's account-number
 * length, and react to the grouping-by-central-account flag. A notifier handler copies dossier,
 * domain and start date into static properties, and CompteLookup_Initialize reads them to filter
 * account lookups. These statics are shared by every view, so the last notification received
 * applies to all lookups. Until a notification arrives, they hold their type defaults, and those
 * defaults are passed to the rules helpers.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles
{
  using System.Collections.Generic;
  using Lanlavik.Compta.Common;
  using Lanlavik.Compta.ComptaGenerale;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
  using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
  using Lanlavik.ComponentModel;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  using Lanlavik.Rights;
  using Lanlavik.Windows.Lookups;

  public class CriteresEditionSelectionComptesView : EntityViewBase<CriteresEditionSelectionComptes>
  {
    /// <summary>
    /// Static, so every view shares one context; it is created on first use through
    /// ContexteInstance.
    /// </summary>
    private static Lanlavik.ComponentModel.ObjectContext _contexte;
    /// <summary>
    /// Cached per view instance by the ExerciceDataProvider property.
    /// </summary>
    private ExerciceDataProvider _exerciceDataProvider;

    /// <summary>
    /// Defaults to Update and switches to ReadOnly while grouping by central account is on, so the
    /// UI can lock the selection mode.
    /// </summary>
    public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CriteresEditionSelectionComptes>.ViewValueProperty<CriteresEditionSelectionComptesView, Lanlavik.Rights.RightType> CptSelectionVisibiliteProperty
            = new Lanlavik.Windows.Data.Internal.ViewBase<CriteresEditionSelectionComptes>.ViewValueProperty<CriteresEditionSelectionComptesView, Lanlavik.Rights.RightType>("CptSelectionVisibilite", Lanlavik.Rights.RightType.Update);

    /// <summary>
    /// View-only flag that is not stored on the entity; its Changed handler forces multiple
    /// selection, and the lookup filter reads it.
    /// </summary>
    public static readonly Lanlavik.Windows.Data.Internal.ViewBase<CriteresEditionSelectionComptes>.ViewValueProperty<CriteresEditionSelectionComptesView, bool?> RegroupementParCompteCentralisateurProperty
            = new Lanlavik.Windows.Data.Internal.ViewBase<CriteresEditionSelectionComptes>.ViewValueProperty<CriteresEditionSelectionComptesView, bool?>("RegroupementParCompteCentralisateur");

    /// <summary>
    /// Carries the class-wide Validating and Initialized handlers that the static constructor
    /// attaches.
    /// </summary>
    public static readonly EntityInstanceProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> CriteresEditionSelectionComptesViewInstance
            = new EntityInstanceProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView>();

    /// <summary>
    /// Its MaxLength is set in the static constructor from the dossier's account-number length, as
    /// is CompteFin's.
    /// </summary>
    public static readonly EntityValueProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, string> CompteDebutProperty
            = new EntityValueProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, string>("CompteDebut");

    public static readonly EntityValueProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, string> CompteFinProperty
            = new EntityValueProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, string>("CompteFin");

    /// <summary>
    /// Used only when TypeSelection is Multiple, where validation requires it to be non-empty.
    /// </summary>
    public static readonly EntityListPrimitiveProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, string> ComptesProperty
            = new EntityListPrimitiveProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, string>("Comptes");

    /// <summary>
    /// Chooses which validation branch runs: range checks for Intervalle, a non-empty list for
    /// Multiple.
    /// </summary>
    public static readonly EntityValueProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, CriteresEditionTypeSelection> TypeSelectionProperty
            = new EntityValueProperty<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, CriteresEditionTypeSelection>("TypeSelection");

    /// <summary>
    /// Runs once per type, so the handlers below are static and reach the affected view through
    /// their event args.
    /// </summary>
    static CriteresEditionSelectionComptesView()
    {
      CriteresEditionSelectionComptesViewInstance.Validating += CriteresEditionSelectionComptesViewInstance_Validating;
      // Reading ContexteInstance here creates the shared context if needed, and the handler is
      // attached to the notifier resolved from it.
      ContexteInstance.InstanceFor<UINotifier<FiltresCriteresEditionsEventArgs>>(FiltresCriteresEditionsUINotifier.Description).Notified += CriteresEditionSelectionComptesView_Notified;

      CriteresEditionSelectionComptesViewInstance.Initialized += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView>>(CriteresEditionSelectionComptesViewInstance_Initialized);

      // The account-number length is read only once, when the type is first initialized.
      CompteDebutProperty.MaxLength = ContextDossierCourantHelper.Instance.TailleNumeroCompte;
      CompteFinProperty.MaxLength = ContextDossierCourantHelper.Instance.TailleNumeroCompte;

      RegroupementParCompteCentralisateurProperty.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, bool?>>(RegroupementParCompteCentralisateurProperty_Changed);
    }

    /// <summary>
    /// A true value opens an edit, forces Multiple selection and makes the selection ReadOnly.
    /// False or null restores Update but leaves TypeSelection as it was.
    /// </summary>
    private static void RegroupementParCompteCentralisateurProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView, bool?> e)
    {
      if (e.CurrentValue.HasValue && e.CurrentValue.Value)
      {
        e.EntityView.BeginEdit();
        e.EntityView.TypeSelection = CriteresEditionTypeSelection.Multiple;
        e.EntityView.CptSelectionVisibilite = RightType.ReadOnly;
      }
      else
      {
        e.EntityView.CptSelectionVisibilite = RightType.Update;
      }
    }


    /// <summary>
    /// Les droits sur la sélection des comptes.
    /// </summary>
    public RightType CptSelectionVisibilite
    {
      get { return GetValue(CptSelectionVisibiliteProperty); }
      set { SetValue(CptSelectionVisibiliteProperty, value); }
    }

    /// <summary>
    /// Padding is skipped when values are being set wholesale (SetValues trigger). Otherwise both
    /// bounds are completed to the dossier's account length: the start with
    /// CaractereCompletionCompte.Premier and the end with Dernier.
    /// </summary>
    private static void CriteresEditionSelectionComptesViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> e)
    {
      if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
        return;

      var tailleNumeroCompte = ContextDossierCourantHelper.Instance.TailleNumeroCompte;

      // Writes go to the entity directly rather than through the view setters.
      e.EntityView.Entity.CompteDebut = CompteRules.MettreAJourLongueurCompte(e.EntityView.CompteDebut, CaractereCompletionCompte.Premier, tailleNumeroCompte);
      e.EntityView.Entity.CompteFin = CompteRules.MettreAJourLongueurCompte(e.EntityView.CompteFin, CaractereCompletionCompte.Dernier, tailleNumeroCompte);
    }

    /// <summary>
    /// Every lookup on the start, end and list properties runs CompteLookup_Initialize, so all
    /// three get the same filters.
    /// </summary>
    public CriteresEditionSelectionComptesView()
    {
      CompteIntervalleLookupModule.LookupEvents[CompteDebutProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>(CompteLookup_Initialize);
      CompteIntervalleLookupModule.LookupEvents[CompteFinProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>(CompteLookup_Initialize);
      CompteIntervalleLookupModule.LookupEvents[ComptesProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes.CompteLookupParams>>(CompteLookup_Initialize);
    }

    /// <summary>
    /// Set only by the notifier handler and shared by all views, like DomaineId and DateDebutN.
    /// </summary>
    private static System.Guid DossierId { get; set; }

    private static int DomaineId { get; set; }

    private static System.DateTime DateDebutN { get; set; }
   
    public bool? RegroupementParCompteCentralisateur
    {
      get { return this.GetValue(RegroupementParCompteCentralisateurProperty); }
      set { this.SetValue(RegroupementParCompteCentralisateurProperty, value); }
    }

    public string CompteDebut
    {
      get { return this.GetValue(CompteDebutProperty); }
      set { this.SetValue(CompteDebutProperty, value); }
    }

    public string CompteFin
    {
      get { return this.GetValue(CompteFinProperty); }
      set { this.SetValue(CompteFinProperty, value); }
    }

    public IList<string> Comptes
    {
      get { return this.GetValue(ComptesProperty); }
      set { this.SetValue(ComptesProperty, value); }
    }

    public CriteresEditionTypeSelection TypeSelection
    {
      get { return this.GetValue(TypeSelectionProperty); }
      set { this.SetValue(TypeSelectionProperty, value); }
    }

    private static Lanlavik.ComponentModel.ObjectContext ContexteInstance => _contexte ?? (_contexte = new Lanlavik.ComponentModel.ObjectContext());

    private ExerciceDataProvider ExerciceDataProvider
      => _exerciceDataProvider ?? (_exerciceDataProvider = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description));

    /// <summary>
    /// For Intervalle, the range rules apply; for Multiple, an empty or null list is flagged. Any
    /// other selection type is not checked here.
    /// </summary>
    private static void CriteresEditionSelectionComptesViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CriteresEditionSelectionComptes, CriteresEditionSelectionComptesView> e)
    {
      switch (e.EntityView.TypeSelection)
      {
        case CriteresEditionTypeSelection.Intervalle:
          ValiderIntervallesComptes(e.EntityView);
          break;
        case CriteresEditionTypeSelection.Multiple:
          // A null or empty list raises the required-field error.
          if (e.EntityView.Comptes == null || e.EntityView.Comptes.Count == 0)
          {
            var criteresSelectionCpt = e.EntityView.Entity;
            e.EntityView.CheckBusinessError(() => criteresSelectionCpt.Comptes,
                                            COBusinessErrorKinds.DonneeObligatoire,
                                            "ComptaGenerale.Editions.MoteurImpression.CriteresEditionSelectionComptesUIControl.ErreurAucunCompteSelectionne");
          }

          break;
      }
    }

    /// <summary>
    /// Overwrites the three static filters each time, so the most recent notification wins for
    /// every view.
    /// </summary>
    private static void CriteresEditionSelectionComptesView_Notified(object sender, FiltresCriteresEditionsEventArgs e)
    {
      DossierId = e.Filtres.DossierId;
      DomaineId = e.Filtres.DomaineId;
      DateDebutN = e.Filtres.DateDebutN;
   }

    /// <summary>
    /// Builds the account lookup filter. Dossier and domain come from the notified values, with the
    /// default UI context's values as the fallback passed to the rules helpers. The exercise is
    /// resolved from dossier, start date, the current dossier's default exercise and the data
    /// provider.
    /// </summary>
    private void CompteLookup_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
    {
      e.Params.Filtres.FiltreCompte.DossierId = CriteresEditionRules.ObtenirDossierIdPourLookupParams(DossierId, EntreeComptaUIContext.DefaultContext.DossierId);
      var exerciceIdBusinessResult = CriteresEditionRules.ObtenirExerciceIdLookupParams(DossierId,
                                                                                       DateDebutN,
                                                                                       Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut,
                                                                                       ExerciceDataProvider);
      // Checked before Value is read, so a failed exercise lookup is reported through the view's
      // business-result handling.
      this.CheckBusinessResult(exerciceIdBusinessResult);
      e.Params.Filtres.FiltreCompte.ExerciceId = exerciceIdBusinessResult.Value;
      e.Params.Filtres.FiltreCompte.DomaineId = CriteresEditionRules.ObtenirDomaineIdLookupParams(DomaineId, EntreeComptaUIContext.DefaultContext.IdDomaine);

      // Enabled on every lookup opened from this view, whatever the selection mode.
      e.Params.AutoriseSaisieInexistant = true;

      // When the grouping flag is true, only accounts whose TypeCompte is Centralisateur pass; a
      // null or false flag leaves FiltrePersoLookup unchanged.
      if (RegroupementParCompteCentralisateur.HasValue && RegroupementParCompteCentralisateur.Value)
        e.Params.FiltrePersoLookup = compte => compte.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur;

    }

    /// <summary>
    /// Validation de l'intervalle entre le compte de début et le compte de fin.
    /// </summary>
    public static void ValiderIntervallesComptes(CriteresEditionSelectionComptesView criteresView)
    {
      // Whitespace-only values count as blank. With both bounds filled, the only error is an
      // incorrect-data error on CompteFin, raised when EstCompteDebutInfCompteFin returns false; a
      // valid pair falls through to the last branch and raises nothing.
      if (!string.IsNullOrWhiteSpace(criteresView.CompteDebut) && !string.IsNullOrWhiteSpace(criteresView.CompteFin) // les deux comptes sont saisis
        && !CompteRules.EstCompteDebutInfCompteFin(criteresView.CompteDebut, criteresView.CompteFin)) // et le premier compte est supérieur au deuxième compte
      {
        var criteresSelectionCpt = criteresView.Entity;
        criteresView.CheckBusinessError(() => criteresSelectionCpt.CompteFin,
                                       COBusinessErrorKinds.DonneeIncorrecte,
                                       "ComptaGenerale.Editions.MoteurImpression.CriteresEditionSelectionComptesUIControl.ErreurCptFinInferieurCptDebut");
      }
      else if (string.IsNullOrWhiteSpace(criteresView.CompteDebut) && string.IsNullOrWhiteSpace(criteresView.CompteFin))
      {
        // Aucune saisie pour les comptes de début et de fin
        var criteresSelectionCpt = criteresView.Entity;
        // When both bounds are blank, a single required-field error is raised, attached to
        // CompteDebut only.
        criteresView.CheckBusinessError(() => criteresSelectionCpt.CompteDebut,
                                        COBusinessErrorKinds.DonneeObligatoire,
                                        "ComptaGenerale.Editions.MoteurImpression.CriteresEditionSelectionComptesUIControl.ErreurAucunIntervalle");
      }
      else
      {
        // Here at most one bound is blank, and the blank one gets its own required-field error.
        // For example, a start of "401" with an empty end flags only CompteFin.
        if (string.IsNullOrWhiteSpace(criteresView.CompteDebut))
        {
          var criteresSelectionCpt = criteresView.Entity;
          criteresView.CheckBusinessError(() => criteresSelectionCpt.CompteDebut,
                                          COBusinessErrorKinds.DonneeObligatoire,
                                          ComptesErrorsCodes.CompteInvalide);
        }

        if (string.IsNullOrWhiteSpace(criteresView.CompteFin))
        {
          var criteresSelectionCpt = criteresView.Entity;
          criteresView.CheckBusinessError(() => criteresSelectionCpt.CompteFin,
                                          COBusinessErrorKinds.DonneeObligatoire,
                                          ComptesErrorsCodes.CompteInvalide);
        }
      }
    }

  }
}
