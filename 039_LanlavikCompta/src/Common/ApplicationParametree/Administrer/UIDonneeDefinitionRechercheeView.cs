using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class UIDonneeDefinitionRechercheeView : EntityViewBase<UIDonneeDefinitionRecherchee>
    {
        /// <summary>
        /// {EntityInstanceProperty}
        /// </summary>
        /// <remarks>
        /// Le type de la donnée est : EntityInstanceProperty&lt;UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView&gt;
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView>
            UIDonneeDefinitionRechercheeViewInstance = new EntityInstanceProperty<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView>();

        /// <summary>
        /// {EntityReferenceProperty}
        /// </summary>
        /// <remarks>
        /// Le type de la donnée est : EntityReferenceProperty&lt;UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView&gt;
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView> DonneeRechercheeProperty
            = new EntityReferenceProperty<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView>("DonneeRecherchee");

        /// <summary>
        /// {EntityReferenceProperty}
        /// </summary>
        /// <remarks>
        /// Le type de la donnée est : EntityReferenceProperty&lt;UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView&gt;
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public UIDonneeUtilisatriceView DonneeRecherchee
        {
            get { return GetValue(DonneeRechercheeProperty); }
        }

        /// <summary>
        /// {EntityListProperty}
        /// </summary>
        /// <remarks>
        /// Le type de la donnée est : EntityListProperty&lt;UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView&gt;
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView> ListeDonneeUtilisatriceDirecteProperty
            = new EntityListProperty<UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView>("ListeDonneeUtilisatriceDirecte");

        /// <summary>
        /// {EntityListProperty}
        /// </summary>
        /// <remarks>
        /// Le type de la donnée est : EntityListProperty&lt;UIDonneeDefinitionRecherchee, UIDonneeDefinitionRechercheeView, UIDonneeUtilisatrice, UIDonneeUtilisatriceView&gt;
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<UIDonneeUtilisatriceView> ListeDonneeUtilisatriceDirecte
        {
            get { return GetValue(ListeDonneeUtilisatriceDirecteProperty); }
        }

    }
}
