using System.Xml;
using Lanlavik.Transformer.Base;

namespace Lanlavik.Transformer.Paml
{
    /// <summary>
    /// Template de base d’un élément Paml.
    /// </summary>
    /// <typeparam name="TTransformer">Type du transformer.</typeparam>
    public abstract class PamlElementTemplateBase<TTransformer> : Template<XmlNode, TTransformer>
        where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }
}
