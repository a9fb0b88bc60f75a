using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.External.Administrations.Etalons
{
    /// <summary>
    /// Lien d'un dossier avec un dossier étalon
    /// </summary>
    [DataContract]
    public class LienDossierEtalonV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du dossier étalon
        /// </summary>
        [DataMember]
        public Guid DossierEtalonId { get; set; }

        /// <summary>
        /// Identifiant du domaine de l'étalon
        /// </summary>
        [DataMember]
        public int DomaineEtalonId { get; set; }

        /// <summary>
        /// L'étalon est du périmètre standard
        /// </summary>
        [DataMember]
        public bool EstDossierEtalonStandard { get; set; }

        /// <summary>
        /// Le lien est valide
        /// </summary>
        [DataMember]
        public bool EstValide { get; set; }

        /// <summary>
        /// Ordre du lien
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Rôles associés au lien
        /// </summary>
        [DataMember]
        public List<RoleEtalonV1> ListeRoleAssocies { get; set; }
    }
}
