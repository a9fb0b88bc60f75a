/*
 * Serializable data contract for a file's exchange settings with its provider. It holds the file's
 * identity, a comment, the last recipient email, and the recipient type and version, all as public
 * read-write members.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Paramètres d'échange d'un dossier avec son prestataire.
    /// </summary>
    [DataContract]
    public class ParametresEchangePrest
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string LibelleDossier { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public string DernierEmailDest { get; set; }

        /// <summary>
        /// Nullable, so null means no recipient type is set, which is distinct from every enum
        /// value.
        /// </summary>
        [DataMember]
        public TypeDestinataireEchange? TypeDestinataireEnvoi { get; set; }

        [DataMember]
        public Version NumeroVersionDestinataire { get; set; }

        [DataMember]
        public bool ReinitialiserVersionDestinataire { get; set; }
    }
}
