namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravail
{
  using Lanlavik;
  using Lanlavik.Compta.ComptaGenerale.Periodes;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
  using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
  using Lanlavik.Compta.Common;
  using Lanlavik.ComponentModel;
  using Lanlavik.Data;
  using Lanlavik.ServiceModel;
  using Lanlavik.Windows;
  using Lanlavik.Windows.Data;
  using Lanlavik.Windows.Data.PropertyDescription;
  using Lanlavik.Windows.Lookups;
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel.Design;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using System.Resources;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;

    /// <summary>
    /// Report dossier de travail UI.
    /// </summary>
    public class ReportDossierTravailUIView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI>
    {
        /// <summary>
        /// Represents the entity instance of the <see cref="ReportDossierTravailUIView"/> view.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI, ReportDossierTravailUIView> ReportDossierTravailUIViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI, ReportDossierTravailUIView>();

        /// <summary>
        /// Represents the value of the property <see cref="Key"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, Guid> KeyProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, Guid>("Key");

        /// <summary>
        /// Represents the value of the property <see cref="PeriodeDestinationId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, Guid> PeriodeDestinationIdProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, Guid>("PeriodeDestinationId");

        /// <summary>
        /// Represents the value of the property <see cref="EstQuestionEtFeuilTrvSpecifique"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> EstQuestionEtFeuilTrvSpecifiqueProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>("EstQuestionEtFeuilTrvSpecifique");

        /// <summary>
        /// Represents the value of the property <see cref="EstCommentaireBrancheReportable"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> EstCommentaireBrancheReportableProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>("EstCommentaireBrancheReportable");

        /// <summary>
        /// Represents the value of the property <see cref="EstTousCommentaireBranche"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> EstTousCommentaireBrancheProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>("EstTousCommentaireBranche");

        /// <summary>
        /// Represents the value of the property <see cref="EstCommentaireCompteReportable"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> EstCommentaireCompteReportableProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>("EstCommentaireCompteReportable");

        /// <summary>
        /// Represents the value of the property <see cref="EstTousCommentaireCompte"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> EstTousCommentaireCompteProperty = new EntityValueProperty<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>("EstTousCommentaireCompte");

        /// <summary>
        /// Initializes an instance of the <see cref="ReportDossierTravailUIView"/> class.
        /// </summary>
        public ReportDossierTravailUIView()
            : base()
        {
            ReportDossierTravailUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI, ReportDossierTravailUIView>>(ReportDossierTravailUIViewInstance_SetDefaultValues);
            ReportDossierTravailUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI, ReportDossierTravailUIView>>(ReportDossierTravailUIViewInstance_Validating);
            EstTousCommentaireBrancheProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>>(EstTousCommentaireBrancheProperty_Changed);
            EstTousCommentaireCompteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ReportDossierTravailUI, ReportDossierTravailUIView, bool?>>(EstTousCommentaireCompteProperty_Changed);
            PeriodeReferenceIdProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ReportDossierTravailUI, ReportDossierTravailUIView, Guid>>(PeriodeReferenceIdProperty_Changing);
            PeriodeLookupModule.LookupEvents[PeriodeReferenceIdProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI>>(ReportDossierTravailModule_Initialize);
        }

    /// <summary>
    /// Represents the value of the property <see cref="PeriodeReferenceId"/>.
    /// </summary>
    public static readonly ViewValueProperty<ReportDossierTravailUIView, Guid> PeriodeReferenceIdProperty = new ViewValueProperty<ReportDossierTravailUIView, Guid>("PeriodeReferenceId");


    /// <summary>
    /// Gets or sets the Periode Reference Id.
    /// </summary>
    public Guid PeriodeReferenceId
    {
      get { return GetValue(PeriodeReferenceIdProperty); }
      set { SetValue(PeriodeReferenceIdProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Key.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid Key
    {
      get { return GetValue(KeyProperty); }
      set { SetValue(KeyProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Periode Destination Id.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Guid PeriodeDestinationId
    {
      get { return GetValue(PeriodeDestinationIdProperty); }
      set { SetValue(PeriodeDestinationIdProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Est Question Et Feuil Trv Specifique.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstQuestionEtFeuilTrvSpecifique
    {
      get { return GetValue(EstQuestionEtFeuilTrvSpecifiqueProperty); }
      set { SetValue(EstQuestionEtFeuilTrvSpecifiqueProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Est Commentaire Branche Reportable.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstCommentaireBrancheReportable
    {
      get { return GetValue(EstCommentaireBrancheReportableProperty); }
      set { SetValue(EstCommentaireBrancheReportableProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Est Tous Commentaire Branche.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstTousCommentaireBranche
    {
      get { return GetValue(EstTousCommentaireBrancheProperty); }
      set { SetValue(EstTousCommentaireBrancheProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Est Commentaire Compte Reportable.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstCommentaireCompteReportable
    {
      get { return GetValue(EstCommentaireCompteReportableProperty); }
      set { SetValue(EstCommentaireCompteReportableProperty, value); }
    }

    /// <summary>
    /// Gets or sets the Est Tous Commentaire Compte.
    /// </summary>
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? EstTousCommentaireCompte
    {
      get { return GetValue(EstTousCommentaireCompteProperty); }
      set { SetValue(EstTousCommentaireCompteProperty, value); }
    }

    /// <summary>
    /// Si l'utilisateur reporte tous les commentaires de branches, ils deviennent reportables
    /// </summary>
    private void EstTousCommentaireBrancheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> e)
    {
      if (e.CurrentValue.Value == true)
      {
        this.EstCommentaireBrancheReportable = true;
      }
    }

    /// <summary>
    /// Si l'utilisateur reporte tous les commentaires compte, ils deviennent reportables
    /// </summary>
    private void EstTousCommentaireCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ReportDossierTravailUI, ReportDossierTravailUIView, bool?> e)
    {
      if (e.CurrentValue.Value == true)
      {
        this.EstCommentaireCompteReportable = true;
      }
    }

    /// <summary>
    /// Vérification que la période de référence diffère de la période de destination
    /// </summary>
    private void PeriodeReferenceIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ReportDossierTravailUI, ReportDossierTravailUIView, Guid> e)
    {
      BusinessResult businessResult = ReportDossierTravailUIRules.VerificationPeriodeDestinationEtReference(e.ProposedValue, this.PeriodeDestinationId);
      e.BusinessResult.Merge(businessResult);
    }

    /// <summary>
    /// Initialisation du filtre de la liste des périodes de référence
    /// </summary>
    private void ReportDossierTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<FiltrePeriodeLookupUI> e)
    {
      e.Params.EstAffichageDateDebutEtFin = true;
      e.Params.EstPeriode = true;
      e.Params.EstSituation = true;

      e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
    }

    private void ReportDossierTravailUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI, ReportDossierTravailUIView> e)
    {
      e.NewEntity.Key = Guid.NewGuid();
      e.NewEntity.EstCommentaireBrancheReportable = true;
      e.NewEntity.EstCommentaireCompteReportable = true;
      BusinessResult<Periode> periodeMoins1 = this.RechercherPeriodePMoins1();

      if (this.CheckBusinessResult(periodeMoins1) && periodeMoins1.Value != null && !periodeMoins1.Value.Id.IsNullOrEmpty())
      {
        this.PeriodeReferenceId = periodeMoins1.Value.Id;
      }
    }

    /// <summary>
    /// Resultat de la recherche de la période N-1
    /// </summary>
    /// <returns>Le BR</returns>
    private BusinessResult<Periode> RechercherPeriodePMoins1()
    {
      BusinessResult<Periode> br = new BusinessResult<Periode>();
      BusinessResult<PeriodeTravail> resultPeriode = this.Module.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).DonnerPeriodeTravail(EntreeComptaUIContext.DefaultContext.DossierId, TypePeriodeTravail.PeriodeCloture);
      br.Merge(resultPeriode);
      if (br.IsSuccess && resultPeriode.Value != null && resultPeriode.Value.EstActive)
      {
        if (!resultPeriode.Value.PeriodeId.IsNullOrEmpty())
        {
          br = this.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(
                EntreeComptaUIContext.DefaultContext.DossierId, resultPeriode.Value.PeriodeId.Value);
        }
        else if (resultPeriode.Value.DateFin.HasValue)
        {
          br = this.Module.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParDtFin(
                EntreeComptaUIContext.DefaultContext.DossierId, resultPeriode.Value.DateFin.Value);
        }
      }

      return br;
    }

    /// <summary>
    /// Verifie que le report puisse se faire
    /// </summary>
    private void ReportDossierTravailUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailUI, ReportDossierTravailUIView> e)
    {
      BusinessResult businessResult = ReportDossierTravailUIRules.VerificationCheckBoxReport(e.EntityView);
      e.BusinessResult.Merge(businessResult);
      if (businessResult.IsSuccess)
      {
        BusinessResult<bool> ExistanceTrvPerio = ServiceProviderHelper<IRevisionService>.Instance.VerifierExistenceProgTrvPerio(EntreeComptaUIContext.DefaultContext.DossierId, this.PeriodeReferenceId);
        this.CheckBusinessResult(ExistanceTrvPerio);
        if (ExistanceTrvPerio.IsSuccess && !ExistanceTrvPerio.Value)
        {
          businessResult.AddError(BusinessErrorKindsCompta.Revisions.ErreurDossierDeTravailInexistant, "ComptaGenerale.ComptaGenerale.Revisions.ReportDossierTravailForm.PeriodeSelectionneContientPasDInfoReportable");
          e.BusinessResult.Merge(businessResult);
        }
      }
    }
  }
}
