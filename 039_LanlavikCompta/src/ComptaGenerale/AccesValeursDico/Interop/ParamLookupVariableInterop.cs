using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Reporting;
using System.Xml;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// Lists travel as single strings, so how they are split is left to the reader.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupVariableInterop
    {
        /// <summary>
        ///Dictionnary tocode to search into
        /// </summary>
        [XmlElement]
        public string ListeCodeDico { get; set; }

        /// <summary>
        ///If there is requested variable type
        /// </summary>
        [XmlElement]
        public string ListeTypeVariable { get; set; }


        /// <summary>
        /// Allow multiple selection
        /// </summary>
        [XmlElement]
        public bool EstMultiSelection { get; set; }


        /// <summary>
        /// Allow dictionary choice
        /// </summary>
        [XmlElement]
        public bool EstChoixDicoAutorise { get; set; }

        /// <summary>
        /// Liste of variable wich est already selected
        /// </summary>
        [XmlElement]
        public string ListeVariableSelect { get; set; }
    }
}
