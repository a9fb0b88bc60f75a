/*
 * Gives typed, named access to the fields of a DeclarationTVATiersMvt entity, along with a child
 * list of DeclarationTVATiersDetailView items, on top of EntityViewBase. Twenty static descriptors
 * are declared without initializers and are all built in the static constructor, so every instance
 * of the view shares the same descriptor objects. Each public property stores nothing itself: its
 * getter hands its descriptor to GetValue and its setter hands it to SetValue, both inherited from
 * the base class. The list is get-only, so callers work on the ListView it returns rather than
 * replacing it.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA {
    using Lanlavik.Windows.Data;

    /// <summary>
    /// The first type argument of the base class, DeclarationTVATiersMvt, is the same entity type
    /// that appears as the first type argument of every descriptor below. The view type itself
    /// appears as the second. Keeping these three places on the same pair of types ties the
    /// descriptors, the base class and this view to one entity; changing the entity type means
    /// editing the base clause, every field declaration and every constructor call in the static
    /// constructor together.
    /// </summary>
    public class DeclarationTVATiersMvtView : EntityViewBase<DeclarationTVATiersMvt> {
        /// <summary>
        /// The GeneratedCode attribute, here and on each member below, is the standard marker that
        /// code analysis tools use to recognise generated members. It does not affect how the field
        /// or property behaves at run time.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView> DeclarationTVATiersMvtViewInstance;
        
        /// <summary>
        /// A string-valued descriptor whose third type argument, string, fixes the value type that
        /// CodeJournal passes to GetValue and SetValue. Being static readonly, it can only be
        /// assigned in the static constructor, and it is assigned exactly once there.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string> CodeJournalProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string> CodeLettrageProperty;
        
        /// <summary>
        /// Guid here is not nullable, so CompteId can never return null through the property,
        /// unlike MouvementId, which uses Nullable&lt;Guid&gt;. Changing this to a nullable type
        /// means editing the field type, its constructor call, and both accessors of CompteId,
        /// which all repeat the same type argument.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid> CompteIdProperty;
        
        /// <summary>
        /// Nullable&lt;DateTime&gt; lets DateFacture hold "no date" as null. The same type is used
        /// by DatePiece and DateValeurLettrage, so any of the three dates can be absent on a given
        /// movement.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.DateTime>> DateFactureProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.DateTime>> DatePieceProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.DateTime>> DateValeurLettrageProperty;
        
        /// <summary>
        /// DeclTVAId, DossierId and Id all share this non-nullable Guid form. Code reading them
        /// therefore always gets a Guid value rather than null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid> DeclTVAIdProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid> DossierIdProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid> IdProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string> LibelleMouvementProperty;
        
        /// <summary>
        /// The value type is a nullable enum from the TVAs.Enumerations namespace.
        /// ModeTraitementEncais can therefore be null as well as any member of that enum.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais>> ModeTraitementEncaisProperty;
        
        /// <summary>
        /// The four amount descriptors, MontantAutreCredit, MontantAutreDebit, MontantTTCCredit and
        /// MontantTTCDebit, all use Nullable&lt;decimal&gt;. Each amount can therefore be missing
        /// independently of the other three.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>> MontantAutreCreditProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>> MontantAutreDebitProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>> MontantTTCCreditProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>> MontantTTCDebitProperty;
        
        /// <summary>
        /// This is the only identifier descriptor with Nullable&lt;Guid&gt;. Among the Guid-based
        /// properties, MouvementId alone can be null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.Guid>> MouvementIdProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string> NumeroPieceProperty;
        
        /// <summary>
        /// Nullable&lt;bool&gt; gives EstIgnore three states: true, false and null. Tests such as
        /// EstIgnore == true treat null the same as false, while EstIgnore != false treats null the
        /// same as true. A caller has to pick the form that matches how an unset flag should count.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<bool>> EstIgnoreProperty;
        
        /// <summary>
        /// The list descriptor takes four type arguments: the parent entity and parent view, then
        /// the child entity DeclarationTVATiersDetail and its view DeclarationTVATiersDetailView.
        /// The child view is what the ListeTVATiersDetail property exposes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView> ListeTVATiersDetailProperty;
        
        /// <summary>
        /// C# runs this static constructor once, before the first access to any static member of
        /// the class or the creation of its first instance. Because of that, no accessor below can
        /// run against a descriptor that is still null, even though the field declarations have no
        /// initializers. The assignments do not depend on one another, so their order here carries
        /// no meaning.
        /// </summary>
        static DeclarationTVATiersMvtView() {
            DeclarationTVATiersMvtViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView>();
            // Each name literal in this constructor spells the same name as the C# property it
            // backs, for example "CodeJournal" for CodeJournal. The literal is not linked to the
            // property by the compiler, so renaming a property leaves its string unchanged unless
            // it is edited as well.
            CodeJournalProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string>("CodeJournal");
            CodeLettrageProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string>("CodeLettrage");
            CompteIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid>("CompteId");
            DateFactureProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.DateTime>>("DateFacture");
            DatePieceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.DateTime>>("DatePiece");
            DateValeurLettrageProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.DateTime>>("DateValeurLettrage");
            DeclTVAIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid>("DeclTVAId");
            DossierIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid>("DossierId");
            // "Id" names the Id property. It is a separate descriptor from DeclTVAIdProperty and
            // DossierIdProperty, even though all three carry a Guid.
            IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Guid>("Id");
            LibelleMouvementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string>("LibelleMouvement");
            ModeTraitementEncaisProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais>>("ModeTraitementEncais");
            MontantAutreCreditProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>>("MontantAutreCredit");
            MontantAutreDebitProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>>("MontantAutreDebit");
            MontantTTCCreditProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>>("MontantTTCCredit");
            MontantTTCDebitProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<decimal>>("MontantTTCDebit");
            MouvementIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<global::System.Guid>>("MouvementId");
            NumeroPieceProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, string>("NumeroPiece");
            EstIgnoreProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::System.Nullable<bool>>("EstIgnore");
            // This is built last, after all the value descriptors, and is the only
            // EntityListProperty in the class. Its name literal "ListeTVATiersDetail" matches the
            // get-only list property at the end of the class.
            ListeTVATiersDetailProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersMvt, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersMvtView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView>("ListeTVATiersDetail");
        }
        
        /// <summary>
        /// Every value property below follows this shape. The getter passes its descriptor to
        /// GetValue, and the setter passes the same descriptor, together with the incoming value,
        /// to SetValue. The type argument in both calls repeats the descriptor's value type, so a
        /// value type has to be changed in four places at once.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeJournal {
            get {
                // The view keeps no backing field, so the value returned is whatever GetValue
                // resolves from CodeJournalProperty on this instance.
                return this.GetValue<string>(CodeJournalProperty);
            }
            set {
                // The assigned value, which may be null since the type is string, is handed to
                // SetValue unchanged; the property applies no check or conversion of its own.
                this.SetValue<string>(CodeJournalProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrage {
            get {
                return this.GetValue<string>(CodeLettrageProperty);
            }
            set {
                this.SetValue<string>(CodeLettrageProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid CompteId {
            get {
                // The return type is Guid, so the result is a Guid value and never null, whatever
                // the base class holds.
                return this.GetValue<global::System.Guid>(CompteIdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(CompteIdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateFacture {
            get {
                // Comparisons on this nullable date are lifted by C#. If DateFacture is null, both
                // DateFacture < limit and DateFacture >= limit are false, so such a movement
                // passes neither test of a date filter unless null is handled explicitly.
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DateFactureProperty);
            }
            set {
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DateFactureProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DatePiece {
            get {
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DatePieceProperty);
            }
            set {
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DatePieceProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.DateTime> DateValeurLettrage {
            get {
                return this.GetValue<global::System.Nullable<global::System.DateTime>>(DateValeurLettrageProperty);
            }
            set {
                this.SetValue<global::System.Nullable<global::System.DateTime>>(DateValeurLettrageProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid DeclTVAId {
            get {
                return this.GetValue<global::System.Guid>(DeclTVAIdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(DeclTVAIdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid DossierId {
            get {
                return this.GetValue<global::System.Guid>(DossierIdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(DossierIdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id {
            get {
                return this.GetValue<global::System.Guid>(IdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(IdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMouvement {
            get {
                return this.GetValue<string>(LibelleMouvementProperty);
            }
            set {
                this.SetValue<string>(LibelleMouvementProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais> ModeTraitementEncais {
            get {
                // The result is a Nullable of the enum, so a switch on ModeTraitementEncais.Value
                // fails when nothing is set. Checking HasValue first, or switching on the nullable
                // itself with a null case, avoids that.
                return this.GetValue<global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais>>(ModeTraitementEncaisProperty);
            }
            set {
                this.SetValue<global::System.Nullable<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeTraitementEncais>>(ModeTraitementEncaisProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantAutreCredit {
            get {
                // Arithmetic on these nullable amounts is lifted by C#: 120.00m + null gives null,
                // not 120.00m. A total built from MontantAutreCredit and MontantTTCCredit becomes
                // null as soon as either is missing, unless each term is coalesced, for example
                // with ?? 0m.
                return this.GetValue<global::System.Nullable<decimal>>(MontantAutreCreditProperty);
            }
            set {
                this.SetValue<global::System.Nullable<decimal>>(MontantAutreCreditProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantAutreDebit {
            get {
                return this.GetValue<global::System.Nullable<decimal>>(MontantAutreDebitProperty);
            }
            set {
                this.SetValue<global::System.Nullable<decimal>>(MontantAutreDebitProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTTCCredit {
            get {
                return this.GetValue<global::System.Nullable<decimal>>(MontantTTCCreditProperty);
            }
            set {
                this.SetValue<global::System.Nullable<decimal>>(MontantTTCCreditProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<decimal> MontantTTCDebit {
            get {
                // As with the credit side, a debit total such as MontantTTCDebit +
                // MontantAutreDebit is null when either amount is null. For example, 50.00m + null
                // yields null, so the two sides compared or summed need the same handling of
                // missing values.
                return this.GetValue<global::System.Nullable<decimal>>(MontantTTCDebitProperty);
            }
            set {
                this.SetValue<global::System.Nullable<decimal>>(MontantTTCDebitProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> MouvementId {
            get {
                // This getter can return null, unlike the CompteId, DeclTVAId, DossierId and Id
                // getters, which return a plain Guid. Callers must check HasValue before reading
                // Value.
                return this.GetValue<global::System.Nullable<global::System.Guid>>(MouvementIdProperty);
            }
            set {
                this.SetValue<global::System.Nullable<global::System.Guid>>(MouvementIdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroPiece {
            get {
                return this.GetValue<string>(NumeroPieceProperty);
            }
            set {
                this.SetValue<string>(NumeroPieceProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstIgnore {
            get {
                // The getter returns the nullable flag as GetValue supplies it, without turning
                // null into false. Any filter that excludes ignored movements has to decide how to
                // treat null.
                return this.GetValue<global::System.Nullable<bool>>(EstIgnoreProperty);
            }
            set {
                this.SetValue<global::System.Nullable<bool>>(EstIgnoreProperty, value);
            }
        }
        
        /// <summary>
        /// This is the only property without a setter. The list cannot be replaced through the
        /// view, so rows are added or removed through the returned
        /// ListView&lt;DeclarationTVATiersDetailView&gt;.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView> ListeTVATiersDetail {
            get {
                // The list comes from GetValue with ListeTVATiersDetailProperty, like the scalar
                // values. Each read goes back to that call rather than to a field cached in this
                // class.
                return this.GetValue<global::Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView>>(ListeTVATiersDetailProperty);
            }
        }
    }
}
