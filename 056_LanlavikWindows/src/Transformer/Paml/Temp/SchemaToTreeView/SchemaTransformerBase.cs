using Lanlavik.Transformer.Base;
using System.Xml;


namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    /// <summary>
    /// Classe de base pour un transformer généraliste. Permet d'indiquer le type du noeud à transformer en paramètre à la classe héritée permettant
    /// par la suite aux templates de transformer des noeuds du type indiqué.
    /// </summary>
    public abstract class SchemaTransformerBase<TSelf> : Transformer<TSelf, XmlNode> where TSelf : SchemaTransformerBase<TSelf>
    {
        /// <summary>
        /// Template racine du transformer
        /// </summary>
        private CompositeTemplate<XmlNode, TSelf> _rootTemplate;
        /// <summary>
        /// Plain storage. Derived constructors assign the root template and then point its
        /// Transformer back at themselves. The TSelf constraint lets templates work with the
        /// concrete transformer type.
        /// </summary>
        public override CompositeTemplate<XmlNode, TSelf> RootTemplate
        {
            get { return _rootTemplate; }
            set { _rootTemplate = value; }
        }
    }
}
