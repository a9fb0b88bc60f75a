using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Description des paramètres nécessaires pour exporter les écritures vers Cynebex
    /// </summary>
    [DataContract]
    public class DescriptionExportCynebexFact
    {
        /// <summary>
        /// Id de l'export
        /// </summary>
        [DataMember]
        public string Id { get; set; }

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
        /// Nombre d'écritures qui peuvent être récupérées sur Cynebex Go via le WS.
        /// </summary>
        [DataMember]
        public Int32 NombreEcrituresARecevoir { get; set; }

        /// <summary>
        /// Date of the first operation, serialised as a DateTime here whereas the service reply
        /// carries it as a string, so the value has to be parsed before being stored.
        /// </summary>
        [DataMember]
        public DateTime DatePremiereOperation { get; set; }

        /// <summary>
        /// Date of the last operation; left at DateTime.MinValue when never assigned, because the
        /// type is not nullable.
        /// </summary>
        [DataMember]
        public DateTime DateDerniereOperation { get; set; }

       }
}
