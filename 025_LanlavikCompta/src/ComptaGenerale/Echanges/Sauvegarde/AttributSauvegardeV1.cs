/*
 * Carries the attributes of a backup through data-contract serialization. These are the domain,
 * company, folder and perimeter ids, the folder and collaborator codes, the backup date, the
 * application and schema versions, and the ownership-transfer details.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    [DataContract]
    public class AttributSauvegardeV1
    {
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Nullable members stay null when the value is not set and are serialized as null.
        /// DossierId and DomaineId always hold a value, which defaults to Guid.Empty or 0.
        /// </summary>
        [DataMember]
        public Guid? EntrepriseId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid? PerimetreDossierId { get; set; }

        [DataMember]
        public Guid? PerimetreDomaineId { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string CodeCollaborateur { get; set; }

        [DataMember]
        public bool SauvegardeDepuisPrest { get; set; }

        [DataMember]
        public bool EstSauvegardeEtalon { get; set; }

        [DataMember]
        public DateTime DateSauvegarde { get; set; }

        [DataMember]
        public Version VersionApplication { get; set; }

        [DataMember]
        public Version VersionApplicationMinCompatible { get; set; }

        [DataMember]
        public Version VersionSchemaCO { get; set; }

        [DataMember]
        public Version VersionSchemaCOCOLLABORATIF { get; set; }

        [DataMember]
        public Version VersionSchemaCFGIP { get; set; }

        [DataMember]
        public Version VersionSchemaCOPDX { get; set; }

        /// <summary>
        /// DomaineDestination and DomaineProprietaireId are nullable ints, so an unset domain stays
        /// distinct from domain 0.
        /// </summary>
        [DataMember]
        public bool TransfertDePropriete { get; set; }

        [DataMember]
        public int? DomaineDestination { get; set; }

        [DataMember]
        public int? DomaineProprietaireId { get; set; }

        [DataMember]
        public Guid? PerimetreDomaineProprietaireId { get; set; }
    }
}
