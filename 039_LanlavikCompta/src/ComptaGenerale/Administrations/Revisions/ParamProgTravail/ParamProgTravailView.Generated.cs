namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
    /// <summary>
    /// Représente l'entité FiltreEvolueComptaView
    /// </summary>
    public class FiltreEvolueComptaView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta>
    {
        #region Propriétés, sous-classes et méthodes générées

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView> FiltreEvolueComptaViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, string> FormuleConditionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, string>("FormuleCondition");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormuleCondition
        {
            get
            {
                return this.GetValue(FormuleConditionProperty);
            }
            set
            {
                this.SetValue(FormuleConditionProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.Operator> OperateurAssistantFormuleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.Operator>("OperateurAssistantFormule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Data.AdvancedFilter.Operator OperateurAssistantFormule
        {
            get
            {
                return this.GetValue(OperateurAssistantFormuleProperty);
            }
            set
            {
                this.SetValue(OperateurAssistantFormuleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?> PossedeAssistantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?>("PossedeAssistant");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeAssistant
        {
            get
            {
                return this.GetValue(PossedeAssistantProperty);
            }
            set
            {
                this.SetValue(PossedeAssistantProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?> PossedeCritereNonIndivProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?>("PossedeCritereNonIndiv");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeCritereNonIndiv
        {
            get
            {
                return this.GetValue(PossedeCritereNonIndivProperty);
            }
            set
            {
                this.SetValue(PossedeCritereNonIndivProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?> PossedeFormuleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?>("PossedeFormule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeFormule
        {
            get
            {
                return this.GetValue(PossedeFormuleProperty);
            }
            set
            {
                this.SetValue(PossedeFormuleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?> PossedeVariableDicoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, bool?>("PossedeVariableDico");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? PossedeVariableDico
        {
            get
            {
                return this.GetValue(PossedeVariableDicoProperty);
            }
            set
            {
                this.SetValue(PossedeVariableDicoProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView> AssistantConditionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FiltreEvolueComptaView, Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView>("AssistantCondition");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.FilterElementView> AssistantCondition
        {
            get
            {
                return this.GetValue(AssistantConditionProperty);
            }
        }
        #endregion
    }

    public class ProgTrvBrancheView : Lanlavik.Windows.Data.EntityViewBase<ProgTrvBranche>
    {
        #region Propriétés, sous-classes et méthodes générées

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView> ProgTrvBrancheViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid?> IdFonctionnelParentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid?>("IdFonctionnelParent");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? IdFonctionnelParent
        {
            get
            {
                return this.GetValue(IdFonctionnelParentProperty);
            }
            set
            {
                this.SetValue(IdFonctionnelParentProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid?> IdFonctionnelPrecedentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid?>("IdFonctionnelPrecedent");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? IdFonctionnelPrecedent
        {
            get
            {
                return this.GetValue(IdFonctionnelPrecedentProperty);
            }
            set
            {
                this.SetValue(IdFonctionnelPrecedentProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid> IdFonctionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid>("IdFonctionnel");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdFonctionnel
        {
            get
            {
                return this.GetValue(IdFonctionnelProperty);
            }
            set
            {
                this.SetValue(IdFonctionnelProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, int?> DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, int?>("DomaineId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return this.GetValue(DomaineIdProperty);
            }
            set
            {
                this.SetValue(DomaineIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid>("Id");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid>("PerimetreId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid> ProgTrvVersionIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, System.Guid>("ProgTrvVersionId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ProgTrvVersionId
        {
            get
            {
                return this.GetValue(ProgTrvVersionIdProperty);
            }
            set
            {
                this.SetValue(ProgTrvVersionIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, ProgTrvBrancheCaracteristique, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheCaracteristiqueView> CaracteristiquesBrancheProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, ProgTrvBrancheCaracteristique, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheCaracteristiqueView>("CaracteristiquesBranche");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheCaracteristiqueView CaracteristiquesBranche
        {
            get
            {
                return this.GetValue(CaracteristiquesBrancheProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType> TypeBrancheProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ProgTrvBranche, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.ProgTrvBrancheView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType>("TypeBranche");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType TypeBranche
        {
            get
            {
                return this.GetValue(TypeBrancheProperty);
            }
            set
            {
                this.SetValue(TypeBrancheProperty, value);
            }
        }

        #endregion
    }
}
