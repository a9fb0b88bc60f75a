using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Lien d'un favori vers l'élément dont il provient
    /// </summary>
    [DataContract]
    public class LienProvenanceFavoriV1
    {
        /// <summary>
        /// Identifiant de l'élément lié
        /// </summary>
        [DataMember]
        public Guid? LientFortId { get; set; }

        /// <summary>
        /// Code de l'élément lié
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Identifiant du périmètre
        /// </summary>
        [DataMember]
        public Guid? PerimetreId { get; set; }
    }
}
