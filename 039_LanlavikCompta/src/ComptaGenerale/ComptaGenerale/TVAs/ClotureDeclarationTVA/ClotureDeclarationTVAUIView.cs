/*
 * Exposes a ClotureDeclarationTVAUI entity to the UI as a view whose properties read and write
 * through the base EntityViewBase rather than through fields of their own. Each public property
 * pairs with a static descriptor from the Private declaration region, and the getter and setter
 * pass that descriptor to base.GetValue or base.SetValue so the base class can find the underlying
 * value. Three nullable value properties can be read and written, while the two references to
 * other entities are read-only and come back as their own view types. The descriptors are static
 * readonly, so every instance of this view shares one set of them.
 */
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    public class ClotureDeclarationTVAUIView : EntityViewBase<ClotureDeclarationTVAUI>
    {
        /// <summary>
        /// Reads and writes the same descriptor, JournalEcriRegulIdProperty, so a value set here is
        /// read back by the getter. Being a nullable Guid, null is an allowed value and can be
        /// written as well as read.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> JournalEcriRegulId {
            get {
                return base.GetValue<System.Nullable<System.Guid>>(JournalEcriRegulIdProperty);
            }
            set {
                base.SetValue<System.Nullable<System.Guid>>(JournalEcriRegulIdProperty, value);
            }
        }
        
        /// <summary>
        /// Typed as a nullable DateTime, so callers must handle a null date before doing date
        /// arithmetic or comparisons on it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> NouvDateRefTVA {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(NouvDateRefTVAProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(NouvDateRefTVAProperty, value);
            }
        }
        
        /// <summary>
        /// A nullable bool has three states (true, false and null), so a test such as `== true`
        /// treats null the same as false.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstValidationDefinitiveEcri {
            get {
                return base.GetValue<System.Nullable<bool>>(EstValidationDefinitiveEcriProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstValidationDefinitiveEcriProperty, value);
            }
        }
        
        /// <summary>
        /// There is no setter, so the view cannot replace this reference. The getter returns a
        /// TeletransmissionUIView wrapping the linked entity instead of the raw TeletransmissionUI.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.TeletransmissionUIView Teletransmission {
            get {
                return base.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.TeletransmissionUIView>(TeletransmissionProperty);
            }
        }
        
        /// <summary>
        /// Also read-only. The linked declaration comes back as a DeclarationTVAView, as
        /// TeletransmissionProperty's counterpart DeclarationTVAProperty specifies.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DeclarationTVAView DeclarationTVA {
            get {
                return base.GetValue<DeclarationTVAView>(DeclarationTVAProperty);
            }
        }
        
        #region Private declaration
        /// <summary>
        /// Typed on the entity and this view class. Unlike the descriptors below, it takes no name
        /// string, and no property in this class reads it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView> ClotureDeclarationTVAUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView>();
        
        /// <summary>
        /// The string given to each value descriptor matches the name of its public property.
        /// Renaming a property without changing its string, or the reverse, breaks that match.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, System.Nullable<System.Guid>> JournalEcriRegulIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, System.Nullable<System.Guid>>("JournalEcriRegulId");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, System.Nullable<System.DateTime>> NouvDateRefTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, System.Nullable<System.DateTime>>("NouvDateRefTVA");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, System.Nullable<bool>> EstValidationDefinitiveEcriProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, System.Nullable<bool>>("EstValidationDefinitiveEcri");
        
        /// <summary>
        /// The reference descriptors carry four type arguments: the owning entity and view, then
        /// the target entity (TeletransmissionUI) and the view type its getter returns.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, TeletransmissionUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.TeletransmissionUIView> TeletransmissionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, TeletransmissionUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views.TeletransmissionUIView>("Teletransmission");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, DeclarationTVA, DeclarationTVAView> DeclarationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ClotureDeclarationTVAUI, ClotureDeclarationTVAUIView, DeclarationTVA, DeclarationTVAView>("DeclarationTVA");
        #endregion
        
        /// <summary>
        /// The constructor is empty, so a new view holds only what EntityViewBase sets up. The
        /// static descriptors are already initialised before any getter or setter can run.
        /// </summary>
        public ClotureDeclarationTVAUIView()
        {
        }
    }
}
