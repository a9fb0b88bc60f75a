/*
 * Presents one DeclarationTVASynthese entity through typed properties: a Guid Id, a decimal?
 * TauxTVA, twenty decimal? amounts in Debit/Credit pairs (TVA and HT for each of Mvt, NonRegle,
 * NonReglePrec, RecapPrec and Recap), and a read-only ListeTVATiers list of
 * DeclarationTVATiersView items. No accessor stores anything itself. Each one passes its static
 * descriptor field to the inherited GetValue or SetValue of EntityViewBase, so the values live
 * wherever that base keeps them. The static constructor builds every descriptor, each named by a
 * string equal to its property name. C# runs it before the first instance is created or any static
 * member is used, so no accessor sees an unassigned descriptor.
 */
using System;
using System.Resources;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
    /// <summary>
    /// View of entity <see cref="T:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASynthese" />.
    /// </summary>
    public class DeclarationTVASyntheseView : EntityViewBase<DeclarationTVASynthese>
    {
        /// <summary>
        /// Interface for instance of entity <see cref="T:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASynthese" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView> DeclarationTVASyntheseViewInstance;
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.Id" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Guid> IdProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.Id" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            // Each read of Id calls the base again with IdProperty, and the view caches nothing.
            // Two reads can therefore differ if the underlying storage changes between them.
            get
            {
                // The type argument Guid must stay equal to the third type parameter of
                // IdProperty. Both are written out by hand, so changing the type of Id means
                // editing the field declaration, this call, the setter and the static constructor
                // together.
                return base.GetValue<global::System.Guid>(DeclarationTVASyntheseView.IdProperty);
            }
            // The setter adds no checks of its own and forwards any Guid it receives. Whatever
            // validation or change tracking happens is left to SetValue in the base class.
            set
            {
                // The value type for SetValue is inferred from the descriptor and the argument, so
                // it stays Guid here without an explicit type argument.
                base.SetValue(DeclarationTVASyntheseView.IdProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.TauxTVA" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> TauxTVAProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.TauxTVA" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> TauxTVA
        {
            // TauxTVA is decimal?, so a read can yield null, which is distinct from 0m. By C#
            // lifted-operator rules, an expression such as 200m * TauxTVA gives null when the rate
            // is unset, not 0m, so callers that need a number must handle null explicitly.
            get
            {
                // The nullable type argument here matches TauxTVAProperty's declared value type.
                // Reading with plain decimal instead would no longer match the descriptor's
                // generic parameter.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.TauxTVAProperty);
            }
            // Assigning null stores a null decimal?, not zero. The setter does no rounding, range
            // check or clamping, so a rate such as 5.5m or -1m is passed to SetValue unchanged.
            set
            {
                // TauxTVA is written only through TauxTVAProperty. No other property in this view
                // reads it or derives a value from it.
                base.SetValue(DeclarationTVASyntheseView.TauxTVAProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVAMvtDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVAMvtDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVAMvtDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVAMvtDebit
        {
            // Debit and credit are two separate nullable properties rather than one signed amount,
            // and the view computes no balance between them. For example, MontantTVAMvtDebit =
            // 150m with MontantTVAMvtCredit = 40m gives a net 110m only if the caller subtracts
            // them.
            get
            {
                // Reads the debit side through MontantTVAMvtDebitProperty only. Its credit
                // counterpart is fetched by a separate GetValue call with its own descriptor.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVAMvtDebitProperty);
            }
            // Setting the debit side leaves MontantTVAMvtCredit untouched. Each half of the pair
            // is written independently, so keeping the two consistent is up to the code assigning
            // them.
            set
            {
                // A null assigned here stays null, not 0m. Callers that sum the pair with the +
                // operator get null as soon as either side is null.
                base.SetValue(DeclarationTVASyntheseView.MontantTVAMvtDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVAMvtCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVAMvtCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVAMvtCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVAMvtCredit
        {
            // The credit descriptor has exactly the same generic type as the debit one. Swapping
            // MontantTVAMvtDebitProperty and MontantTVAMvtCreditProperty between accessors would
            // still compile, so the pairing rests only on each accessor naming its own field.
            get
            {
                // Returns the credit value as decimal?. A subtraction such as MontantTVAMvtDebit -
                // MontantTVAMvtCredit with 150m and null yields null, by nullable arithmetic.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVAMvtCreditProperty);
            }
            // Like every other setter in this view, this one forwards the value unchanged, with no
            // sign check. A negative credit is stored as given.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVAMvtCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTMvtDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTMvtDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTMvtDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTMvtDebit
        {
            // The HT amounts of a group sit beside its TVA amounts with the same Debit/Credit
            // split. The view does not relate the two through TauxTVA: no HT value is computed
            // from a TVA value or the reverse.
            get
            {
                // Fetches MontantHTMvtDebit through its own descriptor. It does not depend on
                // MontantTVAMvtDebit having been read or set first, since nothing here orders the
                // accessors.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTMvtDebitProperty);
            }
            // Writing HT does not update the matching TVA amount. After setting MontantHTMvtDebit
            // to 100m, MontantTVAMvtDebit keeps whatever value it already had.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTMvtDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTMvtCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTMvtCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTMvtCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTMvtCredit
        {
            // Reads the HT credit of the Mvt group. To treat an unset value as zero, a caller can
            // write MontantHTMvtCredit ?? 0m, so that null plus 30m becomes 0m + 30m = 30m.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTMvtCreditProperty);
            }
            // Forwards the HT credit to SetValue through MontantHTMvtCreditProperty. That field is
            // static readonly, so every instance of the view shares the same descriptor object.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTMvtCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonRegleDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVANonRegleDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonRegleDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVANonRegleDebit
        {
            // Begins the NonRegle group, whose four amounts follow the same TVA/HT and
            // Debit/Credit layout as the Mvt group. Each has its own descriptor, and none is
            // derived from the Mvt values.
            get
            {
                // The decimal? type argument must match MontantTVANonRegleDebitProperty, which is
                // declared with decimal? as its value type.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVANonRegleDebitProperty);
            }
            // Sets the NonRegle TVA debit alone. No total or other property of the view is
            // recalculated as a side effect within this class.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVANonRegleDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonRegleCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVANonRegleCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonRegleCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVANonRegleCredit
        {
            // Reads the credit half of the NonRegle TVA pair. A net value such as Debit 80m minus
            // Credit 80m equals 0m only when both sides are set; if either is null, the difference
            // is null.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVANonRegleCreditProperty);
            }
            // The credit and debit setters of a pair can be called in any order, since neither
            // reads the other.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVANonRegleCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonRegleDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTNonRegleDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonRegleDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTNonRegleDebit
        {
            // Reads the NonRegle HT debit through MontantHTNonRegleDebitProperty. A typo that
            // points this getter at the credit descriptor would compile and silently return the
            // other side.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTNonRegleDebitProperty);
            }
            // Forwards the NonRegle HT debit unchanged; null, zero and negative values all pass
            // straight to SetValue.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTNonRegleDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonRegleCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTNonRegleCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonRegleCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTNonRegleCredit
        {
            // Reads the NonRegle HT credit. Comparisons on decimal? follow C# lifted rules:
            // MontantHTNonRegleCredit > 0m is false when the value is null, and so is
            // MontantHTNonRegleCredit <= 0m.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTNonRegleCreditProperty);
            }
            // Writes the NonRegle HT credit and closes that group of four. The next group repeats
            // the layout for the Prec values.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTNonRegleCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonReglePrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVANonReglePrecDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonReglePrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVANonReglePrecDebit
        {
            // Starts the NonReglePrec group, four amounts kept separate from the NonRegle ones.
            // The view neither copies nor adds one group into the other.
            get
            {
                // Each Prec value has its own descriptor and string name, so it can be set and
                // read independently of its NonRegle counterpart.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVANonReglePrecDebitProperty);
            }
            // Setting this Prec debit does not change MontantTVANonRegleDebit. If the two are
            // meant to agree, the caller has to assign both.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVANonReglePrecDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonReglePrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVANonReglePrecCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVANonReglePrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVANonReglePrecCredit
        {
            // Reads the Prec TVA credit through its own descriptor. As with every decimal? here,
            // null and 0m stay distinct, and null == null is true in C#.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVANonReglePrecCreditProperty);
            }
            // Forwards the Prec TVA credit unchanged to the base SetValue.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVANonReglePrecCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonReglePrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTNonReglePrecDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonReglePrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTNonReglePrecDebit
        {
            // Reads the Prec HT debit. The accessor has no fallback value, so whatever GetValue
            // returns for an unset entry is what the caller sees.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTNonReglePrecDebitProperty);
            }
            // Writes the Prec HT debit only; the TVA side of the Prec group is unaffected.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTNonReglePrecDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonReglePrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTNonReglePrecCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTNonReglePrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTNonReglePrecCredit
        {
            // Reads the Prec HT credit and completes the NonReglePrec group. The next eight
            // properties, the RecapPrec and Recap groups, use the same pattern.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTNonReglePrecCreditProperty);
            }
            // Forwards the Prec HT credit; the setter holds no state between calls.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTNonReglePrecCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapPrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVARecapPrecDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapPrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVARecapPrecDebit
        {
            // Starts the RecapPrec group. Like every other amount group, it is stored, not
            // computed: the view does not sum Mvt, NonRegle or Prec values into it.
            get
            {
                // Reads the RecapPrec TVA debit. For example, a caller adding NonReglePrec 20m and
                // Mvt 30m to get 50m would have to do that addition and assign the result here
                // itself.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVARecapPrecDebitProperty);
            }
            // Setting a RecapPrec value has no effect on the groups it might summarise, and they
            // have none on it.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVARecapPrecDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapPrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVARecapPrecCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapPrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVARecapPrecCredit
        {
            // Reads the RecapPrec TVA credit with decimal? as the type argument, matching its
            // descriptor.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVARecapPrecCreditProperty);
            }
            // Writes the RecapPrec TVA credit unchanged.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVARecapPrecCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapPrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTRecapPrecDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapPrecDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTRecapPrecDebit
        {
            // Reads the RecapPrec HT debit through its own descriptor. As elsewhere, HT and TVA
            // are not linked through TauxTVA in this view.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTRecapPrecDebitProperty);
            }
            // Forwards the RecapPrec HT debit; a null here stays null rather than turning into 0m.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTRecapPrecDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapPrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTRecapPrecCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapPrecCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTRecapPrecCredit
        {
            // Reads the RecapPrec HT credit, the last of the four Prec recap values.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTRecapPrecCreditProperty);
            }
            // Writes the RecapPrec HT credit. Only the RecapPrec descriptor is touched, not the
            // Recap one declared below.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTRecapPrecCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVARecapDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVARecapDebit
        {
            // Starts the Recap group, the last four amounts. They mirror RecapPrec one for one,
            // but each has its own descriptor and storage.
            get
            {
                // Reads the Recap TVA debit. A caller comparing it with MontantTVARecapPrecDebit,
                // say 120m against 100m for a change of 20m, must do the subtraction and handle
                // null itself.
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVARecapDebitProperty);
            }
            // Writes the Recap TVA debit without touching the RecapPrec value of the same side.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVARecapDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantTVARecapCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantTVARecapCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTVARecapCredit
        {
            // Reads the Recap TVA credit. The getter's type argument must stay decimal?, matching
            // MontantTVARecapCreditProperty.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantTVARecapCreditProperty);
            }
            // Forwards the Recap TVA credit to SetValue unchanged.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantTVARecapCreditProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTRecapDebitProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapDebit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTRecapDebit
        {
            // Reads the Recap HT debit through its own descriptor, independent of the TVA debit of
            // the same group.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTRecapDebitProperty);
            }
            // Writes the Recap HT debit; no other property of this view changes with it.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTRecapDebitProperty, value);
            }
        }
        
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>> MontantHTRecapCreditProperty;
        /// <summary>
        /// Gets / Sets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.MontantHTRecapCredit" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantHTRecapCredit
        {
            // Reads the Recap HT credit, the last scalar amount of the view. After it comes only
            // the ListeTVATiers list.
            get
            {
                return base.GetValue<global::System.Nullable<decimal>>(DeclarationTVASyntheseView.MontantHTRecapCreditProperty);
            }
            // Forwards the Recap HT credit unchanged, as every other setter in this view does.
            set
            {
                base.SetValue(DeclarationTVASyntheseView.MontantHTRecapCreditProperty, value);
            }
        }
        
        /// <summary>
        /// PropertyDescriptor for the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.ListeTVATiers" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView> ListeTVATiersProperty;
        /// <summary>
        /// Gets the property <see cref="P:Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView.ListeTVATiers" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVATiersView> ListeTVATiers
        {
            // ListeTVATiers has a getter and no setter, so code using this property cannot assign
            // a different list through it. It can only use whatever ListView GetValue returns.
            get
            {
                // The type argument ListView<DeclarationTVATiersView> corresponds to the last type
                // parameter of ListeTVATiersProperty, an EntityListProperty rather than an
                // EntityValueProperty.
                return base.GetValue<ListView<DeclarationTVATiersView>>(DeclarationTVASyntheseView.ListeTVATiersProperty);
            }
        }
        
        /// <summary>
        /// Initializes the properties and the reference to the entity interface.
        /// </summary>
        static DeclarationTVASyntheseView()
        {
            // Builds the descriptor for the entity instance itself. It is the only one created
            // without a name string and is assigned before the per-property descriptors.
            DeclarationTVASyntheseView.DeclarationTVASyntheseViewInstance = new EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView>();
            // Each descriptor from here on takes its property name as a plain string, which the
            // compiler does not check against the C# property. Renaming a property leaves this
            // string as it was unless it is edited too.
            DeclarationTVASyntheseView.IdProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Guid>("Id");
            // Every field assigned here is static readonly, so this constructor is the only place
            // it can be set. A field left out of this list would stay null for the life of the
            // program.
            DeclarationTVASyntheseView.TauxTVAProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("TauxTVA");
            // The four Mvt descriptors follow, in the same TVA debit, TVA credit, HT debit, HT
            // credit order as the properties above.
            DeclarationTVASyntheseView.MontantTVAMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVAMvtDebit");
            DeclarationTVASyntheseView.MontantTVAMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVAMvtCredit");
            DeclarationTVASyntheseView.MontantHTMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTMvtDebit");
            DeclarationTVASyntheseView.MontantHTMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTMvtCredit");
            // The NonRegle group's four descriptors, each with decimal? as its value type to match
            // its field declaration.
            DeclarationTVASyntheseView.MontantTVANonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVANonRegleDebit");
            DeclarationTVASyntheseView.MontantTVANonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVANonRegleCredit");
            DeclarationTVASyntheseView.MontantHTNonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTNonRegleDebit");
            DeclarationTVASyntheseView.MontantHTNonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTNonRegleCredit");
            // The NonReglePrec descriptors. Their names differ from the NonRegle ones only by
            // Prec, so a mistyped string here would quietly link the wrong name.
            DeclarationTVASyntheseView.MontantTVANonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVANonReglePrecDebit");
            DeclarationTVASyntheseView.MontantTVANonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVANonReglePrecCredit");
            DeclarationTVASyntheseView.MontantHTNonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTNonReglePrecDebit");
            DeclarationTVASyntheseView.MontantHTNonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTNonReglePrecCredit");
            // The RecapPrec descriptors, created in the same order as their property declarations.
            DeclarationTVASyntheseView.MontantTVARecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVARecapPrecDebit");
            DeclarationTVASyntheseView.MontantTVARecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVARecapPrecCredit");
            DeclarationTVASyntheseView.MontantHTRecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTRecapPrecDebit");
            DeclarationTVASyntheseView.MontantHTRecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTRecapPrecCredit");
            // The Recap descriptors, the last four scalar amounts.
            DeclarationTVASyntheseView.MontantTVARecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVARecapDebit");
            DeclarationTVASyntheseView.MontantTVARecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantTVARecapCredit");
            DeclarationTVASyntheseView.MontantHTRecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTRecapDebit");
            DeclarationTVASyntheseView.MontantHTRecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, global::System.Nullable<decimal>>("MontantHTRecapCredit");
            // The list descriptor also carries DeclarationTVATiers and DeclarationTVATiersView as
            // type arguments, matching the ListView<DeclarationTVATiersView> that the
            // ListeTVATiers getter requests.
            DeclarationTVASyntheseView.ListeTVATiersProperty = new EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView>("ListeTVATiers");
        }
    }
}
