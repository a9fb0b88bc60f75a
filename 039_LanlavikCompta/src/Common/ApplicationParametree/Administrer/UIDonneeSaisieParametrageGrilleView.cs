using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
  /// <summary>
  /// Définit les propriétés d'un objet de saisie de paramétrage d'une donnée de définition pour une grille Excel.
  /// </summary>
  public class UIDonneeSaisieParametrageGrilleView : EntityViewBase<UIDonneeSaisieParametrageGrille>
  {
    #region Champs privés

    private static readonly IObjectProvider _objectProvider = new ObjectContext();

    private VuePerimetre _perimetreActuel;

    #endregion

    #region Propriétés statiques

    /// <summary>
    /// Propriété <see cref="DateDebutPeriode"/>.
    /// </summary>
    public static readonly ViewValueProperty<UIDonneeSaisieParametrageGrilleView, DateTime?> DateDebutPeriodeProperty = new ViewValueProperty<UIDonneeSaisieParametrageGrilleView, DateTime?>("DateDebutPeriode");

    /// <summary>
    /// Propriété <see cref="TypeDateApplication"/>.
    /// </summary>
    public static readonly ViewValueProperty<UIDonneeSaisieParametrageGrilleView, EnumTypeDateApplication> TypeDateApplicationProperty = new ViewValueProperty<UIDonneeSaisieParametrageGrilleView, EnumTypeDateApplication>("TypeDateApplication");

    #endregion

    #region Propriétés statiques générées

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView> UIDonneeSaisieParametrageGrilleViewInstance = new EntityInstanceProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView>();

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, Guid> IdProperty = new EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, Guid>("Id");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, Guid> DonneeDefinitionIdProperty = new EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, Guid>("DonneeDefinitionId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, Guid> PerimetreIdProperty = new EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, Guid>("PerimetreId");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, bool?> EstPlanComptableAgricoleProperty = new EntityValueProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, bool?>("EstPlanComptableAgricole");

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityListProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DonneeSaisieParametrage, DonneeSaisieParametrageView> ListeParametrageProperty = new EntityListProperty<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DonneeSaisieParametrage, DonneeSaisieParametrageView>("ListeParametrage");

    #endregion

    #region Constructeurs

    static UIDonneeSaisieParametrageGrilleView()
    {
      UIDonneeSaisieParametrageGrilleViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView>>(UIDonneeSaisieParametrageGrilleViewInstance_SetDefaultValues);
    }

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="UIDonneeSaisieParametrageGrilleView"/>.
    /// </summary>
    public UIDonneeSaisieParametrageGrilleView()
    {
      UIPeriodeApplicationLookupModule.LookupEvents[(InputPropertyDescriptor)DateDebutPeriodeProperty].Initialize += new EventHandler<Windows.Lookups.InitializeLookupModuleEventArgs<ParamUIPeriodeApplication>>(UIPeriodeApplicationLookupModule_Initialize);
      ((UpdatablePropertyDescriptor<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?>)DateDebutPeriodeProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?>>(DateDebutPeriodeProperty_Changing);
      ((UpdatablePropertyDescriptor<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?>)DateDebutPeriodeProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?>>(DateDebutPeriodeProperty_Changed);
      ((ValuePropertyDescriptor<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?>)DateDebutPeriodeProperty).IsNullable = false;
    }

    #endregion

    #region Gestionnaires d'événements

    private static void UIDonneeSaisieParametrageGrilleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView> e)
    {
      e.NewEntity.Id = Guid.NewGuid();
      e.NewEntity.ListeParametrage = new List<DonneeSaisieParametrage>();
      e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
    }

    private void DateDebutPeriodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?> e)
    {
      if (ListeParametrage != null && ListeParametrage.CurrentItem != null)
      {
        OwnedEditableObjectBase paramActuel = (OwnedEditableObjectBase)ListeParametrage.CurrentItem;
        var culture = Thread.CurrentThread.CurrentUICulture;
        bool valid = paramActuel.Validate(culture);
        e.CancelValue = !valid;
      }
    }

    private void DateDebutPeriodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIDonneeSaisieParametrageGrille, UIDonneeSaisieParametrageGrilleView, DateTime?> e)
    {
      ListeParametrage.MoveCurrentToFirst(f => f.DateDebutApplication.IsEqualTo(e.CurrentValue));
    }

    private void UIPeriodeApplicationLookupModule_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
    {
      e.Params.ListeDateApplication = ListeParametrage.Select(d => (IDateApplication)d);
      e.Params.MehtodeExecutee = (DroitModificationDonneeSaisieParametrage != RightType.ReadOnly && !((UIDonneeDefinitionView)ParentView).EstEnConsultation.GetValueOrDefault()) ? OuvrirFenetreDateAppli : (Action)null;
      e.Params.TypeDateApplication = EnumTypeDateApplication.A;
    }

    #endregion

    #region Propriétés publiques

    /// <summary>
    /// Obtient le texte contenant le plan comptable sur lequel s'applique la donnée de définition.
    /// </summary>
    [DependOn(nameof(EstPlanComptableAgricole))]
    public string TextePlanComptable
    {
      get { return UIPerimetreEtPlanComptableRules.ObtenirChainePlanComptable(EstPlanComptableAgricole); }
    }

    /// <summary>
    /// Obtient les droits de modification de la donnée de définition.
    /// </summary>
    [DependOn(nameof(PerimetreId))]
    public RightType DroitModificationDonneeSaisieParametrage
    {
      get { return EstLectureSeule ? RightType.ReadOnly : RightType.Update; }
    }

    /// <summary>
    /// Obtient un booléen indiquant si la donnée saisie est en lecture seule.
    /// </summary>
    [DependOn(nameof(PerimetreId))]
    public bool EstLectureSeule
    {
      get
      {
        bool estLectureSeule = !PerimetreId.IsNullOrEmpty() && Equals(PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
        DonneeDefinitionParametrageHorsDossierModule module = Module as DonneeDefinitionParametrageHorsDossierModule; // En import
        UIDonneeDefinitionView donneeDefinitionView = ParentView as UIDonneeDefinitionView;

        // Dans la fenêtre de paramétrage des unités d'exploitation ou des plans comptables
        if (donneeDefinitionView != null)
        {
          estLectureSeule = estLectureSeule && (donneeDefinitionView.EstEnConsultation != true) && module != null && !module.LectureSeule;
        }

        return !estLectureSeule;
      }
    }

    /// <summary>
    /// Obtient un booléen indiquant si la colonne "formule" doit être en lecture seule ou non.
    /// </summary>
    [DependOn(nameof(PerimetreId))]
    public bool EstFormuleRepriseLectureSeule
    {
      get
      {
        bool estFormuleRepriseLectureSeule = EstLectureSeule;

        if (!estFormuleRepriseLectureSeule)
        {
          var donneeDefinitionView = ParentView as UIDonneeDefinitionView;
          if (donneeDefinitionView != null)
          {
            estFormuleRepriseLectureSeule = (donneeDefinitionView.DonneeDefinition.EstUnique == true) || (donneeDefinitionView.EstDansUneCleRelative == true);
          }
        }

        return estFormuleRepriseLectureSeule;
      }
    }

    /// <summary>
    /// Obtient le périmetre actuel de la présentation à partir du DossierEnCoursId (dossier ouvert ou dossier en import).
    /// </summary>
    public VuePerimetre PerimetreActuel
    {
        get
        {
            if (_perimetreActuel == null)
            {
                var resultat = UIVuePerimetreRules.ObtenirPerimetre(PerimetreId, _objectProvider);

                if (CheckBusinessResult(resultat))
                {
                    _perimetreActuel = resultat.Value;
                }
            }
            return _perimetreActuel;
        }
    }

    /// <summary>
    /// Obtient ou définit la date de début de période des paramétrages saisis.
    /// </summary>
    public DateTime? DateDebutPeriode
    {
      get { return GetValue(DateDebutPeriodeProperty); }
      set { SetValue(DateDebutPeriodeProperty, value); }
    }

    /// <summary>
    /// Obtient ou définit le type de date d'application des paramétrages saisis.
    /// </summary>
    public EnumTypeDateApplication TypeDateApplication
    {
      get { return GetValue(TypeDateApplicationProperty); }
      set { SetValue(TypeDateApplicationProperty, value); }
    }

    #endregion

    #region Propriétés générées

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid Id
    {
      get { return GetValue(IdProperty); }
      set { SetValue(IdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid DonneeDefinitionId
    {
      get { return GetValue(DonneeDefinitionIdProperty); }
      set { SetValue(DonneeDefinitionIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid PerimetreId
    {
      get { return GetValue(PerimetreIdProperty); }
      set { SetValue(PerimetreIdProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstPlanComptableAgricole
    {
      get { return GetValue(EstPlanComptableAgricoleProperty); }
      set { SetValue(EstPlanComptableAgricoleProperty, value); }
    }

    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ListView<DonneeSaisieParametrageView> ListeParametrage
    {
      get { return GetValue(ListeParametrageProperty); }
    }

    #endregion

    #region Méthodes privées

    private void OuvrirFenetreDateAppli()
    {
      var donneeDefinitionView = ParentView as UIDonneeDefinitionView;
      FenetreDateApplicationParams<UIParametrageDonneeDefinitionSaisieDateApplication> parametres = new FenetreDateApplicationParams<UIParametrageDonneeDefinitionSaisieDateApplication>() { TypeDateApplication = TypeDateApplication };

      if (donneeDefinitionView != null)
      {
        parametres.ListeDonneeDateApplication = donneeDefinitionView.ObtenirListeParametrageSaisiePourFenetreDateApplication(PerimetreId, EstPlanComptableAgricole, donneeDefinitionView.DonneeDefinition.ObtenirTypeDateApplication());
        parametres.MethodeRetour = donneeDefinitionView.ValiderDateApplicationDonneeSaisieParametrage;
        parametres.MethodeSelectionDateApplication = donneeDefinitionView.SelectionPeriodeApplication;
      }
      else
      {
        parametres.ListeDonneeDateApplication = new List<UIParametrageDonneeDefinitionSaisieDateApplication>();
      }

      // bool pour remettre à jour la date a la fin de la saisie lorsqu'il n'y a pas de dates supérieures/inférieures
      var nouvellePeriode = parametres.ListeDonneeDateApplication.Count <= 1;
      DateApplicationDonneeSaisieFormProxy.Instance.ShowDialog(parametres, DialogHostButton.OK);

      // declenchement réaffichelage infobulle date d'application
      if (nouvellePeriode == true)
      {
        UIDonneeDefinitionView donneeDefinitionParentView = (ParentView as UIDonneeDefinitionView);
        if (donneeDefinitionParentView != null)
        {
          donneeDefinitionParentView.ListeUIParametrageDonneeSaisie.ForEach(p => DateDebutPeriodeProperty.RaiseProperty(p));
        }

      }

    }

    #endregion
  }
}
