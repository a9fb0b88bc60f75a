using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Critères de recherche des relevés de caisses et de coffres
    /// </summary>
    [DataContract]
    public class FiltreRechercheReleveCaisse
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Caisses et coffres. </summary>
        [DataMember]
        public List<Guid> ListeCaisseCoffreId { get; set; }

        /// <summary> Date de début. </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary> Date de fin. </summary>
        [DataMember]
        public DateTime DateFin { get; set; }
    }
}
