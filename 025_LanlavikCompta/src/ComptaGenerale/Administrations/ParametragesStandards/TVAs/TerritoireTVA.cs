using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Territoire de Tva
    /// </summary>
    [DataContract]
    public class TerritoireTVA
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Envoi officiel
        /// </summary>
        [DataMember]
        public bool EstEnvoye { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre du Territoire
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

    }
}
