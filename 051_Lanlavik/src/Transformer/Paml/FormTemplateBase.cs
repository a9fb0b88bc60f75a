using System.Xml;
using Lanlavik.Transformer.Base;

namespace Lanlavik.Transformer.Paml
{
    /// <summary>
    /// Template de base d’un élément de type form.
    /// </summary>
    /// <typeparam name="TTransformer">Type du transformer.</typeparam>
    public abstract class FormTemplateBase<TTransformer> : PamlElementTemplateBase<TTransformer>
        where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }
}
