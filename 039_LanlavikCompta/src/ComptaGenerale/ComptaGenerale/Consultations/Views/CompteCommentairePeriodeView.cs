/*
 * Exposes a CompteCommentairePeriode entity as a view with two Guid identifiers, two nullable
 * boolean flags and a reference to a CommentaireRevisionView. Each field has a static descriptor
 * built from a name string. The matching instance property sends every read and write through the
 * base class GetValue and SetValue, keyed by that descriptor. The descriptors, not backing fields
 * in this class, tie each property to its stored value, and being static readonly they are shared
 * by every instance. Commentaire has only a getter, so the linked comment can be read here but not
 * replaced.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views
{
    /// <summary>
    /// EntityView description of the FunctionalEntity 'CompteCommentairePeriode' .
    /// </summary>
    public class CompteCommentairePeriodeView : EntityViewBase<CompteCommentairePeriode>
    {
        /// <summary>
        /// Defines the instance property value of type <see cref="CompteCommentairePeriodeView" /> .
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteCommentairePeriode, CompteCommentairePeriodeView> CompteCommentairePeriodeViewInstance = new EntityInstanceProperty<CompteCommentairePeriode, CompteCommentairePeriodeView>();
        
        /// <summary>
        /// Defines the property <see cref="CompteId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Guid> CompteIdProperty = new EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Guid>("CompteId");
        
        /// <summary>
        /// Defines the property <see cref="EstCommentaireSupervision" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Nullable<bool>> EstCommentaireSupervisionProperty = new EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Nullable<bool>>("EstCommentaireSupervision");
        
        /// <summary>
        /// Defines the property <see cref="PeriodeId" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Guid> PeriodeIdProperty = new EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Guid>("PeriodeId");
        
        /// <summary>
        /// Defines the property <see cref="EstVisibleFiltreRevision" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Nullable<bool>> EstVisibleFiltreRevisionProperty = new EntityValueProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, global::System.Nullable<bool>>("EstVisibleFiltreRevision");
        
        /// <summary>
        /// Defines the property <see cref="Commentaire" />.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, CommentaireRevision, CommentaireRevisionView> CommentaireProperty = new EntityReferenceProperty<CompteCommentairePeriode, CompteCommentairePeriodeView, CommentaireRevision, CommentaireRevisionView>("Commentaire");
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CompteCommentairePeriodeView" /> class.
        /// </summary>
        public CompteCommentairePeriodeView()
        {
        }
        
        /// <summary>
        /// Gets or sets the CompteId property value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid CompteId
        {
            // Reads through CompteIdProperty, whose name string "CompteId" has to be kept in step
            // with this property if either is renamed; the Guid type argument matches the
            // descriptor's declared value type.
            get { return this.GetValue<global::System.Guid>(CompteIdProperty); }
            // Writes through the same descriptor the getter reads, so both accessors address one
            // stored value; pairing them with different descriptors would make a value set here
            // unreadable through this property.
            set { this.SetValue<global::System.Guid>(CompteIdProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the EstCommentaireSupervision property value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstCommentaireSupervision
        {
            // Nullable<bool> gives this flag three states, so callers testing it must handle null
            // as well as true and false, for example by comparing with true or using
            // GetValueOrDefault.
            get { return this.GetValue<global::System.Nullable<bool>>(EstCommentaireSupervisionProperty); }
            // Null is accepted along with true and false and is passed unchanged to SetValue under
            // EstCommentaireSupervisionProperty.
            set { this.SetValue<global::System.Nullable<bool>>(EstCommentaireSupervisionProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the PeriodeId property value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid PeriodeId
        {
            // Like CompteId, this is a non-nullable Guid read through its own descriptor,
            // PeriodeIdProperty, named "PeriodeId".
            get { return this.GetValue<global::System.Guid>(PeriodeIdProperty); }
            // Stores the value under PeriodeIdProperty, the same descriptor the getter uses,
            // keeping the pair consistent.
            set { this.SetValue<global::System.Guid>(PeriodeIdProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the EstVisibleFiltreRevision property value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstVisibleFiltreRevision
        {
            // Three-state like EstCommentaireSupervision, so null must be handled separately from
            // false when deciding visibility.
            get { return this.GetValue<global::System.Nullable<bool>>(EstVisibleFiltreRevisionProperty); }
            // Passes the nullable value as given to SetValue under
            // EstVisibleFiltreRevisionProperty, so null is stored as null rather than turned into
            // false.
            set { this.SetValue<global::System.Nullable<bool>>(EstVisibleFiltreRevisionProperty, value); }
        }
        
        /// <summary>
        /// Gets the Commentaire property value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CommentaireRevisionView Commentaire
        {
            // Unlike the other properties, this reads through an EntityReferenceProperty that is
            // typed with both the CommentaireRevision entity and its CommentaireRevisionView, and
            // the getter returns the view type. With no setter, this property offers no way to
            // change which comment is linked.
            get { return this.GetValue<CommentaireRevisionView>(CommentaireProperty); }
        }
    }
}
