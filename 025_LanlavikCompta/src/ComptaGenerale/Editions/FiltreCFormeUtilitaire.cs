using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Data contract for filtering user-defined forms; Code, Libelle, and the nullable
    /// DateModification and TypeForme are serialized members, and a null value is carried over the
    /// wire unchanged.
    /// </summary>
    [DataContract]
    public class FiltreCFormeUtilitaire
    {
        /// <summary>
        /// Propriété Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// Propriété DateModification
        /// </summary>
        [DataMember]
        public DateTime? DateModification { get; set; }
        /// <summary>
        /// Propriété Libelle
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Propriété TypeForme
        /// </summary>
        [DataMember]
        public TypeForme? TypeForme { get; set; }
    }
}
