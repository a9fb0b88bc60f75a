using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Racine d'un paml pour le designer, comprenant l'élément racine contenant tous le paml
    /// </summary>
    public class PamlDesignerRootEntity
    {
        /// <summary>
        /// Element racine du paml
        /// </summary>
        public PamlElement RootElement 
        {
            get
            {
                return _rootElement;
            }

            set
            {
                // Null is accepted and replaces the whole tree.
                _rootElement = value;
            }
        }
        private PamlElement _rootElement = null;

        /// <summary>
        /// A new root starts with an empty PamlElement, so RootElement is never null unless a
        /// caller assigns null here.
        /// </summary>
        public PamlDesignerRootEntity()
        {
            _rootElement = new PamlElement();
        }
    }

}
