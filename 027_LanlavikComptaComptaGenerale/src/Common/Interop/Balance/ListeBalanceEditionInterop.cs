using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
    /// <summary>
    /// Une liste de type BalanceEditionInterop
    /// </summary>
    [DataContract(Namespace = "")]
    public class ListeBalanceEditionInterop
    {
        /// <summary>
        /// La liste des élements renvoyée
        /// </summary>
        [DataMember(Order = 0)]
        public List<BalanceEditionInterop> Items { get; set; }

        /// <summary>
        /// Chemin vers le fichier de flux généré dans le cas de la balance avec situations
        /// </summary>
        [DataMember(Order = 1)]
        public string FichierFluxXml { get; set; }
    }
}
