namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    
    
    public partial class DeclarationTVASyntheseUIView : EntityViewBase<DeclarationTVASyntheseUI>
    {
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView> DeclarationTVASyntheseUIViewInstance = new EntityInstanceProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView>();
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, string> CodeTVAProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, string>("CodeTVA");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, System.Guid> DeclTVACodeIdProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, System.Guid>("DeclTVACodeId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> EcartProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("Ecart");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<bool>> EstEcartSignificatifProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<bool>>("EstEcartSignificatif");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<bool>> EstExcluDeclarationProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<bool>>("EstExcluDeclaration");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Lanlavik.Rights.RightType> EstPossibleModifierCelluleProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Lanlavik.Rights.RightType>("EstPossibleModifierCellule");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<bool>> EstTVASurEncaissementProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<bool>>("EstTVASurEncaissement");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<FaitGenerateurTVA>> FaitGenerateurCalculeProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<FaitGenerateurTVA>>("FaitGenerateurCalcule");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, System.Guid>("Id");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, string> LibelleTVAProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, string>("LibelleTVA");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantHTProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantHT");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantHTCreditNonEncaisProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantHTCreditNonEncais");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantHTDebitNonEncaisProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantHTDebitNonEncais");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantHTNonReglePrecProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantHTNonReglePrec");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantHTRecapProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantHTRecap");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTTCProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTTC");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVAProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVA");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVACalculProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVACalcul");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVACreditNonEncaisProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVACreditNonEncais");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVADebitNonEncaisProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVADebitNonEncais");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVANonReglePrecProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVANonReglePrec");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVARecapProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVARecap");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> MontantTVARecapBtoCProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("MontantTVARecapBtoC");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> SoldeCompteTVAProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("SoldeCompteTVA");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> TauxProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("Taux");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>> TauxCalculProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, Nullable<decimal>>("TauxCalcul");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, System.Guid> TVAIdProperty = new EntityValueProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, System.Guid>("TVAId");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView> ListeRecapProperty = new EntityListProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView>("ListeRecap");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, DeclarationTVATiersUI, DeclarationTVATiersUIView> ListeTiersProperty = new EntityListProperty<DeclarationTVASyntheseUI, DeclarationTVASyntheseUIView, DeclarationTVATiersUI, DeclarationTVATiersUIView>("ListeTiers");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTVA
        {
            get
            {
                return this.GetValue<string>(CodeTVAProperty);
            }
            set
            {
                this.SetValue<string>(CodeTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVACodeId
        {
            get
            {
                return this.GetValue<System.Guid>(DeclTVACodeIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(DeclTVACodeIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> Ecart
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(EcartProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(EcartProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstEcartSignificatif
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstEcartSignificatifProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstEcartSignificatifProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstExcluDeclaration
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstExcluDeclarationProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstExcluDeclarationProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Rights.RightType EstPossibleModifierCellule
        {
            get
            {
                return this.GetValue<Lanlavik.Rights.RightType>(EstPossibleModifierCelluleProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Rights.RightType>(EstPossibleModifierCelluleProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstTVASurEncaissement
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstTVASurEncaissementProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstTVASurEncaissementProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<FaitGenerateurTVA> FaitGenerateurCalcule
        {
            get
            {
                return this.GetValue<Nullable<FaitGenerateurTVA>>(FaitGenerateurCalculeProperty);
            }
            set
            {
                this.SetValue<Nullable<FaitGenerateurTVA>>(FaitGenerateurCalculeProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleTVA
        {
            get
            {
                return this.GetValue<string>(LibelleTVAProperty);
            }
            set
            {
                this.SetValue<string>(LibelleTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHT
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantHTProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTCreditNonEncais
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTCreditNonEncaisProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantHTCreditNonEncaisProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTDebitNonEncais
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTDebitNonEncaisProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantHTDebitNonEncaisProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTNonReglePrec
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTNonReglePrecProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantHTNonReglePrecProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTRecap
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTRecapProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantHTRecapProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTTC
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTTCProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTTCProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVA
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVAProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVACalcul
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVACalculProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVACalculProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVACreditNonEncais
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVACreditNonEncaisProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVACreditNonEncaisProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVADebitNonEncais
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVADebitNonEncaisProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVADebitNonEncaisProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVANonReglePrec
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVANonReglePrecProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVANonReglePrecProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVARecap
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVARecapProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVARecapProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVARecapBtoC
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVARecapBtoCProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(MontantTVARecapBtoCProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> SoldeCompteTVA
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(SoldeCompteTVAProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(SoldeCompteTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> Taux
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(TauxProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(TauxProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> TauxCalcul
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(TauxCalculProperty);
            }
            set
            {
                this.SetValue<Nullable<decimal>>(TauxCalculProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid TVAId
        {
            get
            {
                return this.GetValue<System.Guid>(TVAIdProperty);
            }
            set
            {
                this.SetValue<System.Guid>(TVAIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVASyntheseRecapUIView> ListeRecap
        {
            get
            {
                return this.GetValue<ListView<DeclarationTVASyntheseRecapUIView>>(ListeRecapProperty);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVATiersUIView> ListeTiers
        {
            get
            {
                return this.GetValue<ListView<DeclarationTVATiersUIView>>(ListeTiersProperty);
            }
        }
    }
}
