using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Reporting;
using System.Xml;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// XmlElement only; under a DataContract serializer no member would be written.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupElementVariableListeInterop
    {
        /// <summary>
        ///variable list str
        /// </summary>
        [XmlElement]
        public string CodeVariableListe { get; set; }

        /// <summary>
        ///Element list allowed
        /// </summary>
        [XmlElement]
        public string ListeCodeElement { get; set; }

        /// <summary>
        /// Allow multiple selection
        /// </summary>
        [XmlElement]
        public bool EstMultiSelection { get; set; }
    }
}
