using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using DeclTvaCptBancaireView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA.DeclTvaCptBancaireView;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieAcompteTVA
{
    ///<summary>
    ///<see cref="AcompteTVAView"/> allows to edit <see cref="AcompteTVA"/> entity.
    ///</summary>
    public class AcompteTVAView : EntityViewBase<AcompteTVA>
    {
        ///<summary>
        ///Property descriptor for the <see cref="AcompteTVAView.DtAcompteUi"/> value.
        ///</summary>
        public static readonly ViewBase<AcompteTVA>.ViewValueProperty<AcompteTVAView, DateTime?> DtAcompteUiProperty;

        ///<summary>
        ///Property descriptor for the <see cref="AcompteTVAView.MtInitialUi"/> value.
        ///</summary>
        public static readonly ViewBase<AcompteTVA>.ViewValueProperty<AcompteTVAView, int?> MtInitialUiProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVAView"/> instance.
        /// <para>
        /// <see cref="AcompteTVAView"/> is the main view for the <see cref="AcompteTVA"/> sub-model.
        /// </para>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AcompteTVA, AcompteTVAView> AcompteTVAViewInstance;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.CptBancaireRemboursement"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Guid>> CptBancaireRemboursementProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.DeclTVAId"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> DeclTVAIdProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.DossierId"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> DossierIdProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.DtAcompte"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<DateTime>> DtAcompteProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.DtEnvoi"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<DateTime>> DtEnvoiProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.DtEnvoiRembt"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<DateTime>> DtEnvoiRembtProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.EstAcompteSuspendu"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>> EstAcompteSuspenduProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.EstEnvoiEdiSansRglt"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>> EstEnvoiEdiSansRgltProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.EstGenerationAuto"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>> EstGenerationAutoProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.EtatDepotDGFIP"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatDepotDGFIPProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.EtatDepotRembDGFIP"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>> EtatDepotRembDGFIPProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.ExcedentsImputes"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>> ExcedentsImputesProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.Id"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Guid> IdProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.ImputationCreanceFiscale"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>> ImputationCreanceFiscaleProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.ModulationAjustement"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>> ModulationAjustementProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.MtAPayer"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>> MtAPayerProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.MtDeclare"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>> MtDeclareProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.MtInitial"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>> MtInitialProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.RembTVAImmos"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>> RembTVAImmosProperty;

        /// <summary>
        /// Property descriptor for the <see cref="AcompteTVA.ListeCptBancaires"/> list.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty;

        static AcompteTVAView()
        {
            DtAcompteUiProperty = new ViewBase<AcompteTVA>.ViewValueProperty<AcompteTVAView, DateTime?>("DtAcompteUi");
            MtInitialUiProperty = new ViewBase<AcompteTVA>.ViewValueProperty<AcompteTVAView, int?>("MtInitialUi");
            AcompteTVAViewInstance = new EntityInstanceProperty<AcompteTVA, AcompteTVAView>();
            CptBancaireRemboursementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Guid>>("CptBancaireRemboursement");
            DeclTVAIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("DeclTVAId");
            DossierIdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("DossierId");
            DtAcompteProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<DateTime>>("DtAcompte");
            DtEnvoiProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<DateTime>>("DtEnvoi");
            DtEnvoiRembtProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<DateTime>>("DtEnvoiRembt");
            EstAcompteSuspenduProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>>("EstAcompteSuspendu");
            EstEnvoiEdiSansRgltProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>>("EstEnvoiEdiSansRglt");
            EstGenerationAutoProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>>("EstGenerationAuto");
            EtatDepotDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatDepotDGFIP");
            EtatDepotRembDGFIPProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>>("EtatDepotRembDGFIP");
            ExcedentsImputesProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>>("ExcedentsImputes");
            IdProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Guid>("Id");
            ImputationCreanceFiscaleProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Boolean>>("ImputationCreanceFiscale");
            ModulationAjustementProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>>("ModulationAjustement");
            MtAPayerProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>>("MtAPayer");
            MtDeclareProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>>("MtDeclare");
            MtInitialProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>>("MtInitial");
            RembTVAImmosProperty = new EntityValueProperty<AcompteTVA, AcompteTVAView, Nullable<Decimal>>("RembTVAImmos");
            ListeCptBancairesProperty = new EntityListProperty<AcompteTVA, AcompteTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
            ((ValuePropertyDescriptor<AcompteTVA, AcompteTVAView, Nullable<DateTime>>)DtAcompteProperty).IsNullable = true;
            ((UpdatablePropertyDescriptor<AcompteTVA, AcompteTVAView, Nullable<DateTime>>)DtAcompteUiProperty).Changed
            += DtAcompteUiProperty_Changed;
            ((UpdatablePropertyDescriptor<AcompteTVA, AcompteTVAView, Nullable<int>>)MtInitialUiProperty).Changed
            += MtInitialUiProperty_Changed;
            AcompteTVAViewInstance.Initialized
            += AcompteTVAViewInstance_Initialized;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif<AcompteTVA, AcompteTVAView>(MtInitialUiProperty);
        }

        #region Ui properties

        ///<summary>
        ///Gets and sets the displayed <see cref="AcompteTVA.DtAcompte"/> value.
        ///</summary>
        public Nullable<DateTime> DtAcompteUi
        {
            get { return GetValue(DtAcompteUiProperty); }
            set { SetValue(DtAcompteUiProperty, value); }
        }

        ///<summary>
        ///Gets and sets the <see cref="AcompteTVA.MtInitial"/> value.
        ///</summary>
        public Nullable<int> MtInitialUi
        {
            get { return GetValue(MtInitialUiProperty); }
            set { SetValue(MtInitialUiProperty, value); }
        }
        #endregion
        #region Entity properties

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.CptBancaireRemboursement"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> CptBancaireRemboursement
        {
            get { return GetValue(CptBancaireRemboursementProperty); }
            set { SetValue(CptBancaireRemboursementProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.DeclTVAId"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DeclTVAId
        {
            get { return GetValue(DeclTVAIdProperty); }
            set { SetValue(DeclTVAIdProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.DossierId"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.DtAcompte"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtAcompte
        {
            get { return GetValue(DtAcompteProperty); }
            set { SetValue(DtAcompteProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.DtEnvoi"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtEnvoi
        {
            get { return GetValue(DtEnvoiProperty); }
            set { SetValue(DtEnvoiProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.DtEnvoiRembt"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<DateTime> DtEnvoiRembt
        {
            get { return GetValue(DtEnvoiRembtProperty); }
            set { SetValue(DtEnvoiRembtProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.EstAcompteSuspendu"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstAcompteSuspendu
        {
            get { return GetValue(EstAcompteSuspenduProperty); }
            set { SetValue(EstAcompteSuspenduProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.EstEnvoiEdiSansRglt"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstEnvoiEdiSansRglt
        {
            get { return GetValue(EstEnvoiEdiSansRgltProperty); }
            set { SetValue(EstEnvoiEdiSansRgltProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.EstGenerationAuto"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> EstGenerationAuto
        {
            get { return GetValue(EstGenerationAutoProperty); }
            set { SetValue(EstGenerationAutoProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.EtatDepotDGFIP"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatDepotDGFIP
        {
            get { return GetValue(EtatDepotDGFIPProperty); }
            set { SetValue(EtatDepotDGFIPProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.EtatDepotRembDGFIP"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatDepotRembDGFIP
        {
            get { return GetValue(EtatDepotRembDGFIPProperty); }
            set { SetValue(EtatDepotRembDGFIPProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.ExcedentsImputes"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> ExcedentsImputes
        {
            get { return GetValue(ExcedentsImputesProperty); }
            set { SetValue(ExcedentsImputesProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.Id"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.ImputationCreanceFiscale"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Boolean> ImputationCreanceFiscale
        {
            get { return GetValue(ImputationCreanceFiscaleProperty); }
            set { SetValue(ImputationCreanceFiscaleProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.ModulationAjustement"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> ModulationAjustement
        {
            get { return GetValue(ModulationAjustementProperty); }
            set { SetValue(ModulationAjustementProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.MtAPayer"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> MtAPayer
        {
            get { return GetValue(MtAPayerProperty); }
            set { SetValue(MtAPayerProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.MtDeclare"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> MtDeclare
        {
            get { return GetValue(MtDeclareProperty); }
            set { SetValue(MtDeclareProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.MtInitial"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> MtInitial
        {
            get { return GetValue(MtInitialProperty); }
            set { SetValue(MtInitialProperty, value); }
        }

        /// <summary>
        /// Gets and sets the <see cref="AcompteTVA.RembTVAImmos"/> value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Decimal> RembTVAImmos
        {
            get { return GetValue(RembTVAImmosProperty); }
            set { SetValue(RembTVAImmosProperty, value); }
        }

        /// <summary>
        /// Gets the <see cref="AcompteTVA.ListeCptBancaires"/> list.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclTvaCptBancaireView> ListeCptBancaires
        {
            get { return GetValue(ListeCptBancairesProperty); }
        }
        #endregion
        #region Initialization
        private static void AcompteTVAViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AcompteTVA,
            AcompteTVAView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            AcompteTVAView entityView = e.EntityView;
            DateTime? value = e.EntityView.DtAcompte;
            entityView.DtAcompteUi =  (value == null || value == default(DateTime)) ? null : value;
            AcompteTVAView entityView1 = e.EntityView;
            Nullable<decimal> value1 = e.EntityView.MtInitial;
            entityView1.MtInitialUi = value1 == null ? (int?)null : (int)value1;
        }
        #endregion
        #region Events

        private static void DtAcompteUiProperty_Changed(object sender,
                                                        UpdatablePropertyChangedEventArgs<AcompteTVA, AcompteTVAView, DateTime?> e)
        {
            e.EntityView.BeginEdit();
            e.EntityView.DtAcompte = e.CurrentValue;
        }

        private static void MtInitialUiProperty_Changed(object sender,
                                                        UpdatablePropertyChangedEventArgs<AcompteTVA, AcompteTVAView, int?> e)
        {
            e.EntityView.BeginEdit();
            AcompteTVAView entityView = e.EntityView;
            int? value = e.CurrentValue;
            entityView.MtInitial = value == null ? (Nullable<decimal>)null : value.GetValueOrDefault();
        }
        #endregion
    }
}
