namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Class for the view of the entity <see cref="DeclarationTVASynthese"/>
    /// </summary>
    public class DeclarationTVASyntheseView : EntityViewBase<DeclarationTVASynthese>
    {
                        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView> DeclarationTVASyntheseViewInstance;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Guid> IdProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> TauxTVAProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVAMvtDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVAMvtCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTMvtDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTMvtCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVANonRegleDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVANonRegleCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTNonRegleDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTNonRegleCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVANonReglePrecDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVANonReglePrecCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTNonReglePrecDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTNonReglePrecCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVARecapPrecDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVARecapPrecCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTRecapPrecDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTRecapPrecCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVARecapDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantTVARecapCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTRecapDebitProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?> MontantHTRecapCreditProperty;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView> ListeTVATiersProperty;

        static DeclarationTVASyntheseView()
        {
            DeclarationTVASyntheseViewInstance = new EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView>();
            IdProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Guid>("Id");
            TauxTVAProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("TauxTVA");
            MontantTVAMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVAMvtDebit");
            MontantTVAMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVAMvtCredit");
            MontantHTMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTMvtDebit");
            MontantHTMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTMvtCredit");
            MontantTVANonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVANonRegleDebit");
            MontantTVANonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVANonRegleCredit");
            MontantHTNonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTNonRegleDebit");
            MontantHTNonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTNonRegleCredit");
            MontantTVANonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVANonReglePrecDebit");
            MontantTVANonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVANonReglePrecCredit");
            MontantHTNonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTNonReglePrecDebit");
            MontantHTNonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTNonReglePrecCredit");
            MontantTVARecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVARecapPrecDebit");
            MontantTVARecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVARecapPrecCredit");
            MontantHTRecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTRecapPrecDebit");
            MontantHTRecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTRecapPrecCredit");
            MontantTVARecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVARecapDebit");
            MontantTVARecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantTVARecapCredit");
            MontantHTRecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTRecapDebit");
            MontantHTRecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, decimal?>("MontantHTRecapCredit");
            ListeTVATiersProperty = new EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView>("ListeTVATiers");
        }

                        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }
            set
            {
                SetValue<System.Guid>(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxTVA
        {
            get
            {
                return GetValue<decimal?>(TauxTVAProperty);
            }
            set
            {
                SetValue<decimal?>(TauxTVAProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVAMvtDebit
        {
            get
            {
                return GetValue<decimal?>(MontantTVAMvtDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVAMvtDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVAMvtCredit
        {
            get
            {
                return GetValue<decimal?>(MontantTVAMvtCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVAMvtCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTMvtDebit
        {
            get
            {
                return GetValue<decimal?>(MontantHTMvtDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTMvtDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTMvtCredit
        {
            get
            {
                return GetValue<decimal?>(MontantHTMvtCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTMvtCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVANonRegleDebit
        {
            get
            {
                return GetValue<decimal?>(MontantTVANonRegleDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVANonRegleDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVANonRegleCredit
        {
            get
            {
                return GetValue<decimal?>(MontantTVANonRegleCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVANonRegleCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTNonRegleDebit
        {
            get
            {
                return GetValue<decimal?>(MontantHTNonRegleDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTNonRegleDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTNonRegleCredit
        {
            get
            {
                return GetValue<decimal?>(MontantHTNonRegleCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTNonRegleCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVANonReglePrecDebit
        {
            get
            {
                return GetValue<decimal?>(MontantTVANonReglePrecDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVANonReglePrecDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVANonReglePrecCredit
        {
            get
            {
                return GetValue<decimal?>(MontantTVANonReglePrecCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVANonReglePrecCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTNonReglePrecDebit
        {
            get
            {
                return GetValue<decimal?>(MontantHTNonReglePrecDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTNonReglePrecDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTNonReglePrecCredit
        {
            get
            {
                return GetValue<decimal?>(MontantHTNonReglePrecCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTNonReglePrecCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVARecapPrecDebit
        {
            get
            {
                return GetValue<decimal?>(MontantTVARecapPrecDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVARecapPrecDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVARecapPrecCredit
        {
            get
            {
                return GetValue<decimal?>(MontantTVARecapPrecCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVARecapPrecCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTRecapPrecDebit
        {
            get
            {
                return GetValue<decimal?>(MontantHTRecapPrecDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTRecapPrecDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTRecapPrecCredit
        {
            get
            {
                return GetValue<decimal?>(MontantHTRecapPrecCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTRecapPrecCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVARecapDebit
        {
            get
            {
                return GetValue<decimal?>(MontantTVARecapDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVARecapDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVARecapCredit
        {
            get
            {
                return GetValue<decimal?>(MontantTVARecapCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantTVARecapCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTRecapDebit
        {
            get
            {
                return GetValue<decimal?>(MontantHTRecapDebitProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTRecapDebitProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTRecapCredit
        {
            get
            {
                return GetValue<decimal?>(MontantHTRecapCreditProperty);
            }
            set
            {
                SetValue<decimal?>(MontantHTRecapCreditProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVATiersView> ListeTVATiers
        {
            get
            {
                return GetValue<ListView<DeclarationTVATiersView>>(ListeTVATiersProperty);
            }
        }
				public DeclarationTVASyntheseView()
        {
		}
    }
}
