using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Entité permettant de stocker les informations d'une version de paramétrage
    /// </summary>
    [DataContract]
    public class EnteteVersionParametrage
    {
        /// <summary>
        /// Identifiant de la version : cf. El_VersionParametrage  
        /// </summary>
        [Data.Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de la version.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Périmètre de la version.
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// C'est un flag permettant de masquer visuellement une version dans les écrans de gestion.
        /// </summary>
        [DataMember]
        public bool Masquer { get; set; }
    }
}
