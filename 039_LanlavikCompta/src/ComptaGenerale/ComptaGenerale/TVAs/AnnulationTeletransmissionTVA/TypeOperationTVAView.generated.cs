/*
 * Exposes a TypeOperationTVA entity through a view object whose public properties keep no fields
 * of their own. Each property has a matching static descriptor, built from a string name and a
 * value type. Its getter and setter pass that descriptor to the base GetValue or SetValue, so
 * every value read or written goes through EntityViewBase. Adding a property therefore needs two
 * pieces: a descriptor field, and an accessor that passes that same descriptor both ways.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// The entity type given here comes back as the first type argument of every descriptor below,
    /// and this view type as the second, so each descriptor is tied to this one entity and view
    /// pairing.
    /// </summary>
    public class TypeOperationTVAView : Lanlavik.Windows.Data.EntityViewBase<TypeOperationTVA>
    {
        /// <summary>
        /// Unlike every other descriptor in this class, this one carries only the entity and view
        /// types, with no name string and no value type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance = new EntityInstanceProperty<TypeOperationTVA, TypeOperationTVAView>();

        /// <summary>
        /// Descriptors are static readonly, so one shared object per property serves all view
        /// instances. The string argument matches the C# property name below letter for letter,
        /// including case.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("Code");

        /// <summary>
        /// The name strings are plain literals, so renaming the C# property alone leaves its
        /// descriptor with the old name; the field, the string and the accessor must change
        /// together.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeNatureOperationTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("CodeNatureOperationTVA");

        /// <summary>
        /// Fields here and accessors below are both in ordinal alphabetical order of name, so
        /// keeping them in step makes a missing descriptor or accessor easy to spot.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> CodeTerritoireTVAProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("CodeTerritoireTVA");

        /// <summary>
        /// Dates use Nullable&lt;DateTime&gt;, so a view can hold an absent start date that differs
        /// from every real date; code comparing ranges must handle null on either bound.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>> DateDebutValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>>("DateDebutValidite");

        /// <summary>
        /// Nothing in this view checks that the end date falls after the start date; the setter
        /// hands any value, null included, straight to the base class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>> DateFinValiditeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<System.DateTime>>("DateFinValidite");

        /// <summary>
        /// Flags are Nullable&lt;bool&gt;, so each has three states: true, false and null. A plain
        /// if on such a value does not compile, so callers use GetValueOrDefault or compare with
        /// true explicitly.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstEnvoyeProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstEnvoye");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstExcluDeclarationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstExcluDeclaration");

        /// <summary>
        /// EstTVA0 and EstTvaAutoLiquidation differ in letter case (TVA against Tva), and their
        /// name strings keep that case exactly, so any lookup by name must copy it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstTVA0Property = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstTVA0");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> EstTvaAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("EstTvaAutoLiquidation");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string> LibelleProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, string>("Libelle");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>> NecessiteCodeAutoLiquidationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<bool>>("NecessiteCodeAutoLiquidation");

        /// <summary>
        /// Ordinal numbers are Nullable&lt;int&gt;, so a missing number is null rather than zero;
        /// code sorting on them must decide where nulls go.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>> NumeroOrdreNatureOperationProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>>("NumeroOrdreNatureOperation");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>> NumeroOrdreTerritoireProperty = new EntityValueProperty<TypeOperationTVA, TypeOperationTVAView, System.Nullable<int>>("NumeroOrdreTerritoire");

        /// <summary>
        /// No backing field exists; a read right after a write returns whatever the base class
        /// keeps under CodeProperty.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                // The generic GetValue takes its return type from the descriptor's third type
                // argument, so the string comes back with no cast. Passing another string
                // descriptor here, such as CodeTerritoireTVAProperty, would still compile and
                // would silently return that member's value.
                return base.GetValue(TypeOperationTVAView.CodeProperty);
            }
            set
            {
                // The value is passed on as is: the view does no trimming, validation or null
                // check before handing it to the base class.
                base.SetValue(TypeOperationTVAView.CodeProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNatureOperationTVA
        {
            get
            {
                // The getter and setter must name the same descriptor. A mismatch would write one
                // member and read another, and since all three string descriptors share a value
                // type, the compiler would not catch it.
                return base.GetValue(TypeOperationTVAView.CodeNatureOperationTVAProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.CodeNatureOperationTVAProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTerritoireTVA
        {
            get
            {
                return base.GetValue(TypeOperationTVAView.CodeTerritoireTVAProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.CodeTerritoireTVAProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutValidite
        {
            get
            {
                // Returns Nullable<DateTime> straight from the base call, so a null from the base
                // reaches the caller unchanged, with no substitute date.
                return base.GetValue(TypeOperationTVAView.DateDebutValiditeProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.DateDebutValiditeProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinValidite
        {
            get
            {
                return base.GetValue(TypeOperationTVAView.DateFinValiditeProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.DateFinValiditeProperty, value);
            }
        }

        /// <summary>
        /// Same pattern as the other flags: reads and writes go through EstEnvoyeProperty and carry
        /// null as a third state alongside true and false.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoye
        {
            get
            {
                return base.GetValue(TypeOperationTVAView.EstEnvoyeProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.EstEnvoyeProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExcluDeclaration
        {
            get
            {
                return base.GetValue(TypeOperationTVAView.EstExcluDeclarationProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.EstExcluDeclarationProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTVA0
        {
            get
            {
                // Reads through EstTVA0Property, whose name string keeps the upper-case TVA of
                // this property name.
                return base.GetValue(TypeOperationTVAView.EstTVA0Property);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.EstTVA0Property, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTvaAutoLiquidation
        {
            get
            {
                // Reads through EstTvaAutoLiquidationProperty; a swap with EstTVA0Property would
                // compile because both are typed Nullable<bool>.
                return base.GetValue(TypeOperationTVAView.EstTvaAutoLiquidationProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.EstTvaAutoLiquidationProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(TypeOperationTVAView.LibelleProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.LibelleProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> NecessiteCodeAutoLiquidation
        {
            get
            {
                // Like the other Nullable<bool> getters, this returns null when the base class
                // holds no value, so a caller cannot treat a missing value as false unless it says
                // so explicitly.
                return base.GetValue(TypeOperationTVAView.NecessiteCodeAutoLiquidationProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.NecessiteCodeAutoLiquidationProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NumeroOrdreNatureOperation
        {
            get
            {
                // The Nullable<int> descriptor makes GetValue return int? here, so no conversion
                // happens between storage and caller.
                return base.GetValue(TypeOperationTVAView.NumeroOrdreNatureOperationProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.NumeroOrdreNatureOperationProperty, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NumeroOrdreTerritoire
        {
            get
            {
                // This last accessor follows the same rule as the others: the value read and the
                // value written go through the one descriptor, NumeroOrdreTerritoireProperty,
                // declared with the fields above.
                return base.GetValue(TypeOperationTVAView.NumeroOrdreTerritoireProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVAView.NumeroOrdreTerritoireProperty, value);
            }
        }
    }
}
