using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// View Model representing the <see cref="UIConteneurPackage"/> class
    /// </summary>
    public class UIConteneurPackageView : EntityViewBase<UIConteneurPackage>
    {
        #region property descriptors

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIConteneurPackage, UIConteneurPackageView> UIConteneurPackageViewInstance = new EntityInstanceProperty<UIConteneurPackage, UIConteneurPackageView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIConteneurPackage, UIConteneurPackageView, ConteneurPackage, ConteneurPackageView> ConteneurProperty = new EntityReferenceProperty<UIConteneurPackage, UIConteneurPackageView, ConteneurPackage, ConteneurPackageView>("Conteneur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIConteneurPackage, UIConteneurPackageView, VersionElement, VersionElementView> ListeElementContenuVersionProperty = new EntityListProperty<UIConteneurPackage, UIConteneurPackageView, VersionElement, VersionElementView>("ListeElementContenuVersion");

        #endregion

        #region properties

        /// <summary>
        /// Conteneur du package
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ConteneurPackageView Conteneur
        {
            get { return base.GetValue<ConteneurPackageView>(ConteneurProperty); }
        }

        /// <summary>
        /// Liste des versions des éléments contenus
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionElementView> ListeElementContenuVersion
        {
            get { return base.GetValue<ListView<VersionElementView>>(ListeElementContenuVersionProperty); }
        }

        #endregion
    }
}
