using System.IO;
using System.Xml;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.Progiciel.Deployment.Patch;

namespace Lanlavik.ServiceModel.Configuration
{
    /// <summary>
    /// Lecture des descriptions de couche (manifeste LayerDescription.xml) d'une installation.
    /// </summary>
    public static class LayerDescriptionHelper
    {
        /// <summary>
        /// Lit l'attribut <paramref name="attributeName"/> de l'élément LayerDescription du manifeste
        /// <paramref name="manifestPath"/>. Un attribut absent que <paramref name="attributeRequirement"/> permet d'ignorer
        /// laisse <paramref name="value"/> inchangée.
        /// </summary>
        /// <returns>Faux si le manifeste est illisible ou si l'attribut manque ou ne répond pas à l'exigence.</returns>
        public static bool TryGetValueInManisfest<TType>(string manifestPath, string attributeName, ref TType value, AttributeRequirement attributeRequirement)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(manifestPath);
                XmlElement element = document.DocumentElement;
                if (element == null)
                {
                    return false;
                }
                if (!element.HasAttribute(attributeName) && attributeRequirement == AttributeRequirement.AttributeCanBeIgnored)
                {
                    return true;
                }
                value = element.GetAttributeValue<TType>(attributeName, attributeRequirement);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
