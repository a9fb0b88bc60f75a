/*
 * Describes an upload. It inherits the backup attributes and the common definition, and adds the
 * application version, the current versions of four database schemas, and flags for the user kind,
 * the collaborative base and the workstation kind.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
    [DataContract]
    public class DefinitionRemontee : DefinitionSauvegardeRemonteeBase
    {
        [DataMember]
        public Version VersionApplication { get; set; }

        [DataMember]
        public bool EstUtilisateurBellatro { get; set; }

        [DataMember]
        public Version VersionBaseCouranteSchemaCO { get; set; }

        [DataMember]
        public Version VersionBaseCouranteSchemaCOCOLLABORATIF { get; set; }

        [DataMember]
        public Version VersionBaseCouranteSchemaCOPDX { get; set; }

        [DataMember]
        public Version VersionBaseCouranteSchemaCFGIP { get; set; }

        [DataMember]
        public bool EstRemonteeBaseCollaborative { get; set; }

        [DataMember]
        public bool EstPosteSL { get; set; }
    }
}
