/*
 * Describes a folder backup request through data-contract serialization. It covers the folder type
 * and code, the recoding choice, the company id entries, the ownership transfer and destination
 * domain, the new-folder and provider flags, the collaborator, the source domain and the
 * application version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Interop.SauvegardeEntreprise;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    [DataContract]
    public class InfoDefinitionSauvegardeDossier
    {
        [DataMember]
        public int TypeDossier { get; set; }

        [DataMember]
        public bool RecodificationId { get; set; }

        /// <summary>
        /// The list is null unless assigned, so readers cannot assume they will get an empty list.
        /// </summary>
        [DataMember]
        public List<InfosSocieteId> ListeInfosSocieteId { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public bool TransfertDePropriete { get; set; }

        /// <summary>
        /// Nullable, so having no destination stays distinct from domain 0.
        /// </summary>
        [DataMember]
        public int? DomaineDestination { get; set; }

        [DataMember]
        public bool EstNouveauDossier { get; set; }

        [DataMember]
        public Guid CollaborateurId { get; set; }

        [DataMember]
        public string CodeCollaborateur { get; set; }

        [DataMember]
        public bool EstVersionPrestataire { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Version VersionApplication { get; set; }

        [DataMember]
        public bool TryIsEmployeeMachine { get; set; }
    }
}
