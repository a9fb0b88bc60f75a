namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    using System;
    using System.CodeDom.Compiler;  
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using System.Collections.Generic;

    /// <summary>
    /// Entité Critères du dossier controle
    /// </summary>
    public partial class CriteresDossierControleView 
    {
        /// <summary>
        /// Entité Critères du dossier controle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresDossierControle, CriteresDossierControleView> CriteresDossierControleViewInstance = new Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresDossierControle, CriteresDossierControleView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Guid> CycleIdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Guid>("CycleId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>> TousCyclesProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>>("TousCycles");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>> ControlesSansAnomalieProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>>("ControlesSansAnomalie");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>> ListeComptesProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>>("ListeComptes");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>> ReplierOuvertureProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Boolean>>("ReplierOuverture");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.DateTime>> DtDebutConsultationProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.DateTime>>("DtDebutConsultation");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Guid>> PeriodeSituationIdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.Guid>>("PeriodeSituationId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.DateTime>> DtFinConsultationProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Nullable<System.DateTime>>("DtFinConsultation");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, EtatBrancheVisa> EtatBrancheVisaProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, EtatBrancheVisa>("EtatBrancheVisa");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Guid> PeriodeIdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<CriteresDossierControle, CriteresDossierControleView, System.Guid>("PeriodeId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityListPrimitiveProperty<CriteresDossierControle, CriteresDossierControleView, CriteresCommentaireRevision> CriteresCommentaireProperty = new Windows.Data.PropertyDescription.EntityListPrimitiveProperty<CriteresDossierControle, CriteresDossierControleView, CriteresCommentaireRevision>("CriteresCommentaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CycleId { get { return this.GetValue(CycleIdProperty); } set { this.SetValue(CycleIdProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> TousCycles { get { return this.GetValue(TousCyclesProperty); } set { this.SetValue(TousCyclesProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> ControlesSansAnomalie { get { return this.GetValue(ControlesSansAnomalieProperty); } set { this.SetValue(ControlesSansAnomalieProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> ListeComptes { get { return this.GetValue(ListeComptesProperty); } set { this.SetValue(ListeComptesProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> ReplierOuverture { get { return this.GetValue(ReplierOuvertureProperty); } set { this.SetValue(ReplierOuvertureProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtDebutConsultation { get { return this.GetValue(DtDebutConsultationProperty); } set { this.SetValue(DtDebutConsultationProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeSituationId { get { return this.GetValue(PeriodeSituationIdProperty); } set { this.SetValue(PeriodeSituationIdProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtFinConsultation { get { return this.GetValue(DtFinConsultationProperty); } set { this.SetValue(DtFinConsultationProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatBrancheVisa EtatBrancheVisa { get { return this.GetValue(EtatBrancheVisaProperty); } set { this.SetValue(EtatBrancheVisaProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId { get { return this.GetValue(PeriodeIdProperty); } set { this.SetValue(PeriodeIdProperty, value); } }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<CriteresCommentaireRevision> CriteresCommentaire { get { return this.GetValue(CriteresCommentaireProperty); } set { this.SetValue(CriteresCommentaireProperty, value); } }
    }
}
