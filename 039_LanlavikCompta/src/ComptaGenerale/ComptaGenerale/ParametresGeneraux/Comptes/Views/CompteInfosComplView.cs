using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    /// <summary>
    /// View for <see cref="CompteInfosCompl"/> entities, used in the Compta applications.
    /// </summary>
    /// <remarks>
    /// <strong>This code is auto generated, any modification will be lost.</strong>
    /// </remarks>
    public class CompteInfosComplView : EntityViewBase<CompteInfosCompl> {
        
        #region Entity instance property
        /// <summary>Entity instance property</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteInfosCompl, CompteInfosComplView> CompteInfosComplViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteInfosCompl, CompteInfosComplView>();
        #endregion
        
        #region Properties
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.CategorieId"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>> CategorieIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>>("CategorieId");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.CategorieId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> CategorieId {
            get {
                return this.GetValue(CategorieIdProperty);
            }
            set {
                this.SetValue(CategorieIdProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.CompteBancaireId"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>> CompteBancaireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>>("CompteBancaireId");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.CompteBancaireId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> CompteBancaireId {
            get {
                return this.GetValue(CompteBancaireIdProperty);
            }
            set {
                this.SetValue(CompteBancaireIdProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.CompteCentralisateurId"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>> CompteCentralisateurIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>>("CompteCentralisateurId");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.CompteCentralisateurId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> CompteCentralisateurId {
            get {
                return this.GetValue(CompteCentralisateurIdProperty);
            }
            set {
                this.SetValue(CompteCentralisateurIdProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.CompteLieId"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>> CompteLieIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<global::System.Guid>>("CompteLieId");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.CompteLieId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<global::System.Guid> CompteLieId {
            get {
                return this.GetValue(CompteLieIdProperty);
            }
            set {
                this.SetValue(CompteLieIdProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.CptRefTraitement"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, string> CptRefTraitementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, string>("CptRefTraitement");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.CptRefTraitement"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptRefTraitement {
            get {
                return this.GetValue(CptRefTraitementProperty);
            }
            set {
                this.SetValue(CptRefTraitementProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.DeviseId"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, string> DeviseIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, string>("DeviseId");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.DeviseId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseId {
            get {
                return this.GetValue(DeviseIdProperty);
            }
            set {
                this.SetValue(DeviseIdProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.EstCentralisationGL"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<bool>> EstCentralisationGLProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<bool>>("EstCentralisationGL");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.EstCentralisationGL"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCentralisationGL {
            get {
                return this.GetValue(EstCentralisationGLProperty);
            }
            set {
                this.SetValue(EstCentralisationGLProperty, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.EstPrisEnDas2"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<bool>> EstPrisEnDas2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<bool>>("EstPrisEnDas2");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.EstPrisEnDas2"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPrisEnDas2 {
            get {
                return this.GetValue(EstPrisEnDas2Property);
            }
            set {
                this.SetValue(EstPrisEnDas2Property, value);
            }
        }
        
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosCompl.EstStructure"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<bool>> EstStructureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosCompl, CompteInfosComplView, System.Nullable<bool>>("EstStructure");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosCompl.EstStructure"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstStructure {
            get {
                return this.GetValue(EstStructureProperty);
            }
            set {
                this.SetValue(EstStructureProperty, value);
            }
        }
        #endregion
    }
}
