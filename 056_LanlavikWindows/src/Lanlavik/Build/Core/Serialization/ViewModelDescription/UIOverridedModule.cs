/*
 * Adds only a ParentModule string attribute to ModuleBase; the root element takes this class's
 * name.
 */
using System.Windows.Markup;
using System.Xml.Serialization;

namespace Lanlavik.Build.Core.Serialization.ViewModelDescription
{
    [System.Serializable]
    [ContentProperty("EntityView")]
    [XmlRoot]
    public class UIOverridedModule : ModuleBase
    {
        [XmlAttribute("ParentModule")]
        public string ParentModule { get; set; }
    }
}
