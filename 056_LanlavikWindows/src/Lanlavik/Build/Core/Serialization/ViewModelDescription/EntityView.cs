/*
 * Describes one entity view for XML or XAML: a namespace, an optional abstract flag, an entity
 * type and a list of view references. The entity type is not stored here but forwarded to a lazily
 * created ViewReference, which splits the "prefix:name" attribute into its parts. The nullable
 * abstract flag is read and written through a string shadow property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lanlavik.Build.Core.Serialization.ViewModelDescription
{
    [System.Serializable]
    public class EntityView
    {
        private XmlSerializerNamespaces _xmlns = new XmlSerializerNamespaces();
        private string _namespace;
        private bool? _isAbstract;
        private List<ViewReference> _viewReferences;
        private ViewReference _mainEntityReference;

        [XmlAttribute("Namespace")]
        public string Namespace { get { return _namespace; } set { _namespace = value; } }

        [XmlIgnore]
        public bool? IsAbstract { get { return _isAbstract; } set { _isAbstract = value; } }

        [XmlAttribute("IsAbstract")]
        public string XmlIsAbstract
        {
            get
            {
                // A null flag leaves the IsAbstract attribute out of the XML; otherwise the text
                // is "True" or "False".
                return (_isAbstract.HasValue ? _isAbstract.ToString() : null);
            }
            set
            {
                // bool.Parse accepts true or false in any letter case and throws on any other
                // text, including null.
                _isAbstract = bool.Parse(value);
            }
        }

        /// <summary>
        /// The getter creates an empty list on first read, so it never returns null and callers can
        /// add items without a null check.
        /// </summary>
        [XmlArray("EntityView.ViewReferences", IsNullable = true)]
        [XmlArrayItem("ViewReference", typeof(ViewReference))]
        public List<ViewReference> ViewReferences { get { if (_viewReferences == null) _viewReferences = new List<ViewReference>(); return _viewReferences; } set { _viewReferences = value; } }

        [XmlIgnore]
        public ViewReference MainEntityReference { get { if (_mainEntityReference == null) _mainEntityReference = new ViewReference(); return _mainEntityReference; } set { _mainEntityReference = value; } }

        /// <summary>
        /// Reading or writing this creates MainEntityReference if it is absent; e.g.
        /// "local:Customer" sets prefix local and name Customer.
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
                // Reached only after Xmlns was set to null, since the field starts non-null; it
                // then rebuilds a set that maps prefix x to the XAML namespace.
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
    }
}
