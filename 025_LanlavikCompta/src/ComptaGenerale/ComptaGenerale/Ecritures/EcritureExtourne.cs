using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Écriture d'extourne d'un dossier, chargée par son identifiant.
    /// </summary>
    [DataContract]
    public class EcritureExtourne
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }
    }
}
