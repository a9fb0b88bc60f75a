using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Donnée relative à la compta collaborative d'un collaborateur pour la synchronisation des données en mode Repli Saas
    /// </summary>
    [DataContract]
    public class UtilisateurComptaCollaboratifV1
    {
        /// <summary>
        /// Obtient ou définit l'id du collaborateur. correspond au Guid du CollaborateurEntree dans la classe CollaborateurV1
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit la collection des modules de la compta collaborative
        /// </summary>
        [DataMember]
        public List<ModuleComptaCollaboratifV1> ListeModulesComptaCollaboratif { get; set; }
    }
}
