using System;
using c = Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class TvaEntrepriseUIView : EntityViewBase<c::TvaEntrepriseUI>, Lanlavik.CFGIP.General.Parametres.Tiers.IFiscalTVAControlDataContext
    {
        #region Autres/Non generated extensions zone

        /// <inheritdoc />
        public RightType FiscalRightType
        {
            get { return RightType.Update; }
        }

        /// <inheritdoc />
        [DependOn("InformationAssujetissementId")]
        public RightType NonAssujetiRightType
        {
            get { return this.InformationAssujetissementId == InformationAssujetissement.NonAssujetti ? RightType.ReadOnly : RightType.Update; }
        }

        #endregion // Autres/Non generated extensions zone


        #region Generated xtensions zone

        private static void InformationAssujetissementIdProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<c::TvaEntrepriseUI, TvaEntrepriseUIView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>> e)
        {
            if (e.CurrentValue == InformationAssujetissement.NonAssujetti)
            {
                e.EntityView.OptionAssujetissementId = null;
                e.EntityView.AssujetissementDateDebut = null;
                e.EntityView.RegimeDeclarationTVAId = null;
                e.EntityView.OptionRegimeDeclarationTVA = null;
                e.EntityView.RegimeDeclarationTVADateDebut = null;
                e.EntityView.ExigibiliteTVAId = null;
                e.EntityView.OptionExigibiliteId = null;
                e.EntityView.ExigibiliteDateDebut = null;
                e.EntityView.PeriodiciteTVAId = null;
                e.EntityView.OptionPeriodiciteId = null;
                e.EntityView.PeriodiciteDateDebut = null;
            }
        }

        private static void JourLimiteDepotProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<c::TvaEntrepriseUI, TvaEntrepriseUIView, string> e)
        {
                int jour;
                if (Int32.TryParse(e.ProposedValue, out jour))
                {
                    if ((jour < 1) || (jour > 31))
                        e.BusinessResult.AddError<string>(() => e.EntityView.JourLimiteDepot, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.JourLimiteDepotErreur");
                }
        }

        #endregion // Generated xtensions zone


        #region Generated code

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView> TvaEntrepriseUIViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, Guid> IdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, InformationAssujetissement?> InformationAssujetissementIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?> OptionAssujetissementIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?> AssujetissementDateDebutProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, RegimeDeclarationTVA?> RegimeDeclarationTVAIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?> OptionRegimeDeclarationTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?> RegimeDeclarationTVADateDebutProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeExigibiliteTVA?> ExigibiliteTVAIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?> OptionExigibiliteIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?> ExigibiliteDateDebutProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, PeriodiciteTVA?> PeriodiciteTVAIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?> OptionPeriodiciteIdProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?> PeriodiciteDateDebutProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, string> JourLimiteDepotProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, RealisationDeclarationTVA?> RealisationDeclarationTVAIdProperty;

        static TvaEntrepriseUIView()
        {
            TvaEntrepriseUIViewInstance = new EntityInstanceProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView>();
            IdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, Guid>("Id");
            InformationAssujetissementIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, InformationAssujetissement?>("InformationAssujetissementId");
            OptionAssujetissementIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?>("OptionAssujetissementId");
            AssujetissementDateDebutProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?>("AssujetissementDateDebut");
            RegimeDeclarationTVAIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, RegimeDeclarationTVA?>("RegimeDeclarationTVAId");
            OptionRegimeDeclarationTVAProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?>("OptionRegimeDeclarationTVA");
            RegimeDeclarationTVADateDebutProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?>("RegimeDeclarationTVADateDebut");
            ExigibiliteTVAIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeExigibiliteTVA?>("ExigibiliteTVAId");
            OptionExigibiliteIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?>("OptionExigibiliteId");
            ExigibiliteDateDebutProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?>("ExigibiliteDateDebut");
            PeriodiciteTVAIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, PeriodiciteTVA?>("PeriodiciteTVAId");
            OptionPeriodiciteIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, TypeChoixOption?>("OptionPeriodiciteId");
            PeriodiciteDateDebutProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, DateTime?>("PeriodiciteDateDebut");
            JourLimiteDepotProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, string>("JourLimiteDepot");
            RealisationDeclarationTVAIdProperty = new EntityValueProperty<c::TvaEntrepriseUI, TvaEntrepriseUIView, RealisationDeclarationTVA?>("RealisationDeclarationTVAId");

            JourLimiteDepotProperty.MaxLength = 2;
            JourLimiteDepotProperty.FilterChar = "0123456789";

            TvaEntrepriseUIViewInstance.SetDefaultValues += TvaEntrepriseUIViewInstance_SetDefaultValues;
            JourLimiteDepotProperty.Changing += JourLimiteDepotProperty_Changing;
            InformationAssujetissementIdProperty.Changed += InformationAssujetissementIdProperty_Changed;
        }

        public TvaEntrepriseUIView()
        {
        }

        private static void TvaEntrepriseUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<c::TvaEntrepriseUI, TvaEntrepriseUIView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.InformationAssujetissementId = InformationAssujetissement.NonAssujetti;
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return base.GetValue<Guid>(IdProperty); }
            set { base.SetValue<Guid>(IdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InformationAssujetissement? InformationAssujetissementId
        {
            get { return base.GetValue<InformationAssujetissement?>(InformationAssujetissementIdProperty); }
            set { base.SetValue<InformationAssujetissement?>(InformationAssujetissementIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeChoixOption? OptionAssujetissementId
        {
            get { return base.GetValue<TypeChoixOption?>(OptionAssujetissementIdProperty); }
            set { base.SetValue<TypeChoixOption?>(OptionAssujetissementIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? AssujetissementDateDebut
        {
            get { return base.GetValue<DateTime?>(AssujetissementDateDebutProperty); }
            set { base.SetValue<DateTime?>(AssujetissementDateDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RegimeDeclarationTVA? RegimeDeclarationTVAId
        {
            get { return base.GetValue<RegimeDeclarationTVA?>(RegimeDeclarationTVAIdProperty); }
            set { base.SetValue<RegimeDeclarationTVA?>(RegimeDeclarationTVAIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeChoixOption? OptionRegimeDeclarationTVA
        {
            get { return base.GetValue<TypeChoixOption?>(OptionRegimeDeclarationTVAProperty); }
            set { base.SetValue<TypeChoixOption?>(OptionRegimeDeclarationTVAProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? RegimeDeclarationTVADateDebut
        {
            get { return base.GetValue<DateTime?>(RegimeDeclarationTVADateDebutProperty); }
            set { base.SetValue<DateTime?>(RegimeDeclarationTVADateDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeExigibiliteTVA? ExigibiliteTVAId
        {
            get { return base.GetValue<TypeExigibiliteTVA?>(ExigibiliteTVAIdProperty); }
            set { base.SetValue<TypeExigibiliteTVA?>(ExigibiliteTVAIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeChoixOption? OptionExigibiliteId
        {
            get { return base.GetValue<TypeChoixOption?>(OptionExigibiliteIdProperty); }
            set { base.SetValue<TypeChoixOption?>(OptionExigibiliteIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? ExigibiliteDateDebut
        {
            get { return base.GetValue<DateTime?>(ExigibiliteDateDebutProperty); }
            set { base.SetValue<DateTime?>(ExigibiliteDateDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PeriodiciteTVA? PeriodiciteTVAId
        {
            get { return base.GetValue<PeriodiciteTVA?>(PeriodiciteTVAIdProperty); }
            set { base.SetValue<PeriodiciteTVA?>(PeriodiciteTVAIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeChoixOption? OptionPeriodiciteId
        {
            get { return base.GetValue<TypeChoixOption?>(OptionPeriodiciteIdProperty); }
            set { base.SetValue<TypeChoixOption?>(OptionPeriodiciteIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? PeriodiciteDateDebut
        {
            get { return base.GetValue<DateTime?>(PeriodiciteDateDebutProperty); }
            set { base.SetValue<DateTime?>(PeriodiciteDateDebutProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string JourLimiteDepot
        {
            get { return base.GetValue<string>(JourLimiteDepotProperty); }
            set { base.SetValue<string>(JourLimiteDepotProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public RealisationDeclarationTVA? RealisationDeclarationTVAId
        {
            get { return base.GetValue<RealisationDeclarationTVA?>(RealisationDeclarationTVAIdProperty); }
            set { base.SetValue<RealisationDeclarationTVA?>(RealisationDeclarationTVAIdProperty, value); }
        }

        #endregion // Generated code
    }
}
