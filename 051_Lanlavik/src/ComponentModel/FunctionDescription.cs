using System;
using System.Collections.ObjectModel;
using System.Xml;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Describes a component's function.
    /// </summary>
    public class FunctionDescription
    {
        private String _comments;
        private String _name;
        private Collection<FunctionParameterDescription> _functionParameters = new Collection<FunctionParameterDescription>();
        private String _returnType;

        /// <summary>
        /// Creates a <see cref="Lanlavik.ComponentModel.FunctionDescription">FunctionDescription</see> 
        /// object with default settings.
        /// </summary>
        public FunctionDescription()
        {
        }

        /// <summary>
        /// Gets the function parameters.
        /// </summary>
        /// <value>The function parameters.</value>
        public Collection<FunctionParameterDescription> FunctionParameters
        {
            get
            {
                return _functionParameters;
            }
        }

        /// <summary>
        /// Gets or sets the documentation.
        /// </summary>
        /// <value>The documentation.</value>
        public String Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                // A null value throws here, so Comments can never be set to null through this
                // setter. Only a "<doc>" tag followed by CRLF is removed; a "<doc>" with no line
                // break after it stays in the text.
                _comments = value.Replace("<doc>\r\n", "");
                _comments = _comments.Replace("</doc>", "");

                // Trailing CRLF pairs are removed one at a time, so "text\r\n\r\n" becomes "text".
                // A lone "\n" or "\r" at the end is left alone.
                while (_comments.EndsWith("\r\n", StringComparison.OrdinalIgnoreCase))
                {
                    _comments = _comments.Substring(0, _comments.Length - 2);
                }
            }
        }

        /// <summary>
        /// Gets or sets the function name.
        /// </summary>
        /// <value>The function name.</value>
        public String Name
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
        /// Gets or sets the type of the function return.
        /// </summary>
        /// <value>The type of the function return.</value>
        public String ReturnType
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
        /// Loads the properties of the 
        /// <see cref="Lanlavik.ComponentModel.FunctionDescription">FunctionDescription</see> object 
        /// from the xml document.
        /// </summary>
        /// <param name="xmlElt">The XML element representing the object.</param>
        internal virtual void LoadFrom(XmlNode xmlElt)
        {
            XmlElement functionElt = (XmlElement)xmlElt;

            _name = functionElt.GetAttribute("Name");
            _returnType = functionElt.GetAttribute("ReturnType");

            if (functionElt["Comments"] != null)
            {
                // This assigns the field directly, so the setter's tag and line-break cleanup is
                // not applied to loaded comments. When there is no Comments element, the previous
                // value is kept rather than cleared.
                _comments = functionElt["Comments"].InnerText;
            }

            // Clearing first keeps a reload from appending to parameters left over from an earlier
            // load.
            _functionParameters.Clear();

            for (int i = 0; i < xmlElt.ChildNodes.Count; i++)
            {
                // Only direct children named exactly "FunctionParameter" (case-sensitive) become
                // parameters; Comments and any other child elements are skipped. Document order
                // sets the parameter order.
                if (string.Equals(functionElt.ChildNodes[i].Name, "FunctionParameter", StringComparison.Ordinal))
                {
                    FunctionParameterDescription parameter = new FunctionParameterDescription();
                    parameter.LoadFrom(xmlElt.ChildNodes[i]);
                    _functionParameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// Converts the <see cref="Lanlavik.ComponentModel.FunctionDescription">FunctionDescription</see> 
        /// object to an XML element.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        /// <returns>The function XML element.</returns>
        public XmlElement ConvertToXmlDocument(XmlDocument xmlDoc)
        {
            XmlElement functionElt = xmlDoc.CreateElement("Function");
            // The new element is always attached to the document root, so xmlDoc must already have
            // a DocumentElement, or this throws.
            xmlDoc.DocumentElement.AppendChild(functionElt);

            SavePropertiesToXmlDocument(xmlDoc, functionElt);

            return functionElt;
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

            XmlElement comments = xmlDoc.CreateElement("Comments");
            xmlElt.AppendChild(comments);
            // A null Comments gives an empty Comments element, which loads back as an empty
            // string, not null.
            comments.InnerText = Comments;

            foreach (FunctionParameterDescription param in FunctionParameters)
            {
                param.ConvertToXmlDocument(xmlDoc, xmlElt);
            }
        }

        /// <summary>
        /// Returns true only if all three strings match ordinally and the parameter lists match
        /// pairwise in the same order. A null argument throws.
        /// </summary>
        internal Boolean Compare(FunctionDescription functionDescription)
        {
            Boolean ret = string.Equals(Comments, functionDescription.Comments, StringComparison.Ordinal) &&
                string.Equals(ReturnType, functionDescription.ReturnType, StringComparison.Ordinal) &&
                string.Equals(Name, functionDescription.Name, StringComparison.Ordinal) &&
                FunctionParameters.Count == functionDescription.FunctionParameters.Count;

            // The per-parameter pass runs only after the counts are known to be equal, so indexing
            // the other list cannot go out of range.
            if (ret
                )
            {
                for (int i = 0; i < FunctionParameters.Count; i++)
                {
                    if (!FunctionParameters[i].Compare(functionDescription.FunctionParameters[i]))
                    {
                        return false;
                    }
                }
            }

            return ret;
        }
    }
}
