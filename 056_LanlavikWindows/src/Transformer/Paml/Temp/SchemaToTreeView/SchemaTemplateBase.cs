using Lanlavik.Windows.Input;
using System.Xml;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Base;

namespace Lanlavik.Windows.Transformer.Paml.Temp.SchemaToTreeView
{
    /// <summary>
    /// Classe de base pour des templates de transformation des éléments schema. Permet d'indiquer le type de transformer utilisé par les 
    /// templates hérités.
    /// </summary>
    public abstract class SchemaElementTemplateBase<TTransformer> : Template<XmlNode, TTransformer> where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }

    /// <summary>
    /// Classe de base pour un template de transformation d'un élément schema.
    /// </summary>
    public abstract class SchemaTemplateBase<TTransformer> : SchemaElementTemplateBase<TTransformer> where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }

    /// <summary>
    /// Classe de base pour un template de transformation d'un élément au sein d'un schema.
    /// </summary>
    public abstract class ElementTemplateBase<TTransformer> : SchemaElementTemplateBase<TTransformer> where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }

     /// <summary>
    /// Classe de base pour un template de transformation d'un élément au sein d'un schema.
    /// </summary>
    public abstract class UnknownElementTemplateBase<TTransformer> : SchemaElementTemplateBase<TTransformer> where TTransformer : Transformer<TTransformer, XmlNode>
    {
    }
}
