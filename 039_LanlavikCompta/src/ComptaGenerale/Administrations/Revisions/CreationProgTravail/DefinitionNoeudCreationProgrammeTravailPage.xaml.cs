using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Operator = Lanlavik.Data.AdvancedFilter.Operator;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    public class FilterElementView : EntityViewBase<FilterElement>
    {
        private const string Generator = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityInstanceProperty<FilterElement, FilterElementView> FilterElementViewInstance;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Guid> IdProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView> FilterProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView> GroupProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FilterElement, FilterElementView, Operator?> OperatorProperty;

        static FilterElementView()
        {
            FilterElementViewInstance = new EntityInstanceProperty<FilterElement, FilterElementView>();
            IdProperty = new EntityValueProperty<FilterElement, FilterElementView, Guid>("Id");
            FilterProperty = new EntityReferenceProperty<FilterElement, FilterElementView, Filter, FilterView>("Filter");
            GroupProperty = new EntityReferenceProperty<FilterElement, FilterElementView, FilterGroup, FilterGroupView>("Group");
            OperatorProperty = new EntityValueProperty<FilterElement, FilterElementView, Operator?>("Operator");
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public FilterView Filter
        {
            get { return GetValue<FilterView>(FilterProperty); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public FilterGroupView Group
        {
            get { return GetValue<FilterGroupView>(GroupProperty); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Operator? Operator
        {
            get { return GetValue<Operator?>(OperatorProperty); }
            set { SetValue<Operator?>(OperatorProperty, value); }
        }
    }

    public class FilterGroupView : EntityViewBase<FilterGroup>
    {
        private const string Generator = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityInstanceProperty<FilterGroup, FilterGroupView> FilterGroupViewInstance;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FilterGroup, FilterGroupView, Guid> IdProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView> FiltersProperty;

        static FilterGroupView()
        {
            FilterGroupViewInstance = new EntityInstanceProperty<FilterGroup, FilterGroupView>();
            IdProperty = new EntityValueProperty<FilterGroup, FilterGroupView, Guid>("Id");
            FiltersProperty = new EntityListProperty<FilterGroup, FilterGroupView, FilterElement, FilterElementView>("Filters");
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public ListView<FilterElementView> Filters
        {
            get { return GetValue<ListView<FilterElementView>>(FiltersProperty); }
        }
    }

    public class FiltreEvolueComptaView : EntityViewBase<FiltreEvolueCompta>
    {
        private const string Generator = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityInstanceProperty<FiltreEvolueCompta, FiltreEvolueComptaView> FiltreEvolueComptaViewInstance;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, string> FormuleConditionProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, Operator> OperateurAssistantFormuleProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeAssistantProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeCritereNonIndivProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeFormuleProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?> PossedeVariableDicoProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityListProperty<FiltreEvolueCompta, FiltreEvolueComptaView, FilterElement, FilterElementView> AssistantConditionProperty;

        static FiltreEvolueComptaView()
        {
            FiltreEvolueComptaViewInstance = new EntityInstanceProperty<FiltreEvolueCompta, FiltreEvolueComptaView>();
            FormuleConditionProperty = new EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, string>("FormuleCondition");
            OperateurAssistantFormuleProperty = new EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, Operator>("OperateurAssistantFormule");
            PossedeAssistantProperty = new EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeAssistant");
            PossedeCritereNonIndivProperty = new EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeCritereNonIndiv");
            PossedeFormuleProperty = new EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeFormule");
            PossedeVariableDicoProperty = new EntityValueProperty<FiltreEvolueCompta, FiltreEvolueComptaView, bool?>("PossedeVariableDico");
            AssistantConditionProperty = new EntityListProperty<FiltreEvolueCompta, FiltreEvolueComptaView, FilterElement, FilterElementView>("AssistantCondition");
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public string FormuleCondition
        {
            get { return GetValue<string>(FormuleConditionProperty); }
            set { SetValue<string>(FormuleConditionProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Operator OperateurAssistantFormule
        {
            get { return GetValue<Operator>(OperateurAssistantFormuleProperty); }
            set { SetValue<Operator>(OperateurAssistantFormuleProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public bool? PossedeAssistant
        {
            get { return GetValue<bool?>(PossedeAssistantProperty); }
            set { SetValue<bool?>(PossedeAssistantProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public bool? PossedeCritereNonIndiv
        {
            get { return GetValue<bool?>(PossedeCritereNonIndivProperty); }
            set { SetValue<bool?>(PossedeCritereNonIndivProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public bool? PossedeFormule
        {
            get { return GetValue<bool?>(PossedeFormuleProperty); }
            set { SetValue<bool?>(PossedeFormuleProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public bool? PossedeVariableDico
        {
            get { return GetValue<bool?>(PossedeVariableDicoProperty); }
            set { SetValue<bool?>(PossedeVariableDicoProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public ListView<FilterElementView> AssistantCondition
        {
            get { return GetValue<ListView<FilterElementView>>(AssistantConditionProperty); }
        }
    }

    public class ProgTrvBrancheView : EntityViewBase<ProgTrvBranche>
    {
        private const string Generator = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityInstanceProperty<ProgTrvBranche, ProgTrvBrancheView> ProgTrvBrancheViewInstance;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?> IdFonctionnelParentProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?> IdFonctionnelPrecedentProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> IdFonctionnelProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, int?> DomaineIdProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> IdProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> PerimetreIdProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> ProgTrvVersionIdProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityReferenceProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView> CaracteristiquesBrancheProperty;
        [GeneratedCode(Generator, GeneratorVersion)]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheType> TypeBrancheProperty;

        static ProgTrvBrancheView()
        {
            ProgTrvBrancheViewInstance = new EntityInstanceProperty<ProgTrvBranche, ProgTrvBrancheView>();
            IdFonctionnelParentProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?>("IdFonctionnelParent");
            IdFonctionnelPrecedentProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?>("IdFonctionnelPrecedent");
            IdFonctionnelProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("IdFonctionnel");
            DomaineIdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, int?>("DomaineId");
            IdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("Id");
            PerimetreIdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("PerimetreId");
            ProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("ProgTrvVersionId");
            CaracteristiquesBrancheProperty = new EntityReferenceProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView>("CaracteristiquesBranche");
            TypeBrancheProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheType>("TypeBranche");
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid? IdFonctionnelParent
        {
            get { return GetValue<Guid?>(IdFonctionnelParentProperty); }
            set { SetValue<Guid?>(IdFonctionnelParentProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid? IdFonctionnelPrecedent
        {
            get { return GetValue<Guid?>(IdFonctionnelPrecedentProperty); }
            set { SetValue<Guid?>(IdFonctionnelPrecedentProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid IdFonctionnel
        {
            get { return GetValue<Guid>(IdFonctionnelProperty); }
            set { SetValue<Guid>(IdFonctionnelProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public int? DomaineId
        {
            get { return GetValue<int?>(DomaineIdProperty); }
            set { SetValue<int?>(DomaineIdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public Guid ProgTrvVersionId
        {
            get { return GetValue<Guid>(ProgTrvVersionIdProperty); }
            set { SetValue<Guid>(ProgTrvVersionIdProperty, value); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public ProgTrvBrancheCaracteristiqueView CaracteristiquesBranche
        {
            get { return GetValue<ProgTrvBrancheCaracteristiqueView>(CaracteristiquesBrancheProperty); }
        }

        [GeneratedCode(Generator, GeneratorVersion)]
        public ProgTrvBrancheType TypeBranche
        {
            get { return GetValue<ProgTrvBrancheType>(TypeBrancheProperty); }
            set { SetValue<ProgTrvBrancheType>(TypeBrancheProperty, value); }
        }
    }
}
