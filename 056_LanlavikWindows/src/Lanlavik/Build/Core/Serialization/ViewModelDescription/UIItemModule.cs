/*
 * Same shape as ModuleBase, serialized with UIItemModule as its root element name.
 */
using System.Windows.Markup;
using System.Xml.Serialization;

namespace Lanlavik.Build.Core.Serialization.ViewModelDescription
{
    [System.Serializable]
    [ContentProperty("EntityView")]
    [XmlRoot]
    public class UIItemModule : ModuleBase
    {
    }
}
