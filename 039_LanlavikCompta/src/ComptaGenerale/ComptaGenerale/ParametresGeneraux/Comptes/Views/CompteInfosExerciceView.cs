using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    /// <summary>
    /// View for <see cref="CompteInfosExercice"/> entities, used in the Compta applications.
    /// </summary>
    /// <remarks>
    /// <strong>This code is auto generated, any modification will be lost.</strong>
    /// </remarks>
    public class CompteInfosExerciceView : EntityViewBase<CompteInfosExercice> {
        
        #region Entity instance property
        /// <summary>Entity instance property</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteInfosExercice, CompteInfosExerciceView> CompteInfosExerciceViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CompteInfosExercice, CompteInfosExerciceView>();
        #endregion
        
        #region Properties
        /// <summary>
        /// Accessor to the property <see cref="CompteInfosExercice.Libelle"/>.
        /// </summary>
        #pragma warning disable 0109
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExercice, CompteInfosExerciceView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CompteInfosExercice, CompteInfosExerciceView, string>("Libelle");
        #pragma warning restore 0109
        
        /// <summary>
        /// Gets or sets the property <see cref="CompteInfosExercice.Libelle"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return this.GetValue(LibelleProperty);
            }
            set {
                this.SetValue(LibelleProperty, value);
            }
        }
        #endregion
    }
}
