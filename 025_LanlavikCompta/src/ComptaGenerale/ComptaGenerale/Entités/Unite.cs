using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Entités
{
    /// <summary>
    /// Objet métier Unité
    /// </summary>
    [DataContract]
    public class Unite
    {
        /// <summary>
        /// Code de l'unité.
        /// </summary>
        [DataMember, Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé de l'unité
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Format de l'unité
        /// </summary>
        [DataMember]
        public string Format { get; set; }
    }
}
