using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Reporting;
using System.Xml;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// Same single-string list format as the other lookup parameters.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupVariableListeInterop
    {
        /// <summary>
        /// The liste variable list str
        /// </summary>
        [XmlElement]
        public string ListeCodeVariable { get; set; }

        /// <summary>
        /// Allow multiple selection
        /// </summary>
        [XmlElement]
        public bool EstMultiSelection { get; set; }
    }
}
