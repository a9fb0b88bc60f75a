using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Entité utilisée pour le loopup des feuilles de travail par dossier
    /// </summary>
    [DataContract]
    public class FeuilTrvDossierLookupEntite
    {
        /// <summary>
        /// Clé de l'entité
        /// </summary>
        [KeyAttribute]
        [DataMember]
        public EntityKey Cle
        {
            // Cle is the only member marked as the key, so lookups identify the entity by this
            // EntityKey rather than by DossierId or Code. Its DataMember has no explicit Name, so
            // renaming the property changes the serialized member name that clients expect.
            get; set;
        }

        /// <summary>
        /// Libelle du Code
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Id du Dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Libelle de la feuille de travail
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Recupere ou definit le Type de la feuille de trv
        /// </summary>
        [DataMember]
        public TypeFeuilTrv TypeFeuille { get; set; }
    }
}
