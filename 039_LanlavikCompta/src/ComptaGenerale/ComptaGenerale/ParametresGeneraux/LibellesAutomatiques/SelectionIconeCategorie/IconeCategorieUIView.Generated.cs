using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SelectionIconeCategorie
{
    public class IconeCategorieUIView : EntityViewBase<IconeCategorieUI>
    {
        #region Properties

        /// <summary>
        /// A property description to define the IconeCategorieUIViewInstance property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IconeCategorieUI, IconeCategorieUIView> IconeCategorieUIViewInstance = new EntityInstanceProperty<IconeCategorieUI, IconeCategorieUIView>();

        /// <summary>
        /// A property description to define the NomIcone property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IconeCategorieUI, IconeCategorieUIView, string> NomIconeProperty = new EntityValueProperty<IconeCategorieUI, IconeCategorieUIView, string>("NomIcone");

        /// <summary>
        /// Gets or sets the value of NomIcone property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomIcone
        {
            get { return GetValue<string>(NomIconeProperty); }
            set { SetValue<string>(NomIconeProperty, value); }
        }
        #endregion
    }
}
