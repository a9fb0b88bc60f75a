namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    


    public class DeclarationTVASyntheseView : EntityViewBase<DeclarationTVASynthese>
    {
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView> DeclarationTVASyntheseViewInstance = new EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView>();
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Guid>("Id");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> TauxTVAProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("TauxTVA");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVAMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVAMvtDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVAMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVAMvtCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTMvtDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTMvtCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVANonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVANonRegleDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVANonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVANonRegleCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTNonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTNonRegleDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTNonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTNonRegleCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVANonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVANonReglePrecDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVANonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVANonReglePrecCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTNonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTNonReglePrecDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTNonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTNonReglePrecCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVARecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVARecapPrecDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVARecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVARecapPrecCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTRecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTRecapPrecDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTRecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTRecapPrecCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVARecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVARecapDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantTVARecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantTVARecapCredit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTRecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTRecapDebit");
    	
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>> MontantHTRecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, Nullable<System.Decimal>>("MontantHTRecapCredit");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView> ListeTVATiersProperty = new EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView>("ListeTVATiers");

        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(IdProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> TauxTVA
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(TauxTVAProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(TauxTVAProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVAMvtDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVAMvtDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVAMvtDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVAMvtCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVAMvtCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVAMvtCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTMvtDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTMvtDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTMvtDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTMvtCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTMvtCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTMvtCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVANonRegleDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVANonRegleDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVANonRegleDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVANonRegleCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVANonRegleCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVANonRegleCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTNonRegleDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTNonRegleDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTNonRegleDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTNonRegleCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTNonRegleCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTNonRegleCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVANonReglePrecDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVANonReglePrecDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVANonReglePrecDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVANonReglePrecCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVANonReglePrecCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVANonReglePrecCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTNonReglePrecDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTNonReglePrecDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTNonReglePrecDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTNonReglePrecCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTNonReglePrecCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTNonReglePrecCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVARecapPrecDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVARecapPrecDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVARecapPrecDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVARecapPrecCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVARecapPrecCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVARecapPrecCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTRecapPrecDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTRecapPrecDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTRecapPrecDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTRecapPrecCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTRecapPrecCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTRecapPrecCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVARecapDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVARecapDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVARecapDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantTVARecapCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantTVARecapCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantTVARecapCreditProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTRecapDebit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTRecapDebitProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTRecapDebitProperty, value);
            }
        }
        
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    	public Nullable<System.Decimal> MontantHTRecapCredit
        {
            get
            {
                return this.GetValue<Nullable<System.Decimal>>(MontantHTRecapCreditProperty);
            }
            set
            {
                this.SetValue<Nullable<System.Decimal>>(MontantHTRecapCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVATiersView> ListeTVATiers
        {
            get
            {
                return this.GetValue<ListView<DeclarationTVATiersView>>(ListeTVATiersProperty);
            }
        }

        
    	public DeclarationTVASyntheseView()
        {
        }
    }
}
