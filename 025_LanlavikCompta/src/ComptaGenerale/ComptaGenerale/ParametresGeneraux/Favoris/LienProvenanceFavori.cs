using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    /// <summary>
    /// Lien d'un favori vers l'élément dont il provient.
    /// </summary>
    [DataContract]
    public class LienProvenanceFavori
    {
        /// <summary> Identifiant de l'élément lié. </summary>
        [DataMember]
        public Guid? LienFortId { get; set; }

        /// <summary> Code de l'élément lié. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Identifiant du périmètre de l'élément lié. </summary>
        [DataMember]
        public Guid? PerimetreId { get; set; }
    }
}
