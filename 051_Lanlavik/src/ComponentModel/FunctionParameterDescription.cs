using System.Xml;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Describes a function parameter.
    /// </summary>
    public class FunctionParameterDescription
    {
        private string _name;
        private string _returnType;
        private string _returnKind;

        /// <summary>
        /// Creates a <see cref="Lanlavik.ComponentModel.FunctionParameterDescription">FunctionParameterDescription</see> 
        /// object with default settings.
        /// </summary>
        public FunctionParameterDescription()
        {
        }

        /// <summary>
        /// Gets or sets the parameter name.
        /// </summary>
        /// <value>The parameter name.</value>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets the parameter type.
        /// </summary>
        /// <value>The type of the return.</value>
        public string ReturnType
        {
            get
            {
                return _returnType;
            }
            set
            {
                _returnType = value;
            }
        }

        /// <summary>
        /// Gets or sets the parameter kind.
        /// </summary>
        /// <value>The kind of the return.</value>
        public string ReturnKind
        {
            get
            {
                return _returnKind;
            }
            set
            {
                _returnKind = value;
            }
        }

        /// <summary>
        /// Loads the properties of the 
        /// <see cref="Lanlavik.ComponentModel.FunctionParameterDescription">FunctionParameterDescription</see> 
        /// object from the xml document.
        /// </summary>
        /// <param name="xmlElt">The XML element representing the object.</param>
        internal virtual void LoadFrom(XmlNode xmlElt)
        {
            // The cast throws when the node is not an element, for example a text or comment node.
            XmlElement functionParameterElt = (XmlElement)xmlElt;

            // GetAttribute returns an empty string for a missing attribute, so after a load these
            // fields are never null, even if they were null when saved.
            _name = functionParameterElt.GetAttribute("Name");
            _returnType = functionParameterElt.GetAttribute("ReturnType");
            _returnKind = functionParameterElt.GetAttribute("ReturnKind");
        }

        /// <summary>
        /// Converts the <see cref="Lanlavik.ComponentModel.FunctionParameterDescription">FunctionParameterDescription</see> 
        /// object to an xml doc.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        /// <param name="xel">Any xml element.</param>
        /// <returns>The function parameter XML element.</returns>
        public XmlElement ConvertToXmlDocument(XmlDocument xmlDoc, XmlElement xel)
        {
            XmlElement functionParameterElt = xmlDoc.CreateElement("FunctionParameter");
            // The parameter element is appended as the last child of xel, so saving in list order
            // keeps the order that LoadFrom reads back.
            xel.AppendChild(functionParameterElt);
            SavePropertiesToXmlDocument(xmlDoc, functionParameterElt);

            return functionParameterElt;
        }

        /// <summary>
        /// Sets the properties of the XML element to the value of the object's properties.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        /// <param name="xmlElt">The XML element representing the object.</param>
        protected virtual void SavePropertiesToXmlDocument(XmlDocument xmlDoc, XmlElement xmlElt)
        {
            xmlElt.SetAttribute("Name", Name);
            xmlElt.SetAttribute("ReturnType", ReturnType);
            xmlElt.SetAttribute("ReturnKind", ReturnKind);
        }

        /// <summary>
        /// Compares ordinally, so case matters. Two descriptions whose values are null and empty
        /// respectively count as different, even though both load back the same way. A null
        /// argument throws.
        /// </summary>
        internal bool Compare(FunctionParameterDescription functionParameterDescription)
        {
            return
                string.Equals(Name, functionParameterDescription.Name, System.StringComparison.Ordinal) &&
                string.Equals(ReturnKind, functionParameterDescription.ReturnKind, System.StringComparison.Ordinal) &&
                string.Equals(ReturnType, functionParameterDescription.ReturnType, System.StringComparison.Ordinal);
        }
    }
}
