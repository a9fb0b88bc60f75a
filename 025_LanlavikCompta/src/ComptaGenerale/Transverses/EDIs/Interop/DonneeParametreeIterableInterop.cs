using Lanlavik.Compta.Common.ApplicationParametree.Interop;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.EDIs.Interop
{
    /// <summary>
    /// Donnée paramétrée iterable d'une formule de transfert EDI
    /// </summary>
    [DataContract(Namespace = "")]
    public class DonneeParametreeIterableInterop
    {
        /// <summary>
        /// Indice donnée
        /// </summary>
        [DataMember(Order = 0)]
        public int IndiceDonnee { get; set; }

        /// <summary>
        /// Nom de la donnée itérable
        /// </summary>
        [DataMember(Order = 1)]
        public string NomDonnee { get; set; }

        /// <summary>
        /// Valeur
        /// </summary>
        [DataMember(Order = 2)]
        public object Valeur { get; set; }

        /// <summary>
        /// Valeur en string
        /// </summary>
        [DataMember(Order = 3)]
        public string ValeurString { get; set; }

        /// <summary>
        /// Type de la valeur
        /// </summary>
        [DataMember(Order = 4)]
        public EnumTypeDonneeInterop TypeVariable { get; set; }
    }
}
