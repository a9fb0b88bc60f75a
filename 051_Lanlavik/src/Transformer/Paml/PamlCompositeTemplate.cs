using System.Xml;
using Lanlavik.Transformer.Base;

namespace Lanlavik.Transformer.Paml
{
    /// <summary>
    /// Template d’une structure de composite entre les éléments PAML et du code générique.
    /// </summary>
    /// <typeparam name="TTransformer">Type du transformer.</typeparam>
    public class PamlCompositeTemplate<TTransformer> : CompositeTemplate<XmlNode, TTransformer>
        where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }
}
