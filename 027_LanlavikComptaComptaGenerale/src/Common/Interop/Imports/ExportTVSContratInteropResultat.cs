using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Imports
{
    /// <summary>
    /// Model de résultat pour les contrats
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExportTVSContratInteropResultat
    {
        /// <summary>
        /// Gets or sets the fichier CSV.
        /// </summary>
        /// <value>
        /// The fichier CSV.
        /// </value>
        [DataMember(Order = 0)]
        public string FichierCSV { get; set; }
    }
}
