using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Base folder and year filter. A null DomaineId falls back to the current user's domain.
    /// </summary>
    [DataContract]
    public class FiltreCompte
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Id du domaine. Si null, prend le domaine en cours (domaine de l'utilisateur)
        /// </summary>
        [DataMember]
        public int? DomaineId { get; set; }
    }
}
