using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using static Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
  /// <summary>
  /// Represents a type of view associated with the <see cref="T:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.FiltreConsultationMvt"/> class and used to manage this type within
  /// the user interface layer.
  /// </summary>
  public class FiltreConsultationMvtView : EntityViewBase<FiltreConsultationMvt>, IFournisseurDonneesExercice, ISelectionPeriodeTravail
  {
    #region Constructor


    public FiltreConsultationMvtView()
    {
      DateDebutProperty.Changing += DateDebutProperty__Changing;
      DateFinProperty.Changing += DateFinProperty__Changing;
      DateDebutProperty.Changed += DateDebutProperty__Changed;
      DateFinProperty.Changed += DateFinProperty__Changed;
    }

    #endregion Constructor
    
    #region View Properties

    /// <summary>
    /// Defines the VideoManager view property.
    /// </summary>
    public static new readonly ViewValueProperty<FiltreConsultationMvtView, Video> VideoManagerProperty =
      new ViewValueProperty<FiltreConsultationMvtView, Video>("VideoManager");

    /// <summary>
    /// Gets or sets the VideoManager view property.
    /// </summary>
    public Video VideoManager
    {
      get { return GetValue(VideoManagerProperty); }
      set { SetValue(VideoManagerProperty, value); }
    }

    /// <summary>
    /// Defines the EstExerciceComplet view property.
    /// This property is used to indicate if the exercise start on January 1 and finish on December 31.
    /// </summary>
    public static readonly ViewValueProperty<FiltreConsultationMvtView, bool> EstExerciceCompletProperty = new ViewValueProperty<FiltreConsultationMvtView, bool>("EstExerciceComplet");

    /// <summary>
    /// Gets or sets a value indicating whether or not the exercice commence au 1er janvier et termine au 31 décembre ET qu'il n'y ait pas de PA à cheval.
    /// </summary>
    public bool EstExerciceComplet
    {
      get { return GetValue(EstExerciceCompletProperty); }
      set { SetValue(EstExerciceCompletProperty, value); }
    }

    /// <summary>
    /// Defines the EstPeriodePAChevalPlusieursExo view property.
    /// This property is used to indicate if one of the fiscal year contains at least two PA.
    /// In this case, the filter Visa by PA, should be disabled.
    /// </summary>
    public static readonly ViewValueProperty<FiltreConsultationMvtView, bool> EstPeriodePAChevalPlusieursExoProperty = new ViewValueProperty<FiltreConsultationMvtView, bool>("EstPeriodePAChevalPlusieursExo");
    
    /// <summary>
    /// Gets or sets a value indicating whether or not one of the fiscal years contains at least two PA.
    /// </summary>
    public bool EstPeriodePAChevalPlusieursExo
    {
      get { return GetValue(EstPeriodePAChevalPlusieursExoProperty); }
      set { SetValue(EstPeriodePAChevalPlusieursExoProperty, value); }
    }

    /// <summary>
    /// Gets a value detailing the visibility status of the Visa By PA control.
    /// </summary>
    [DependOn(nameof(EstPeriodePAChevalPlusieursExo))]
    public Visibility VisibiliteFiltreVisa
    {
      get
      {
        if (EstPeriodePAChevalPlusieursExo)
        {
          return Visibility.Collapsed;
        }
        return Visibility.Visible;
      }
    }

    #endregion

    #region ViewInstance Declaration
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<FiltreConsultationMvt, FiltreConsultationMvtView> FiltreConsultationMvtViewInstance =
        new EntityInstanceProperty<FiltreConsultationMvt, FiltreConsultationMvtView>();
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> DateDebutProperty =
        new EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?>("DateDebut");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> DateFinProperty =
        new EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?>("DateFin");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, Guid> DossierIdProperty =
        new EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, Guid>("DossierId");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, ConsultationMvtFonctionnalite> FonctionnaliteProperty =
        new EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, ConsultationMvtFonctionnalite>("Fonctionnalite");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, Guid?> PeriodeSituationIdProperty =
        new EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, Guid?>("PeriodeSituationId");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, Guid?> EcritureIdProperty =
        new EntityValueProperty<FiltreConsultationMvt, FiltreConsultationMvtView, Guid?>("EcritureId");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltresConsultationMvtJnl, FiltresConsultationMvtJnlView> FiltresJournalProperty =
        new EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltresConsultationMvtJnl, FiltresConsultationMvtJnlView>("FiltresJournal");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView> FiltresRechercheEcritureProperty =
        new EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltresConsultationMvtRechEcri, FiltresConsultationMvtRechEcriView>("FiltresRechercheEcriture");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltresConsultationMvtGL, FiltresConsultationMvtGLView> FiltresGrandLivreProperty =
        new EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltresConsultationMvtGL, FiltresConsultationMvtGLView>("FiltresGrandLivre");
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltreConsultationComplementaire, FiltreConsultationComplementaireView> FiltresComplementaireProperty =
        new EntityReferenceProperty<FiltreConsultationMvt, FiltreConsultationMvtView, FiltreConsultationComplementaire, FiltreConsultationComplementaireView>("FiltresComplementaire");

    private void DateFinProperty__Changing(object sender, UpdatablePropertyChangingEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> e)
    {
      if (e.ProposedValue.HasValue)
      {
        e.BusinessResult.Merge(DateExerciceRules.ControlerDateFinDansExercice(FiltreDateExercice, e.ProposedValue.Value, this));
      }
    }

    private void DateDebutProperty__Changing(object sender, UpdatablePropertyChangingEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> e)
    {
      if (e.ProposedValue.HasValue)
      {
        e.BusinessResult.Merge(DateExerciceRules.ControlerDateDebutDansExercice(FiltreDateExercice, e.ProposedValue.Value, this));
      }
    }

    private void DateFinProperty__Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> e)
    {
      ModifierPeriodeTravailDateFinP(DateFin.Value);
    }

    private void DateDebutProperty__Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView, DateTime?> e)
    {
      ModifierPeriodeTravailDateDebutP(DateDebut.Value);
    }

    static FiltreConsultationMvtView()
    {
      FiltreConsultationMvtViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView>>(FiltreConsultationMvtViewInstance_Validating);

      // default values
      DateDebutProperty.IsNullable = false;
      DateFinProperty.IsNullable = false;
    }

    private static void FiltreConsultationMvtViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreConsultationMvt, FiltreConsultationMvtView> e)
    {
      if (e.EntityView.DateDebut.HasValue)
      {
        if (e.EntityView.DateFin.HasValue)
        {
          BusinessResult<bool> result = DateExerciceRules.ControlerDateDebutInfDateFin(e.EntityView.DateDebut.Value, e.EntityView.DateFin.Value);
          if (result.HasViolations())
          {
            BusinessResult resulttmp = new BusinessResult();
            BusinessResultHelperCompta.MergeViolations(ref resulttmp, result, e.EntityView.Entity, DateDebutProperty.Name, false);
            e.BusinessResult.Merge(resulttmp);
          }
        }
      }
      if (e.EntityView.DateDebut.HasValue)
      {
        BusinessResult<bool> result = DateExerciceRules.ControlerDateDebutDansExercice(e.EntityView.FiltreDateExercice, e.EntityView.DateDebut.Value, e.EntityView);
        if (result.HasViolations())
        {
          BusinessResult resulttmp = new BusinessResult();
          BusinessResultHelperCompta.MergeViolations(ref resulttmp, result, e.EntityView.Entity, DateDebutProperty.Name, false);
          e.BusinessResult.Merge(resulttmp);
        }
      }

      if (e.EntityView.DateFin.HasValue)
      {
        BusinessResult<bool> result = DateExerciceRules.ControlerDateFinDansExercice(e.EntityView.FiltreDateExercice, e.EntityView.DateFin.Value, e.EntityView);
        if (result.HasViolations())
        {
          BusinessResult resulttmp = new BusinessResult();
          BusinessResultHelperCompta.MergeViolations(ref resulttmp, result, e.EntityView.Entity, DateFinProperty.Name, false);
          e.BusinessResult.Merge(resulttmp);
        }
      }
    }
    #endregion // ViewInstance Declaration

    #region View's properties
    /// <summary>
    /// Gets or sets the DateDebut view property.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateDebut
    {
      get { return GetValue(DateDebutProperty); }
      set { SetValue(DateDebutProperty, value); }
    }
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DateTime? DateFin
    {
      get { return GetValue(DateFinProperty); }
      set { SetValue(DateFinProperty, value); }
    }
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid DossierId
    {
      get { return GetValue(DossierIdProperty); }
      set { SetValue(DossierIdProperty, value); }
    }
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public ConsultationMvtFonctionnalite Fonctionnalite
    {
      get { return GetValue(FonctionnaliteProperty); }
      set { SetValue(FonctionnaliteProperty, value); }
    }
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid? PeriodeSituationId
    {
      get { return GetValue(PeriodeSituationIdProperty); }
      set { SetValue(PeriodeSituationIdProperty, value); }
    }
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid? EcritureId
    {
      get { return GetValue(EcritureIdProperty); }
      set { SetValue(EcritureIdProperty, value); }
    }
    /// <summary>
    /// Gets the FiltresJournal view property.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public FiltresConsultationMvtJnlView FiltresJournal
    {
      get { return GetValue(FiltresJournalProperty); }
    }
    /// <summary>
    /// Gets the FiltresRechercheEcriture view property.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public FiltresConsultationMvtRechEcriView FiltresRechercheEcriture
    {
      get { return GetValue(FiltresRechercheEcritureProperty); }
    }
    /// <summary>
    /// Gets the FiltresGrandLivre view property.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public FiltresConsultationMvtGLView FiltresGrandLivre
    {
      get { return GetValue(FiltresGrandLivreProperty); }
    }
    /// <summary>
    /// Gets the FiltresComplementaire view property.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public FiltreConsultationComplementaireView FiltresComplementaire
    {
      get { return GetValue(FiltresComplementaireProperty); }
    }
    #endregion

    #region Commands
    /// <summary>
    /// Defines the RecopieZoneFiltreConsultationMvt view command.
    /// This command is responsible to copy values between text boxes  according to command parameter.
    /// </summary>
    public static readonly ViewCommandProperty<FiltreConsultationMvtView> RecopieZoneFiltreConsultationMvtCommandProperty =
      new ViewCommandProperty<FiltreConsultationMvtView>("RecopieZoneFiltreConsultationMvtCommand", RecopieZoneFiltreConsultationMvtCommandProperty_Execute);

    /// <summary>
    /// Gets a command to run the action defined by RecopieZoneFiltreConsultationMvtCommand view command.
    /// This command is responsible to copy values between text boxes  according to command parameter.
    /// </summary>
    public ViewCommand RecopieZoneFiltreConsultationMvtCommand
    {
      get { return GetValue(RecopieZoneFiltreConsultationMvtCommandProperty); }
    }

    /// <summary>
    /// Executes the RecopieZoneFiltreConsultationMvt command.
    /// This command is responsible to copy values between text boxes  according to command parameter.
    /// </summary>
    private static void RecopieZoneFiltreConsultationMvtCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreConsultationMvtView> e)
    {
      // En edition
      if (e.EntityView.EditState == EditState.None)
      {
        e.EntityView.BeginEdit();
      }

      // Si on veut sur la premiere textbox
      if (object.Equals(e.Parameter, "DateConsultation"))
      {
        e.EntityView.DateFin = e.EntityView.DateDebut;
      }
    }
    #endregion

    #region Commands

    /// <summary>
    /// Defines the OuvrirPeriodesTravail view command.
    /// This command is responsible for opening the form which allow the user to select a period.
    /// </summary>
    public static readonly ViewCommandProperty<FiltreConsultationMvtView> OuvrirPeriodesTravailCommandProperty =
      new ViewCommandProperty<FiltreConsultationMvtView>("OuvrirPeriodesTravailCommand", OuvrirPeriodesTravailCommandProperty_Execute);

    /// <summary>
    /// Gets a command to run the action defined by OuvrirPeriodesTravail view command.
    /// This command is responsible for opening the form which allow the user to select a period.
    /// </summary>
    public ViewCommand OuvrirPeriodesTravailCommand
    {
      get { return GetValue(OuvrirPeriodesTravailCommandProperty); }
    }

    /// <summary>
    /// Executes the OuvrirPeriodesTravail command.
    /// This command is responsible for opening the form which allow the user to select a period.
    /// </summary>
    private static void OuvrirPeriodesTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreConsultationMvtView> e)
    {
      List<PeriodeTravail> listeTemp = new List<PeriodeTravail>();
      listeTemp.AddRange(e.EntityView.ListePeriodeTravail);

      if (SelectionPeriodesTravailFormProxy.Instance.OuvrirSelectionPeriodesTravail(listeTemp) == DialogResult.OK)
      {
        if (!e.EntityView.IsEditing)
        {
          e.EntityView.BeginEdit();
        }

        e.EntityView.NbModifPeriodeTravail++;
        e.EntityView.RemplacerSelectionPeriodeTravail(listeTemp);
        PeriodeTravail periodeTravailTemp = listeTemp.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Aucun);

        if (!GuidHelper.IsNullOrEmpty(periodeTravailTemp.PeriodeId))
        {
          if (!GuidHelper.IsEqual(e.EntityView.PeriodeSituationId, periodeTravailTemp.PeriodeId))
          {
            e.EntityView.PeriodeSituationId = periodeTravailTemp.PeriodeId;
          }

          var tempPeriode = e.EntityView.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(GetContext(e.EntityView.Module).DossierId, periodeTravailTemp.PeriodeId.Value);
          if (e.EntityView.CheckBusinessResult(tempPeriode))
          {
            e.EntityView.DateFin = tempPeriode.Value.DtFin;

            var tempExercice = e.EntityView.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(GetContext(e.EntityView.Module).DossierId, tempPeriode.Value.ExerciceId);
            if (e.EntityView.CheckBusinessResult(tempExercice))
            {
              e.EntityView.DateDebut = tempExercice.Value.DtDeb;
            }
          }
        }
        else // Choix d'une date perso
        {
          if (!GuidHelper.IsNullOrEmpty(e.EntityView.PeriodeSituationId))
          {
            e.EntityView.PeriodeSituationId = null;
          }
          e.EntityView.DateDebut = periodeTravailTemp.DateDebut.Value;
          e.EntityView.DateFin = periodeTravailTemp.DateFin.Value;
        }
      }
    }

    #endregion //Command

    #region Propertties

    /// <summary>
    /// Defines the view's NbModifPeriodeTravail property.
    /// This property is used to determine if the alert has been raising or not.
    /// </summary>
    public static readonly ViewValueProperty<FiltreConsultationMvtView, int> NbModifPeriodeTravailProperty =
      new ViewValueProperty<FiltreConsultationMvtView, int>("NbModifPeriodeTravail", ViewPropertyOptions.None);

    /// <summary>
    /// Gets the view's NbModifPeriodeTravail property.
    ///  This property is used to determine if the alert has been raising or not.
    /// </summary>
    public int NbModifPeriodeTravail
    {
      get { return GetValue(NbModifPeriodeTravailProperty); }
      set { SetValue(NbModifPeriodeTravailProperty, value); }
    }

    #endregion

    #region ISelectionPeriodeTravail
    public DateTime? DonnerDateFinPeriodeActive(TypePeriodeTravail typePeriode)
    {
      var tempPeriode = ListePeriodeTravail.Find(p => p.TypePeriodeTravail == typePeriode);
      if (tempPeriode == null)
      {
        tempPeriode = ListePeriodeTravail.Find(p => p.TypePeriodeTravail == typePeriode);
      }

      if (tempPeriode != null && !GuidHelper.IsNullOrEmpty(tempPeriode.PeriodeId))
      {
        BusinessResult<Periodes.Periode> tempTravail = this.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(GetContext(this.Module).DossierId, tempPeriode.PeriodeId.Value);
        if (CheckBusinessResult(tempTravail) && tempTravail.Value != null)
        {
          return tempTravail.Value.DtFin;
        }
      }

      if (tempPeriode != null && tempPeriode.EstActive)
      {
        return tempPeriode.DateFin.Value;
      }
      return null;
    }

    private List<PeriodeTravail> _listePeriodeTravail;

    public void ReinitialiserPeriodeTravail()
    {
      this._listePeriodeTravail = null;
    }

    public List<PeriodeTravail> ListePeriodeTravail
    {
      get
      {
        if (this._listePeriodeTravail == null)
        {
          this._listePeriodeTravail = new List<PeriodeTravail>();

          BusinessResult<List<PeriodeTravail>> tempListe = this.Module.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(GetContext(this.Module).DossierId);

          if (CheckBusinessResult(tempListe))
          {
            // Récupération de la liste des périodes de travail
            if (tempListe.Value != null && tempListe.Value.HasElement())
            {
              // Ajout des périodes récupérées en memoire
              foreach (PeriodeTravail periodetmp in tempListe.Value)
              {
                PeriodeTravail tempObjet = new PeriodeTravail();
                CloneableManager.DeepCopy(periodetmp, tempObjet);

                // CO-7068 l'exercice peut être à cheval sur plusieurs périodes de travail, celles-ci ne seront pas renseignées à l'ouverture du formulaire dans ce cas.
                if (tempObjet.TypePeriodeTravail == TypePeriodeTravail.Aucun && GuidHelper.IsNullOrEmpty(tempObjet.PeriodeId))
                {
                  tempObjet.DateDebut = DateDebut.Value;
                  tempObjet.DateFin = DateFin.Value;
                }

                _listePeriodeTravail.Add(tempObjet);
              }
            }
            else // Donner la période de travail par défaut
            {
              BusinessResult<PeriodeTravail> periodeParDefaut = PeriodeTravailRules.DonnerPeriodeTravailParDefaut(this.Module, GetContext(this.Module).DossierId);

              if (CheckBusinessResult(periodeParDefaut))
              {
                this._listePeriodeTravail.Add(periodeParDefaut.Value);
              }
            }
          }
        }
        return this._listePeriodeTravail;
      }
    }

    public void RemplacerSelectionPeriodeTravail(List<PeriodeTravail> nouvelleSelectionPeriode)
    {
      if (_listePeriodeTravail == null)
      {
        _listePeriodeTravail = new List<PeriodeTravail>();
      }
      else
      {
        _listePeriodeTravail.Clear();
      }

      _listePeriodeTravail.AddRange(nouvelleSelectionPeriode);
    }

    public void ModifierPeriodeTravailDateDebutP(DateTime dateDebut)
    {
      PeriodeTravail periodeIntemporelle = ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Aucun);

      if (periodeIntemporelle != null && GuidHelper.IsNullOrEmpty(periodeIntemporelle.PeriodeId))
      {
        periodeIntemporelle.DateDebut = dateDebut;
      }
    }

    public void ModifierPeriodeTravailDateFinP(DateTime dateFin)
    {
      PeriodeTravail periodeIntemporelle = ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Aucun);

      if (periodeIntemporelle != null && GuidHelper.IsNullOrEmpty(periodeIntemporelle.PeriodeId))
      {
        periodeIntemporelle.DateFin = dateFin;
      }
    }

    public void ModifierPeriodeTravailP(DateTime dateDebut, DateTime dateFin, Guid? periodeSituationId)
    {
      PeriodeTravail periodeIntemporelle = ListePeriodeTravail.Find(p => p.TypePeriodeTravail == TypePeriodeTravail.Aucun);

      if (periodeIntemporelle != null)
      {
        if (GuidHelper.IsNullOrEmpty(periodeSituationId))
        {
          periodeIntemporelle.DateDebut = dateDebut;
          periodeIntemporelle.DateFin = dateFin;
          periodeIntemporelle.PeriodeId = null;
        }
        else
        {
          periodeIntemporelle.DateDebut = null;
          periodeIntemporelle.DateFin = null;
          periodeIntemporelle.PeriodeId = periodeSituationId.Value;
        }
      }
    }

    public BusinessResult<Exercice> DonnerPremierExoOuvert(Guid dossierId)
    {
      return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossierId);
    }

    private FiltreExercice FiltreDateExercice
    {
      get
      {
        FiltreExercice temp = new FiltreExercice();
        temp.DossierId = GetContext(this.Module).DossierId;
        // Retire les exos archivés et en cours de création
        temp.EtatExercice = FiltreEtatExercice.ClosNonArchive;
        return temp;
      }
    }

    public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
    {
      return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(FiltreDateExercice, dateExo);
    }

    public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
    {
      return this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
    }

    [DependOn(nameof(PeriodeSituationId))]
    public RightType DateConsultationDroit
    {
      get
      {
        return RightTypeHelper.ReadOnlyToRightType(!GuidHelper.IsNullOrEmpty(this.PeriodeSituationId));
      }
    }
    #endregion ISelectionPeriodeTravail
  }
}
