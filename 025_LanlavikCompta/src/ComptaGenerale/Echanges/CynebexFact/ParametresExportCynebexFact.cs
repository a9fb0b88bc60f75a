using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Paramètres utilisés pour l'export des écritures
    /// </summary>
    [DataContract]
    public class ParametresExportCynebexFact
    {

        /// <summary>
        /// Date la plus ancienne du document comptable
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date la plus récente du document comptable
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Il est possible d'inclure des écritures qui ont déjà été exportées
        /// </summary>
        [DataMember]
        public Boolean InclureEcrituresDejaExportees { get; set; }
    }
}
