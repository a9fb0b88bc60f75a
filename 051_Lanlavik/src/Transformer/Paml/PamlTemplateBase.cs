using System.Xml;
using Lanlavik.Transformer.Base;

namespace Lanlavik.Transformer.Paml
{
    /// <summary>
    /// Template de base d’un white page Paml.
    /// </summary>
    /// <typeparam name="TTransformer">Type du transformer.</typeparam>
    public abstract class PamlTemplateBase<TTransformer> : PamlElementTemplateBase<TTransformer>
        where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }
}
