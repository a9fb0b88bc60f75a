using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant un client collaboratif V1 pour la synchronisation des données en mode Repli Saas
    /// </summary>
    [DataContract]
    public class ClientCollaboratifV1
    {
        /// <summary>
        /// Obtient ou définit le code du client
        /// </summary>
        [DataMember]
        public string CodeClient { get; set; }
        /// <summary>
        /// Obtient ou définit le libellé du client
        /// </summary>
        [DataMember]
        public string LibelleClient { get; set; }
        /// <summary>
        /// Obtient ou définit l'EntrepriseTiersId utilisé pour les modules collaboratifs
        /// </summary>
        [DataMember]
        [Key]
        public Guid EntrepriseTiersId { get; set; }
        /// <summary>
        /// Obtient ou définit la collection des modules de la compta collaborative
        /// </summary>
        [DataMember]
        public List<ModuleComptaCollaboratifV1> ListeModulesComptaCollaboratif { get; set; }
    }
}
