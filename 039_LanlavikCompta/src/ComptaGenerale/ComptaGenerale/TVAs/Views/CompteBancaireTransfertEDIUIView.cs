namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
    using Lanlavik.Compta.Common;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Xml.Serialization;
    
    public class CompteBancaireTransfertEDIUIView : Lanlavik.Windows.Data.EntityViewBase<CompteBancaireTransfertEDIUI>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView> CompteBancaireTransfertEDIUIViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<System.Guid>> CompteBancaireIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<int>> MontantProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<decimal>> PourcentageProperty;
        
        static CompteBancaireTransfertEDIUIView()
        {
            CompteBancaireTransfertEDIUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView>();
            CompteBancaireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<System.Guid>>("CompteBancaireId");
            MontantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<int>>("Montant");
            PourcentageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<decimal>>("Pourcentage");
            MontantProperty.Changed += MontantProperty_Changed;
            PourcentageProperty.Changed += PourcentageProperty_Changed;
            CompteBancaireTransfertEDIUIViewInstance.SetDefaultValues += CompteBancaireTransfertEDIUIViewInstance_SetDefaultValues;
            CompteBancaireTransfertEDIUIViewInstance.Validating += CompteBancaireTransfertEDIUIViewInstance_Validating;
            MontantProperty.FixedDecimal = true;
            MontantProperty.FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.FormatTextMontantPositif;
            PourcentageProperty.FixedDecimal = true;
            PourcentageProperty.FormatText = Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.FormatTextMontantPositif;
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif(MontantProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(PourcentageProperty, 2);
        }

        static void CompteBancaireTransfertEDIUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView> e)
        {
            if(Lanlavik.GuidHelper.IsEqual(e.EntityView.CompteBancaireId, System.Guid.Empty))
            {
                e.BusinessResult.AddError(() => e.EntityView.CompteBancaireId, COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.CptBancaireVide);
            }
            if(((e.EntityView.ParentView as LigneTransfertEDIUIView).ListeCptBancaire.Where(a => Lanlavik.GuidHelper.IsEqual(a.CompteBancaireId, e.EntityView.CompteBancaireId))).Count() > 1)
            {
                e.BusinessResult.AddError(() => e.EntityView.CompteBancaireId, COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.CptBancaireMultiple);
            }
        }

        static void CompteBancaireTransfertEDIUIViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView> e)
        {
            decimal pourcentage = TeletransmissionUIRules.CalculerPourcentageRestant(e.EntityView.ParentView as LigneTransfertEDIUIView);
            decimal montant = TeletransmissionUIRules.CalculerMontantRestant(e.EntityView.ParentView as LigneTransfertEDIUIView);
            e.NewEntity.Montant = Convert.ToInt32(montant);
            e.NewEntity.Pourcentage = pourcentage;
        }

        static void PourcentageProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<decimal>> e)
        {
            TeletransmissionUIRules.RecalculerMontantLigneDetail(e.EntityView, e.EntityView.ParentView as LigneTransfertEDIUIView);
		}

        static void MontantProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView, System.Nullable<int>> e)
        {
            TeletransmissionUIRules.RecalculerPourcentageLigneDetail(e.EntityView, e.EntityView.ParentView as LigneTransfertEDIUIView);
		}
		
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteBancaireId
        {
            get
            {
                return this.GetValue(CompteBancaireIdProperty);
            }
            set
            {
                this.SetValue(CompteBancaireIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Montant
        {
            get
            {
                return this.GetValue(MontantProperty);
            }
            set
            {
                this.SetValue(MontantProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Pourcentage
        {
            get
            {
                return this.GetValue(PourcentageProperty);
            }
            set
            {
                this.SetValue(PourcentageProperty, value);
            }
        }
    }
}
