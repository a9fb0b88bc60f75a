/*
 * Presents one accounting preference row for editing, with three value levels: ValeurEsclave,
 * ValeurMaitre and ValeurStandard. Each level has a stored Valeur and a displayed ValeurAffichee,
 * and this row's TypeDonnee drives conversion between them through the module interface. Each
 * instance subscribes to static value-view events and filters by reference, so only its own value
 * views are updated on change. Editing cells for the three levels are built on first access, with
 * data type, format and lookup supplied by the module. An F4 command delegates both its
 * availability and its action to the same module.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage
{
  /// <summary>
  /// TPreferenceEnum is constrained to struct so it can be an enum identifying the preference.
  /// MontrerLienDeParente tests it against PrefSauvegarde at run time, which changes behaviour only
  /// when the row is typed with that enum.
  /// </summary>
  public class PreferenceComptaView<TPreferenceEnum> : EntityViewBase<PreferenceCompta<TPreferenceEnum>>, IFournisseurInfosPreferenceCompta
    where TPreferenceEnum : struct
  {
    /// <summary>
    /// The accessibility and visual-label values are declared with ViewValueProperty, registered
    /// under the given name, rather than with the EntityValueProperty used further down for Id,
    /// Libelle, TypeDonnee and the rest.
    /// </summary>
    public static readonly
      ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
        RightType>
      AccessibiliteProperty =
        new ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
          RightType>("Accessibilite");

    public static readonly
      ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
        RightType>
      AccessibiliteMaitreProperty =
        new ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
          RightType>("AccessibiliteMaitre");

    public static readonly
      ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
        RightType>
      AccessibiliteMaitreVOProperty =
        new ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
          RightType>("AccessibiliteMaitreVO");

    public static readonly
      ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
        RightType>
      AccessibiliteStandardProperty =
        new ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
          RightType>("AccessibiliteStandard");

    public static readonly
      ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
        RightType>
      AccessibiliteStandardVOProperty =
        new ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
          RightType>("AccessibiliteStandardVO");

    public static readonly
      ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>, string>
      LibelleVisuelProperty =
        new ViewBase<PreferenceCompta<TPreferenceEnum>>.ViewValueProperty<PreferenceComptaView<TPreferenceEnum>,
          string>("LibelleVisuel");

    /// <summary>
    /// The Execute and CanExecute handlers are static, so they reach the row through e.EntityView
    /// and, from there, its PreferenceModule. F4 is bound as the key gesture, and the field is
    /// protected so that derived views can refer to it.
    /// </summary>
    protected static readonly ViewCommandProperty<PreferenceComptaView<TPreferenceEnum>>
      CommandeDePreferenceCommandProperty =
        new ViewCommandProperty<PreferenceComptaView<TPreferenceEnum>>("CommandeDePreferenceCommand",
          CommandeDePreferenceCommandProperty_Execute, CommandeDePreferenceCommandProperty_CanExecute,
          CanExecuteTrigger.Explicit, new ExtendedKeyGesture(System.Windows.Input.Key.F4));

    public static readonly EntityInstanceProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>>
      PreferenceComptaViewInstance =
        new EntityInstanceProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>>();

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , Guid> IdProperty =
        new EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, Guid>("Id");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , Guid> IdRubriqueProperty = new EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, Guid>("IdRubrique");

    public static readonly
      EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
        TPreferenceEnum> EnumIdentifiantProperty =
        new
          EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
            TPreferenceEnum>("EnumIdentifiant");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , int> NumeroOrdreProperty = new EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, int>("NumeroOrdre");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , string> LibelleProperty =
        new EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, string>(
          "Libelle");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , Nullable<Guid>> PreferenceParenteProperty =
        new
          EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, Nullable<Guid>>(
            "PreferenceParente");

    /// <summary>
    /// ConfigAccessibilite, like the three value references below, is exposed only through a
    /// getter, so callers read the referenced view but cannot replace it.
    /// </summary>
    public static readonly
      EntityReferenceProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
        PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView> ConfigAccessibiliteProperty =
        new
          EntityReferenceProperty
          <PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
            PreferenceConfigAccessibilite, PreferenceConfigAccessibiliteView>("ConfigAccessibilite");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , TypeDonneePreference> TypeDonneeProperty =
        new
          EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, TypeDonneePreference>(
            "TypeDonnee");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , string> RegroupementProperty =
        new EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, string>(
          "Regroupement");

    public static readonly EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>
      , string> InfoBulleProperty =
        new EntityValueProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, string>(
          "InfoBulle");

    /// <summary>
    /// The Esclave level uses PreferenceComptaValeur, while the Maitre and Standard levels use
    /// PreferenceComptaValeurObligatoire. Only the latter carries the ValeurObligatoire flag that
    /// EstValeurNiveauSupObligatoire reads.
    /// </summary>
    public static readonly EntityReferenceProperty<PreferenceCompta<TPreferenceEnum>,
      PreferenceComptaView<TPreferenceEnum>, PreferenceComptaValeur, PreferenceComptaValeurView> ValeurEsclaveProperty =
      new
        EntityReferenceProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
          PreferenceComptaValeur, PreferenceComptaValeurView>("ValeurEsclave");

    public static readonly
      EntityReferenceProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
        PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView> ValeurMaitreProperty =
        new
          EntityReferenceProperty
          <PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, PreferenceComptaValeurObligatoire,
            PreferenceComptaValeurObligatoireView>("ValeurMaitre");

    public static readonly
      EntityReferenceProperty<PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>,
        PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView> ValeurStandardProperty =
        new
          EntityReferenceProperty
          <PreferenceCompta<TPreferenceEnum>, PreferenceComptaView<TPreferenceEnum>, PreferenceComptaValeurObligatoire,
            PreferenceComptaValeurObligatoireView>("ValeurStandard");


    /// <summary>
    /// These cells stay null until their property is first read and are never reset afterwards. A
    /// later change of TypeDonnee or EnumIdentifiant therefore does not alter a cell that has
    /// already been built.
    /// </summary>
    private DynamicCell _celluleNiveauEsclave;
    private DynamicCell _celluleNiveauMaitre;
    private DynamicCell _celluleNiveauStandard;

    /// <summary>
    /// The cast yields null when Module does not implement IPreferenceModule for this enum type.
    /// Every member below that calls into PreferenceModule then throws NullReferenceException, so
    /// the row must belong to such a module before it is used.
    /// </summary>
    private IPreferenceModule<TPreferenceEnum> PreferenceModule
    {
      get { return Module as IPreferenceModule<TPreferenceEnum>; }
    }

    public RightType Accessibilite
    {
      get { return GetValue(AccessibiliteProperty); }
      set { SetValue(AccessibiliteProperty, value); }
    }

    public RightType AccessibiliteMaitre
    {
      get { return GetValue(AccessibiliteMaitreProperty); }
      set { SetValue(AccessibiliteMaitreProperty, value); }
    }

    public RightType AccessibiliteMaitreVO
    {
      get { return GetValue(AccessibiliteMaitreVOProperty); }
      set { SetValue(AccessibiliteMaitreVOProperty, value); }
    }

    public RightType AccessibiliteStandard
    {
      get { return GetValue(AccessibiliteStandardProperty); }
      set { SetValue(AccessibiliteStandardProperty, value); }
    }

    public RightType AccessibiliteStandardVO
    {
      get { return GetValue(AccessibiliteStandardVOProperty); }
      set { SetValue(AccessibiliteStandardVOProperty, value); }
    }

    public String LibelleVisuel
    {
      get { return GetValue(LibelleVisuelProperty); }
      set { SetValue(LibelleVisuelProperty, value); }
    }

    public Boolean EstEnLectureSeule
    {
      // Read-only status is computed on each read from TypeDonnee alone; the accessibility
      // properties above play no part in it.
      get { return PreferenceModule.EstEnElectureSeuleDepuisTypeDonnee(TypeDonnee); }
    }

    public Boolean MontrerLienDeParente()
    {
      // The is test boxes EnumIdentifiant and succeeds only when TPreferenceEnum is
      // PrefSauvegarde. For any other enum the method returns true.
      if (EnumIdentifiant is PrefSauvegarde)
      {
        // The value is converted to PrefSauvegarde by formatting it to text and parsing it back,
        // because a generic TPreferenceEnum cannot be cast directly to a specific enum type.
        var prefSauvegarde = (PrefSauvegarde) Enum.Parse(typeof (PrefSauvegarde), EnumIdentifiant.ToString());
        // Returns false only for ToutPlacer and ToutPlacerSansEcran. For example, any other
        // PrefSauvegarde member yields true.
        return prefSauvegarde != PrefSauvegarde.ToutPlacer && prefSauvegarde != PrefSauvegarde.ToutPlacerSansEcran;
      }
      return true;
    }

    /// <summary>
    /// These are events on static property descriptors of the value views. The handlers therefore
    /// fire for any value view of those types; the Changed handlers return unless the view is one
    /// of this row's values. Each constructed row adds its own subscription. Conversions use this
    /// row's TypeDonnee.
    /// </summary>
    public PreferenceComptaView()
    {
      // Each handler name used below denotes two overloads, and the compiler picks the one whose
      // event-args type matches each event: the ValeurView overloads serve the Esclave level, the
      // ValeurObligatoireView overloads serve Maitre and Standard.
      PreferenceComptaValeurObligatoireView.PreferenceComptaValeurObligatoireViewInstance.Initialized +=
        PreferenceComptaValeurObligatoireViewInstanceInitialized;
      PreferenceComptaValeurView.PreferenceComptaValeurViewInstance.Initialized +=
        PreferenceComptaValeurViewInstanceInitialized;
      PreferenceComptaValeurObligatoireView.ValeurAfficheeProperty.Changed += ValeurAfficheePropertyChanged;
      PreferenceComptaValeurView.ValeurAfficheeProperty.Changed += ValeurAfficheePropertyChanged;
      PreferenceComptaValeurObligatoireView.ValeurProperty.Changed += ValeurPropertyChanged;
      PreferenceComptaValeurView.ValeurProperty.Changed += ValeurPropertyChanged;
    }

    private void ValeurPropertyChanged(object sender,
      UpdatablePropertyChangedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, Object> e)
    {
      // Every row receives changes from every PreferenceComptaValeurView, so the reference check
      // keeps this row from rewriting another row's value with its own TypeDonnee.
      if (!ReferenceEquals(e.EntityView, ValeurEsclave))
      {
        return;
      }
      // Rebuilds the displayed text from the stored value, so that a programmatic change to Valeur
      // is reflected in ValeurAffichee.
      e.EntityView.ValeurAffichee = PreferenceModule.ObtenirValeurAfficheeDepuisValeur(e.EntityView.Valeur, TypeDonnee);
    }

    private void ValeurPropertyChanged(object sender,
      UpdatablePropertyChangedEventArgs<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView,
        object> e)
    {
      // Maitre and Standard share one view type, so both references must be checked before the
      // view is accepted as this row's own.
      if (!ReferenceEquals(e.EntityView, ValeurMaitre) && !ReferenceEquals(e.EntityView, ValeurStandard))
      {
        return;
      }
      e.EntityView.ValeurAffichee = PreferenceModule.ObtenirValeurAfficheeDepuisValeur(e.EntityView.Valeur, TypeDonnee);
    }

    /// <summary>
    /// Unlike the Changed handlers, this handler does not check that the initialized view belongs
    /// to this row. Every subscribed row converts any newly initialized value view.
    /// </summary>
    private void PreferenceComptaValeurObligatoireViewInstanceInitialized(object sender,
      EntityInstancePropertyInitializedEventArgs<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView
      > e)
    {
      // On Cancel the displayed value is not rebuilt from Valeur.
      if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
      {
        return;
      }
      e.EntityView.ValeurAffichee = PreferenceModule.ObtenirValeurAfficheeDepuisValeur(e.EntityView.Valeur, TypeDonnee);
    }

    private void PreferenceComptaValeurViewInstanceInitialized(object sender,
      EntityInstancePropertyInitializedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView> e)
    {
      if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
      {
        return;
      }
      // Same conversion as for the Obligatoire views, applied to the Esclave value type.
      e.EntityView.ValeurAffichee = PreferenceModule.ObtenirValeurAfficheeDepuisValeur(e.EntityView.Valeur, TypeDonnee);
    }

    private void ValeurAfficheePropertyChanged(object sender,
      UpdatablePropertyChangedEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
    {
      if (!ReferenceEquals(e.EntityView, ValeurEsclave))
      {
        return;
      }
      // Only the Esclave level opens an edit before Valeur is written, so the converted value
      // joins an edit transaction on the view. BeginEdit is skipped when one is already open, so
      // no second edit is started.
      if (!e.EntityView.IsEditing)
      {
        e.EntityView.BeginEdit();
      }
      // Converts what the user typed back into the stored representation for this row's
      // TypeDonnee.
      e.EntityView.Valeur = PreferenceModule.ObtenirValeurDepuisValeurAffichee(e.EntityView.ValeurAffichee, TypeDonnee);
    }

    private void ValeurAfficheePropertyChanged(object sender,
      UpdatablePropertyChangedEventArgs<PreferenceComptaValeurObligatoire, PreferenceComptaValeurObligatoireView, object
      > e)
    {
      if (!ReferenceEquals(e.EntityView, ValeurMaitre) && !ReferenceEquals(e.EntityView, ValeurStandard))
      {
        return;
      }
      // For Maitre and Standard, Valeur is assigned without BeginEdit, unlike the Esclave handler
      // above.
      e.EntityView.Valeur = PreferenceModule.ObtenirValeurDepuisValeurAffichee(e.EntityView.ValeurAffichee, TypeDonnee);
    }

    public DynamicCell CelluleNiveauEsclave
    {
      get
      {
        // Built once on first read, because building the cell queries the module for its data
        // type, format and lookup kind.
        if (_celluleNiveauEsclave == null)
        {
          _celluleNiveauEsclave = ObtenirCelluleDepuisNiveau(TypeNiveauPreference.Esclave);
        }
        return _celluleNiveauEsclave;
      }
    }

    public DynamicCell CelluleNiveauMaitre
    {
      get
      {
        if (_celluleNiveauMaitre == null)
        {
          _celluleNiveauMaitre = ObtenirCelluleDepuisNiveau(TypeNiveauPreference.Maitre);
        }
        return _celluleNiveauMaitre;
      }
    }

    public DynamicCell CelluleNiveauStandard
    {
      get
      {
        if (_celluleNiveauStandard == null)
        {
          _celluleNiveauStandard = ObtenirCelluleDepuisNiveau(TypeNiveauPreference.Standard);
        }
        return _celluleNiveauStandard;
      }
    }

    /// <summary>
    /// Reports whether a higher level imposes its value: Esclave sits below Maitre and Standard,
    /// Maitre sits below Standard, and nothing sits above Standard.
    /// </summary>
    public
      Boolean EstValeurNiveauSupObligatoire(TypeNiveauPreference niveauCourant)
    {
      switch (niveauCourant)
      {
        case TypeNiveauPreference.Esclave:
        {
          // Null references count as not mandatory. For example, with ValeurMaitre null and
          // ValeurStandard.ValeurObligatoire true, the Esclave level gets true.
          return ValeurMaitre != null && ValeurMaitre.ValeurObligatoire
                 || ValeurStandard != null && ValeurStandard.ValeurObligatoire;
        }
        case TypeNiveauPreference.Maitre:
        {
          // The Maitre level ignores its own flag and looks only at Standard.
          return ValeurStandard != null && ValeurStandard.ValeurObligatoire;
        }
        case TypeNiveauPreference.Standard:
          return false;
        default:
          return false;
      }
    }

    /// <summary>
    /// The cell's binding path joins the level's reference property name and the value view's
    /// ValeurAffichee property name with a dot. Editing in the cell therefore goes through
    /// ValeurAffichee and reaches Valeur via the Changed handlers.
    /// </summary>
    private DynamicCell ObtenirCelluleDepuisNiveau(TypeNiveauPreference typeNiveauPreference)
    {
      string niveauDuPopupEdit = string.Empty;
      switch (typeNiveauPreference)
      {
        case TypeNiveauPreference.Esclave:
        {
          niveauDuPopupEdit = ValeurEsclaveProperty.Name + "." + PreferenceComptaValeurView.ValeurAfficheeProperty.Name;
          break;
        }
        case TypeNiveauPreference.Maitre:
        {
          niveauDuPopupEdit = ValeurMaitreProperty.Name + "." +
                              PreferenceComptaValeurObligatoireView.ValeurAfficheeProperty.Name;
          break;
        }
        case TypeNiveauPreference.Standard:
        {
          niveauDuPopupEdit = ValeurStandardProperty.Name + "." +
                              PreferenceComptaValeurObligatoireView.ValeurAfficheeProperty.Name;
          break;
        }
      }

      // The data type comes from TypeDonnee through the module, and the cell is bound to this row
      // as its source.
      var cellule = new DynamicCell(this, niveauDuPopupEdit, PreferenceModule.ObtenirDataTypeDepuisTypeDonnee(TypeDonnee));
      switch (cellule.CellType)
      {
        // Only decimal and numeric-string cells get fixed integer and decimal parts and a format
        // taken from EnumIdentifiant. Every other cell type keeps the DynamicCell defaults.
        case DynamicDataType.Decimal:
        case DynamicDataType.NumericString:
        {
          cellule.FixedDecimal = true;
          cellule.FixedInteger = true;
          cellule.FormatText = PreferenceModule.ObtenirFormatTextDepuisTypePreference(EnumIdentifiant);
          break;
        }
      }
      // The lookup kind is set last and receives the cell itself, after its type and format are
      // settled.
      cellule.LookupKind = PreferenceModule.ObtenirLookupKindDepuisTypeDonnee(TypeDonnee,
        EnumIdentifiant, cellule);
      return cellule;
    }

    public System.Windows.Input.ICommand CommandeDePreferenceCommand
    {
      // Returns the command instance registered for this view through the static property.
      get { return GetValue(CommandeDePreferenceCommandProperty); }
    }

    private static void CommandeDePreferenceCommandProperty_CanExecute(object sender,
      ViewCommandCanExecuteEventArgs<PreferenceComptaView<TPreferenceEnum>> e)
    {
      // Availability is decided entirely by the module, from the whole row.
      e.CanExecute =
        e.EntityView.PreferenceModule.ObtenirCanExecuteCommandeDePreference(e.EntityView);
    }

    private static void CommandeDePreferenceCommandProperty_Execute(object sender,
      ViewCommandExecutedEventArgs<PreferenceComptaView<TPreferenceEnum>> e)
    {
      // The action is left to the module, which receives the row that raised the command.
      e.EntityView.PreferenceModule.ExecuteCommandeDePreference(e.EntityView);
    }

    public TypeCellulePref TypeCelluleCustom
    {
      get
      {
        // Recomputed on each read from EnumIdentifiant; nothing is cached, unlike the level cells.
        return PreferenceModule.DonnerTypeCelluleCustom(EnumIdentifiant);
      }
    }

    public Guid Id
    {
      get { return GetValue(IdProperty); }
      set { SetValue(IdProperty, value); }
    }

    public Guid IdRubrique
    {
      get { return GetValue(IdRubriqueProperty); }
      set { SetValue(IdRubriqueProperty, value); }
    }

    /// <summary>
    /// The preference identifier. The cell format, the lookup kind, the custom cell type and
    /// MontrerLienDeParente all depend on it.
    /// </summary>
    public TPreferenceEnum EnumIdentifiant
    {
      get { return GetValue(EnumIdentifiantProperty); }
      set { SetValue(EnumIdentifiantProperty, value); }
    }

    public Int32 NumeroOrdre
    {
      get { return GetValue(NumeroOrdreProperty); }
      set { SetValue(NumeroOrdreProperty, value); }
    }

    public String Libelle
    {
      get { return GetValue(LibelleProperty); }
      set { SetValue(LibelleProperty, value); }
    }

    public Nullable<Guid> PreferenceParente
    {
      get { return GetValue(PreferenceParenteProperty); }
      set { SetValue(PreferenceParenteProperty, value); }
    }

    public PreferenceConfigAccessibiliteView ConfigAccessibilite
    {
      get { return GetValue(ConfigAccessibiliteProperty); }
    }

    /// <summary>
    /// Drives every Valeur/ValeurAffichee conversion, the read-only state and the cell data type.
    /// The handlers read the current value at the moment each event fires.
    /// </summary>
    public TypeDonneePreference TypeDonnee
    {
      get { return GetValue(TypeDonneeProperty); }
      set { SetValue(TypeDonneeProperty, value); }
    }

    public String Regroupement
    {
      get { return GetValue(RegroupementProperty); }
      set { SetValue(RegroupementProperty, value); }
    }

    public String InfoBulle
    {
      get { return GetValue(InfoBulleProperty); }
      set { SetValue(InfoBulleProperty, value); }
    }

    /// <summary>
    /// The Esclave value; the Changed handlers compare incoming views against it by reference.
    /// </summary>
    public PreferenceComptaValeurView ValeurEsclave
    {
      get { return GetValue(ValeurEsclaveProperty); }
    }

    /// <summary>
    /// May be null, which EstValeurNiveauSupObligatoire treats as not mandatory.
    /// </summary>
    public PreferenceComptaValeurObligatoireView ValeurMaitre
    {
      get { return GetValue(ValeurMaitreProperty); }
    }

    /// <summary>
    /// Standard is the top level. When its ValeurObligatoire is set, EstValeurNiveauSupObligatoire
    /// returns true for both the Esclave and Maitre levels.
    /// </summary>
    public PreferenceComptaValeurObligatoireView ValeurStandard
    {
      get { return GetValue(ValeurStandardProperty); }
    }
  }
}
