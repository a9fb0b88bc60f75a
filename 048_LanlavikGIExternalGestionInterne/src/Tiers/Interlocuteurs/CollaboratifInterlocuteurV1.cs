using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres.Droits;
using Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Interlocuteurs
{
    /// <summary>
    /// Représente les données relatives aux droits de l'interlocuteur sur le collaboratif
    /// </summary>
    [DataContract]
    public class CollaboratifInterlocuteurV1
    {
        /// <summary>
        /// Obtient ou définit le code utilisateur
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public string CodeUtilisateur { get; set; }

        /// <summary>
        /// Obtient ou définit les rôles collaboratifs de l'interlocuteur.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public List<RoleV1> RolesCollaboratifsInterlocuteur { get; set; }
    }
}
