using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary> 
    /// Cette classe représente les liens entre un dossier et un dossier étalon
    /// </summary>
    [DataContract]
    public class LienDossierEtalon
    {

        /// <summary>Identifiant unique du domaine du dossier étalon</summary>
        [DataMember]
        public Nullable<int> DomaineEtalonId { get; set; }

        /// <summary>Identifiant unique du dossier étalon</summary>
        [DataMember]
        public Nullable<Guid> DossierEtalonId { get; set; }

        /// <summary>Identifiant unique du dossier</summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Validité du lien
        /// </summary>        
        [DataMember]
        public bool EstValide { get; set; }

        /// <summary>
        /// Liste des rôles associés au lien
        /// </summary>        
        [DataMember]
        public List<RoleEtalon> ListeRoleAssocies { get; set; }

        /// <summary>Rang du lien / Ordre de l'étalon</summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>Code du dossier étalon</summary>
        [DataMember]
        public string DossierEtalonCode { get; set; }

        /// <summary>
        /// Périmètre de l'étalon
        /// </summary>
        [DataMember]
        public TypePerimetre PerimetreDossier { get; set; }

    }
}
