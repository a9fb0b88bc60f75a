/*
 * Wraps a balance entry header, a SaisieBalanceClassiqueUI, in an entity view exposing a label, a
 * piece date, a journal id and a piece number. Each of these reads and writes through a static
 * descriptor via the base GetValue and SetValue. It also exposes a read-only DroitJournal right,
 * computed in its getter from DatePiece and backed by a view-level descriptor rather than an
 * entity descriptor. There is no static constructor, so no defaults or display setup are applied
 * here.
 */
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Rights;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Saisies.SaisieBalance
{
    /// <summary>
    /// View over SaisieBalanceClassiqueUI. Its stored fields follow the descriptor pattern, and
    /// DroitJournal is the one computed member.
    /// </summary>
    public class SaisieBalanceClassiqueUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI>
    {
        /// <summary>
        /// Unlike the descriptors below, this is a ViewValueProperty on the view base, typed
        /// RightType and keyed by "DroitJournal". It is not bound to an entity field, and its CLR
        /// property has only a getter.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI>.ViewValueProperty<SaisieBalanceClassiqueUIView, Lanlavik.Rights.RightType> DroitJournalProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI>.ViewValueProperty<SaisieBalanceClassiqueUIView, Lanlavik.Rights.RightType>("DroitJournal");
        /// <summary>
        /// Descriptor for the view instance. Nothing in this class subscribes to its events.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView> SaisieBalanceClassiqueUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView>();
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, string>("Libelle");
        /// <summary>
        /// Typed DateTime?, so an absent piece date is null. The DroitJournal getter tests HasValue
        /// on it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, global::System.DateTime?> DatePieceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, global::System.DateTime?>("DatePiece");
        /// <summary>
        /// Non-nullable Guid keyed by "JournalId", matching the CLR property below.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, global::System.Guid> JournalIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, global::System.Guid>("JournalId");
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, string> PieceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.SaisieBalanceClassiqueUI, SaisieBalanceClassiqueUIView, string>("Piece");
        /// <summary>Gets the value of the DroitJournal property.</summary>
        [Lanlavik.Data.DependOnAttribute("DatePiece")]
        public Lanlavik.Rights.RightType DroitJournal
        {
            // Computed on each read from the current DatePiece value through its getter. No value
            // is stored for DroitJournal itself, and the DependOn attribute above ties it to
            // DatePiece.
            get
            {
                if (this.DatePiece.HasValue)
                {
                    return Lanlavik.Rights.RightType.Update;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        /// <summary>Gets or sets the value of the Libelle property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                // Reads the label through LibelleProperty with no conversion.
                return base.GetValue<string>(SaisieBalanceClassiqueUIView.LibelleProperty);
            }
            set
            {
                base.SetValue<string>(SaisieBalanceClassiqueUIView.LibelleProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the DatePiece property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.DateTime? DatePiece
        {
            get
            {
                // Returns the nullable date stored under DatePieceProperty. This is the value the
                // DroitJournal getter inspects.
                return base.GetValue<global::System.DateTime?>(SaisieBalanceClassiqueUIView.DatePieceProperty);
            }
            set
            {
                // Writing the date is the change that DroitJournal declares a dependency on.
                base.SetValue<global::System.DateTime?>(SaisieBalanceClassiqueUIView.DatePieceProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the JournalId property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid JournalId
        {
            get
            {
                // Reads the journal Guid through JournalIdProperty.
                return base.GetValue<global::System.Guid>(SaisieBalanceClassiqueUIView.JournalIdProperty);
            }
            set
            {
                base.SetValue<global::System.Guid>(SaisieBalanceClassiqueUIView.JournalIdProperty, value);
            }
        }
        /// <summary>Gets or sets the value of the Piece property.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Piece
        {
            get
            {
                // Reads the piece string through PieceProperty, the last descriptor declared
                // above.
                return base.GetValue<string>(SaisieBalanceClassiqueUIView.PieceProperty);
            }
            set
            {
                base.SetValue<string>(SaisieBalanceClassiqueUIView.PieceProperty, value);
            }
        }
        /// <summary>
        /// Does no work of its own. Since there is no static constructor, creating a view applies
        /// no defaults beyond what the base class does.
        /// </summary>
        public SaisieBalanceClassiqueUIView()
            : base()
        {
        }
    }
}
