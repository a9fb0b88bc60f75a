namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;

    public partial class ParticipationJuridiqueUIView : EntityViewBase<ParticipationJuridiqueUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView> ParticipationJuridiqueUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<DateTime>> DateEntreeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<DateTime>> DateSortieProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>> PourcentageDetentionDirecteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>> PourcentageDetentionIndirecteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>> NbPartsActionsProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>> PourcentageVotesProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView> IntegrationFiscaleProperty;

        static ParticipationJuridiqueUIView()
        {
            ParticipationJuridiqueUIViewInstance = new EntityInstanceProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView>();
            DateEntreeProperty = new EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<DateTime>>("DateEntree");
            DateSortieProperty = new EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<DateTime>>("DateSortie");
            PourcentageDetentionDirecteProperty = new EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>>("PourcentageDetentionDirecte");
            PourcentageDetentionIndirecteProperty = new EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>>("PourcentageDetentionIndirecte");
            NbPartsActionsProperty = new EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>>("NbPartsActions");
            PourcentageVotesProperty = new EntityValueProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Nullable<decimal>>("PourcentageVotes");
            IntegrationFiscaleProperty = new EntityReferenceProperty<ParticipationJuridiqueUI, ParticipationJuridiqueUIView, Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>("IntegrationFiscale");

            PourcentageDetentionDirecteProperty.MinValue = decimal.Zero;
            PourcentageDetentionDirecteProperty.FormatText = "##0.0000";
            PourcentageDetentionDirecteProperty.FixedDecimal = true;
            PourcentageDetentionDirecteProperty.FixedInteger = true;
            PourcentageDetentionDirecteProperty.IsNullable = true;

            PourcentageDetentionIndirecteProperty.MinValue = decimal.Zero;
            PourcentageDetentionIndirecteProperty.FormatText = "##0.0000";
            PourcentageDetentionIndirecteProperty.FixedDecimal = true;
            PourcentageDetentionIndirecteProperty.FixedInteger = true;
            PourcentageDetentionIndirecteProperty.IsNullable = true;

            NbPartsActionsProperty.MinValue = decimal.Zero;
            NbPartsActionsProperty.FormatText = "0.0000";
            NbPartsActionsProperty.FixedDecimal = true;
            NbPartsActionsProperty.IsNullable = true;

            PourcentageVotesProperty.MinValue = decimal.Zero;
            PourcentageVotesProperty.FormatText = "##0.0000";
            PourcentageVotesProperty.FixedDecimal = true;
            PourcentageVotesProperty.FixedInteger = true;
            PourcentageVotesProperty.IsNullable = true;

            PourcentageDetentionDirecteProperty.Changing += PourcentageDetentionDirecteProperty_Changing;
            PourcentageDetentionIndirecteProperty.Changing += PourcentageDetentionIndirecteProperty_Changing;
            PourcentageVotesProperty.Changing += PourcentageVotesProperty_Changing;
            DateEntreeProperty.Changing += DateEntreeProperty_Changing;
            DateSortieProperty.Changing += DateSortieProperty_Changing;
            NbPartsActionsProperty.Changing += NbPartsActionsProperty_Changing;
            ParticipationJuridiqueUIViewInstance.Validating += ParticipationJuridiqueUIViewInstance_Validating;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateEntree
        {
            get { return GetValue<Nullable<DateTime>>(DateEntreeProperty); }
            set { SetValue<Nullable<DateTime>>(DateEntreeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DateSortie
        {
            get { return GetValue<Nullable<DateTime>>(DateSortieProperty); }
            set { SetValue<Nullable<DateTime>>(DateSortieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> PourcentageDetentionDirecte
        {
            get { return GetValue<Nullable<decimal>>(PourcentageDetentionDirecteProperty); }
            set { SetValue<Nullable<decimal>>(PourcentageDetentionDirecteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> PourcentageDetentionIndirecte
        {
            get { return GetValue<Nullable<decimal>>(PourcentageDetentionIndirecteProperty); }
            set { SetValue<Nullable<decimal>>(PourcentageDetentionIndirecteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> NbPartsActions
        {
            get { return GetValue<Nullable<decimal>>(NbPartsActionsProperty); }
            set { SetValue<Nullable<decimal>>(NbPartsActionsProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> PourcentageVotes
        {
            get { return GetValue<Nullable<decimal>>(PourcentageVotesProperty); }
            set { SetValue<Nullable<decimal>>(PourcentageVotesProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView IntegrationFiscale
        {
            get { return GetValue<Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>(IntegrationFiscaleProperty); }
        }
    }
}
