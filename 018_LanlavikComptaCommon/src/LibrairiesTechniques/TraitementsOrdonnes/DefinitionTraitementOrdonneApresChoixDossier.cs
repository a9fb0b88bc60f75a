/*
 * Extends the base treatment definition with the chosen folder: its code, directory, identifier,
 * entry type and domain. It also holds two Version members, which stay null until they are
 * assigned.
 */
using Lanlavik.Compta.Common.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    [DataContract]
    public class DefinitionTraitementOrdonneApresChoixDossier : DefinitionTraitementOrdonneBase
    {
        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string RepertoireDossier { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public TypeEntreeDossier TypeEntreeDossier { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Version VersionDerniereMoulinette { get; set; }

        [DataMember]
        public Version VersionDerniereManipulation { get; set; }
    }
}
