/*
 * Gives module descriptions read from or written to XML or XAML their common shape: a name, a sub
 * default namespace, an optional abstract flag, a main entity type and one nested EntityView. The
 * entity type is forwarded to a lazily created ViewReference. The EntityView is exposed twice,
 * once as the XAML content property and once as the serialized "EntityView" element, and both are
 * backed by the same field.
 */
using System.ComponentModel;
using System.Windows.Markup;
using System.Xml;
using System.Xml.Serialization;

namespace Lanlavik.Build.Core.Serialization.ViewModelDescription
{
    [ContentProperty("EntityView")]
    [System.Serializable]
    [XmlRoot]
    public class ModuleBase
    {
        private XmlSerializerNamespaces _xmlns = new XmlSerializerNamespaces();
        private bool? _isAbstract;
        private ViewReference _mainEntityReference;

        private EntityView _entityView;

        [XmlAttribute("SubDefaultNamespace")]
        public string SubDefaultNamespace { get; set; }


        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlIgnore]
        public bool? IsAbstract
        {
            get { return _isAbstract; }
            set { _isAbstract = value; }
        }

        [XmlAttribute("IsAbstract")]
        public string XmlIsAbstract
        {
            get
            {
                // A null flag leaves the attribute out; the setter's bool.Parse throws on any text
                // other than true or false in any letter case.
                return (_isAbstract.HasValue ? _isAbstract.ToString() : null);
            }
            set
            {
                _isAbstract = bool.Parse(value);
            }
        }

        [XmlIgnore]
        public ViewReference MainEntityReference
        {
            get { if (_mainEntityReference == null) _mainEntityReference = new ViewReference(); return _mainEntityReference; }
            set { _mainEntityReference = value; }
        }

        /// <summary>
        /// Setting "p:Name" fills EntityTypePrefix with p and EntityTypeName with Name on
        /// MainEntityReference, creating it first if needed.
        /// </summary>
        [XmlAttribute("EntityType")]
        public string EntityType { get { return MainEntityReference.EntityType; } set { MainEntityReference.EntityType = value; } }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string EntityTypePrefix { get { return MainEntityReference.EntityTypePrefix; } set { MainEntityReference.EntityTypePrefix = value; } }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string EntityTypeName { get { return MainEntityReference.EntityTypeName; } set { MainEntityReference.EntityTypeName = value; } }

        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Xmlns
        {
            get
            {
                // Only reached after Xmlns is set to null, since the field is initialized; the
                // rebuilt set maps prefix x to the XAML namespace.
                if (_xmlns == null)
                {
                    _xmlns = new XmlSerializerNamespaces();
                    _xmlns.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
                }
                return _xmlns;
            }
            set
            {
                _xmlns = value;
            }
        }

        [XmlIgnore]
        public EntityView EntityView { get { if (_entityView == null) _entityView = new EntityView(); return _entityView; } set { _entityView = value; } }

        [XmlElement(ElementName = "EntityView")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EntityView XmlEntityView
        {
            get { return this.EntityView; }
            set { this.EntityView = value; }
        }
    }
}
