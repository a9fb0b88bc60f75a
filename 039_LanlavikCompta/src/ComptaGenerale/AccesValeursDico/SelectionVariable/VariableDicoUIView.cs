using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable
{
    #region VariableDicoUIView class

    /// <summary>
    /// Contains all data controls bindings that transfer data between the UI and <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI"/>.
    /// </summary>
    public class VariableDicoUIView : EntityViewBase<VariableDicoUI>
    {
        #region Statics

        /// <summary>
        /// The type descriptor for the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI"/> entity type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VariableDicoUI, VariableDicoUIView> VariableDicoUIViewInstance = new EntityInstanceProperty<VariableDicoUI, VariableDicoUIView>();
        /// <summary>
        /// Describes the data properties for the <code>Commentaire</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, string> CommentaireProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, string>("Commentaire");
        /// <summary>
        /// Describes the data properties for the <code>DeploiementVariable</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VariableDicoUI, VariableDicoUIView, DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView> DeploiementVariableProperty = new EntityReferenceProperty<VariableDicoUI, VariableDicoUIView, DeploiementVariableUI, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView>("DeploiementVariable");
        /// <summary>
        /// Describes the data properties for the <code>Key</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, System.Guid> KeyProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, System.Guid>("Key");
        /// <summary>
        /// Describes the data properties for the <code>Libelle</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, string> LibelleProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, string>("Libelle");
        /// <summary>
        /// Describes the data properties for the <code>MajValeur</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, bool?> MajValeurProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, bool?>("MajValeur");
        /// <summary>
        /// Describes the data properties for the <code>RecupererValeur</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, bool?> RecupererValeurProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, bool?>("RecupererValeur");
        /// <summary>
        /// Describes the data properties for the <code>RefCellule</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, string> RefCelluleProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, string>("RefCellule");
        /// <summary>
        /// Describes the data properties for the <code>RefCelluleSubdivision</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, string> RefCelluleSubdivisionProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, string>("RefCelluleSubdivision");
        /// <summary>
        /// Describes the data properties for the <code>TypeVariable</code> property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VariableDicoUI, VariableDicoUIView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable> TypeVariableProperty = new EntityValueProperty<VariableDicoUI, VariableDicoUIView, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable>("TypeVariable");

        #endregion

        #region Methods

        #endregion

        #region Properties

        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.Commentaire"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.Commentaire"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            // Reads and writes go through CommentaireProperty, so the value lives in the wrapped
            // VariableDicoUI entity rather than in a field of this view, and bindings see the
            // change through the descriptor.
            get { return GetValue(CommentaireProperty); }
            // Setting through SetValue rather than a backing field is what lets the entity view
            // base raise change notification for bound controls.
            set { SetValue(CommentaireProperty, value); }
        }
        /// <summary>
        /// Gets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.DeploiementVariable"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.DeploiementVariable"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.DeploiementVariable.DeploiementVariableUIView DeploiementVariable
        {
            // Read-only: the reference descriptor hands back a nested DeploiementVariableUIView
            // over the entity's DeploiementVariable, so the child is edited through that view
            // rather than replaced here.
            get { return GetValue(DeploiementVariableProperty); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.Key"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.Key"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            // The key is a Guid value, so an unset key reads as Guid.Empty rather than null.
            get { return GetValue(KeyProperty); }
            // Goes through KeyProperty like the other members, so a key change reaches the entity
            // and its bindings in the same way.
            set { SetValue(KeyProperty, value); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.Libelle"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.Libelle"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            // Same descriptor path as the other string members; a null label is passed through
            // unchanged.
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.MajValeur"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.MajValeur"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? MajValeur
        {
            // Nullable so a tri-state check box can bind directly; null stays distinct from false
            // here.
            get { return GetValue(MajValeurProperty); }
            // A null written here reaches the entity as null, not as false.
            set { SetValue(MajValeurProperty, value); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.RecupererValeur"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.RecupererValeur"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RecupererValeur
        {
            // Nullable for the same reason as MajValeur; callers that need a plain bool must
            // decide what null means.
            get { return GetValue(RecupererValeurProperty); }
            // Stored through RecupererValeurProperty, so the entity keeps the null state too.
            set { SetValue(RecupererValeurProperty, value); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.RefCellule"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.RefCellule"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RefCellule
        {
            // Kept as free text; no cell-reference format is checked at this level.
            get { return GetValue(RefCelluleProperty); }
            // Passed to the entity unchanged, with no parsing or validation here.
            set { SetValue(RefCelluleProperty, value); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.RefCelluleSubdivision"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.RefCelluleSubdivision"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RefCelluleSubdivision
        {
            // Stored separately from RefCellule, so the subdivision start cell can differ from the
            // variable's own cell.
            get { return GetValue(RefCelluleSubdivisionProperty); }
            // Like RefCellule, no format is enforced on the way to the entity.
            set { SetValue(RefCelluleSubdivisionProperty, value); }
        }
        /// <summary>
        /// The gets or sets the value of the <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUIView.TypeVariable"/> property.
        /// </summary>
        /// <remarks>
        /// This is the binding member for <see cref="T:Lanlavik.Compta.ComptaGenerale.AccesValeursDico.SelectionVariable.VariableDicoUI.TypeVariable"/>.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeVariable TypeVariable
        {
            // TypeVariable is an enum value, so an unset entity reads as the enum's default
            // member.
            get { return GetValue(TypeVariableProperty); }
            // The enum value is passed through as is; values outside the declared members are not
            // rejected here.
            set { SetValue(TypeVariableProperty, value); }
        }

        #endregion
    }

    #endregion
}
