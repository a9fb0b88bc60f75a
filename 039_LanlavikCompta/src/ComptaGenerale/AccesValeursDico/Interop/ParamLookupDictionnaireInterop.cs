using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Lanlavik.Reporting;
using System.Xml;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// Members use XmlElement, which only XmlSerializer reads; with no DataMember, the DataContract
    /// serializer writes none of them.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamLookupDictionnaireInterop
    {
        /// <summary>
        ///The type(s) object(s) wich user is authorize to select 
        /// </summary>
        [XmlElement]
        public string ListeObjetAccepte { get; set; }

        /// <summary>
        ///The type(s) object(s) wich user is not authorize to select 
        /// </summary>
        [XmlElement]
        public string ListeObjetRejete { get; set; }


        /// <summary>
        /// The type(s) of dictionnary that can be selected, determined by dictionnary purpose
        /// </summary>
        [XmlElement]
        public string TypeDico { get; set; }


        /// <summary>
        /// If user can select table's dictionnary or only 'classic' dictionnary
        /// </summary>
        /// <remarks>"==0" Dictionnary only | "==1" Tablea's dictionnary only | "==2" Dictionary and Tableau dictionnary </remarks>
        [XmlElement]
        public string EstTableau { get; set; }

        /// <summary>
        /// Correpsonded to filtered dictionnary list, if not needed no mention then = ""
        /// </summary>
        [XmlElement]
        public string ListeCodeDicoFiltre { get; set; }

        /// <summary>
        /// Correpsonded to selected dictionnary list, if not needed no mention then = ""
        /// </summary>
        [XmlElement]
        public string ListeCodeDicoSelect { get; set; }


        /// <summary>
        /// Allow multiple selection
        /// </summary>
        [XmlElement]
        public bool EstMultiSelection { get; set; }


    }
}
