#region Usings

using System;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee;

#endregion Usings

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieLigneTVANonReglee
{
    public class LigneTVANonRegleeDetailView : Lanlavik.Windows.Data.EntityViewBase<LigneTVANonRegleeDetail>
    {
        #region Property descriptors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView> LigneTVANonRegleeDetailViewInstance;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Guid> IdProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Guid> TvaIdProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> TauxTvaProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> PourcentageRepartitionProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> MontantTTCDebitProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> MontantTTCCreditProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> MontantHTDebitProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> MontantHTCreditProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> MontantTvaDebitProperty;
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> MontantTvaCreditProperty;

        #endregion Property descriptors

        #region Public properties

        [Lanlavik.Data.DependOnAttribute("TvaId")]
        public Lanlavik.Rights.RightType AccessibiliteColonnesRepartition
        {
            get
            {
                if (GuidHelper.IsNullOrEmpty(this.TvaId))
                    return Lanlavik.Rights.RightType.Hidden;
                else
                    return Lanlavik.Rights.RightType.Update;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return base.GetValue<Guid>(IdProperty); }
            set { base.SetValue<Guid>(IdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid TvaId
        {
            get { return base.GetValue<Guid>(TvaIdProperty); }
            set { base.SetValue<Guid>(TvaIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> TauxTva
        {
            get { return base.GetValue<Nullable<decimal>>(TauxTvaProperty); }
            set { base.SetValue<Nullable<decimal>>(TauxTvaProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> PourcentageRepartition
        {
            get { return base.GetValue<Nullable<decimal>>(PourcentageRepartitionProperty); }
            set { base.SetValue<Nullable<decimal>>(PourcentageRepartitionProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTTCDebit
        {
            get { return base.GetValue<Nullable<decimal>>(MontantTTCDebitProperty); }
            set { base.SetValue<Nullable<decimal>>(MontantTTCDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTTCCredit
        {
            get { return base.GetValue<Nullable<decimal>>(MontantTTCCreditProperty); }
            set { base.SetValue<Nullable<decimal>>(MontantTTCCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTDebit
        {
            get { return base.GetValue<Nullable<decimal>>(MontantHTDebitProperty); }
            set { base.SetValue<Nullable<decimal>>(MontantHTDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTCredit
        {
            get { return base.GetValue<Nullable<decimal>>(MontantHTCreditProperty); }
            set { base.SetValue<Nullable<decimal>>(MontantHTCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTvaDebit
        {
            get { return base.GetValue<Nullable<decimal>>(MontantTvaDebitProperty); }
            set { base.SetValue<Nullable<decimal>>(MontantTvaDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTvaCredit
        {
            get { return base.GetValue<Nullable<decimal>>(MontantTvaCreditProperty); }
            set { base.SetValue<Nullable<decimal>>(MontantTvaCreditProperty, value); }
        }

        #endregion Public properties


        #region Constructor

        static LigneTVANonRegleeDetailView()
        {
            LigneTVANonRegleeDetailViewInstance = new EntityInstanceProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>();
            IdProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Guid>("Id");
            TvaIdProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Guid>("TvaId");
            TauxTvaProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("TauxTva");
            PourcentageRepartitionProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("PourcentageRepartition");
            MontantTTCDebitProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("MontantTTCDebit");
            MontantTTCCreditProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("MontantTTCCredit");
            MontantHTDebitProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("MontantHTDebit");
            MontantHTCreditProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("MontantHTCredit");
            MontantTvaDebitProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("MontantTvaDebit");
            MontantTvaCreditProperty = new EntityValueProperty<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>>("MontantTvaCredit");

            ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(MontantHTDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(MontantHTCreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(MontantTvaDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(MontantTvaCreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(MontantTTCDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(MontantTTCCreditProperty);
            ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(TauxTvaProperty, 1);
            ComptaViewHelper.Numerique.ParametrerPropertyTaux<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView>(PourcentageRepartitionProperty, 5);
            PourcentageRepartitionProperty.MinValue = -999;
            PourcentageRepartitionProperty.MaxValue = 999;

            TauxTvaProperty.Changed += TauxTvaProperty_Changed;
            MontantHTCreditProperty.Changed += MontantHTProperty_Changed;
            MontantHTDebitProperty.Changed += MontantHTProperty_Changed;
            MontantTvaCreditProperty.Changed += MontantTvaProperty_Changed;
            MontantTvaDebitProperty.Changed += MontantTvaProperty_Changed;
        }

        public LigneTVANonRegleeDetailView() : base()  {}

        #endregion Constructor

        #region Parametrage des propriétés


        private static void MontantTvaProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> e)
        {
            if (e.CurrentValue != null)
            {
                if (e.Property == MontantTvaDebitProperty)
                    e.EntityView.MontantTvaCredit = null;
                else
                    e.EntityView.MontantTvaDebit = null;
            }
        }

        private static void MontantHTProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> e)
        {
            if (e.CurrentValue != null)
            {
                if (e.Property == MontantHTDebitProperty)
                    e.EntityView.MontantHTCredit = null;
                else
                    e.EntityView.MontantHTDebit = null;
            }
        }
        private static void TauxTvaProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<LigneTVANonRegleeDetail, LigneTVANonRegleeDetailView, Nullable<decimal>> e)
        {
            LigneTVANonRegleeDetail ligne = e.EntityView.UpdatingEntity;
            RepartitionTVANonRegleeRules.MettreAJourEclatementHTTVAParTaux(ligne, e.CurrentValue);
            e.EntityView.SetValues(ligne, false);
        }

        #endregion Parametrage des propriétés



    }
}
