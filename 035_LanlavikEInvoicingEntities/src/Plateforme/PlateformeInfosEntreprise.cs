using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.EInvoicing.Entities.Plateforme
{
    /// <summary>
    /// DTO permettant d'extraire les abonnements associés à une entreprise
    /// </summary>
    [DataContract]
    public class PlateformeInfosEntreprise
    {
        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [Key]
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Plateforme de connection associée à l'abonnement
        /// </summary>
        [DataMember]
        public Plateforme PlateformeId { get; set; }
        /// <summary>
        /// Informations achat
        /// </summary>
        [DataMember]
        public PlateformeInfos Achat { get; set; }
        /// <summary>
        /// Informations vente
        /// </summary>
        [DataMember]
        public PlateformeInfos Vente { get; set; }
    }
}
