using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    /// <summary>
    /// Wire letter D is on Roles and C is on Applications. Reordering the properties is safe, but
    /// swapping the letters is not.
    /// </summary>
    [DataContract]
    public class Utilisateur
    {
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; set; }
        [DataMember(Name = "B")]
        public IdentificationUtilisateur Identification { get; set; }
        /// <summary>
        /// Roles are identifiers only. Company and establishment roles are carried separately
        /// below.
        /// </summary>
        [DataMember(Name = "D")]
        public List<Guid> Roles { get; set; }
        [DataMember(Name = "C")]
        public List<Application> Applications { get; set; }

        /// <summary>
        /// Permet de connaitre et d'enregistrer les rôles associés à l'entreprise de cet utilisateur
        /// </summary>
        [DataMember(Name = "E")]
        public List<RoleEntreprise> RolesEntreprise { get; set; }

        /// <summary>
        /// Permet de connaitre et d'enregistrer les rôles associés à l'établissement de cet utilisateur
        /// </summary>
        [DataMember(Name = "F")]
        public List<RoleEntreprise> RolesEtablissement { get; set; }
    }
}
