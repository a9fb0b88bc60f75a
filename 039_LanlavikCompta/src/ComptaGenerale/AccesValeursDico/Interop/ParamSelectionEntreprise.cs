using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Interop
{
    /// <summary>
    /// MultiSelection has no XmlElement, but XmlSerializer still writes public read/write
    /// properties under their own names.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParamSelectionEntreprise
    {
        /// <summary>
        /// Folder type
        /// </summary>
        [XmlElement]
        public int TypeDossier { get; set; }

        /// <summary>
        /// ListeEntreprises
        /// </summary>
        [XmlElement]
        public string ListeEntreprise { get; set; }

        /// <summary>
        ///If user selection is multiple
        /// </summary>
        public bool MultiSelection { get; set; }
    }
}
