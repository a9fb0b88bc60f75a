/*
 * Holds an entity type and a view type, each kept as a prefix and a name and serialized as one
 * "prefix:name" XML attribute, plus the XAML namespace strings those prefixes map to. The combined
 * properties join the parts on read and split them on write. The assembly-name properties extract
 * the part after ";assembly=" from a namespace mapping. Only EntityType and ViewType reach the
 * XML; all other members are ignored by the serializer and set by code.
 */
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lanlavik.Build.Core.Serialization.ViewModelDescription
{
    [System.Serializable]
    public class ViewReference
    {
        [XmlAttribute]
        public string EntityType
        {
            get
            {
                // With no prefix the bare name comes back, e.g. "Customer"; with prefix "local"
                // the result is "local:Customer".
                if (string.IsNullOrEmpty(EntityTypePrefix))
                {
                    return EntityTypeName;
                }
                else
                {
                    return EntityTypePrefix + ":" + EntityTypeName;
                }
            }
            set
            {
                // A value with no colon sets only the name and leaves any earlier prefix as it
                // was; with more colons, e.g. "a:b:c", only "a" and "b" are kept. A null value
                // throws.
                string[] entityType = value.Split(':');
                if (entityType.Count() > 1)
                {
                    EntityTypePrefix = entityType[0];
                    EntityTypeName = entityType[1];
                }
                else
                {
                    EntityTypeName = entityType[0];
                }
            }
        }

        [XmlIgnore]
        public string EntityNamespace { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string EntityTypePrefix { get; set; }

        [XmlIgnore]
        public string ViewTypeNamespace { get; set; }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ViewTypePrefix { get; set; }

        [XmlIgnore]
        public string EntityTypeName { get; set; }

        [XmlIgnore]
        public string ViewTypeName { get; set; }


        [XmlIgnore]
        public string EntityAssemblyName
        {
            get
            {
                // A null or empty namespace is returned as it is.
                if (string.IsNullOrEmpty(EntityNamespace))
                {
                    return EntityNamespace;
                }
                else
                {
                    // For "clr-namespace:App.Model;assembly=App.Model" this returns "App.Model";
                    // without the marker the result is the empty string, not null.
                    int entityPosition = EntityNamespace.IndexOf(";assembly=");
                    return entityPosition < 0 ? string.Empty : EntityNamespace.Substring(entityPosition + ";assembly=".Length);
                }
            }
        }

        [XmlIgnore]
        public string ViewTypeAssemblyName
        {
            get
            {
                if (string.IsNullOrEmpty(ViewTypeNamespace))
                {
                    return ViewTypeNamespace;
                }
                else
                {
                    // Same extraction as EntityAssemblyName, applied to the view type's namespace.
                    int entityPosition = ViewTypeNamespace.IndexOf(";assembly=");
                    return entityPosition < 0 ? string.Empty : ViewTypeNamespace.Substring(entityPosition + ";assembly=".Length);
                }
            }
        }

        [XmlAttribute]
        public string ViewType
        {
            get
            {
                if (string.IsNullOrEmpty(ViewTypePrefix))
                {
                    return ViewTypeName;
                }
                else
                {
                    return ViewTypePrefix + ":" + ViewTypeName;
                }
            }
            set
            {
                // Split the same way as EntityType: the part before the first colon becomes
                // ViewTypePrefix, the next part ViewTypeName.
                string[] viewType = value.Split(':');
                if (viewType.Count() > 1)
                {
                    ViewTypePrefix = viewType[0];
                    ViewTypeName = viewType[1];
                }
                else
                {
                    ViewTypeName = viewType[0];
                }
            }
        }

        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool MustGenerate { get; set; }


        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool? IsAbstract { get; set; }
    }
}
