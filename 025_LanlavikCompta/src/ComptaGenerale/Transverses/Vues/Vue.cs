/*
 * A data-contract record keyed by Id and tied to a domain by DomaineId. It is linked to a dossier
 * only through the nullable DossierId, so a record can exist without one.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using Lanlavik.Data;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class Vue
    {
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public Guid? DossierId { get; set; }

        [DataMember]
        public string CodeFenetre { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public string Valeur { get; set; }

        /// <summary>
        /// EstDefautEtalon and EstDefautEtalonCollaboratif are nullable and may stay null.
        /// EstCommune and EstCollaboratif are plain bool and read false when absent.
        /// </summary>
        [DataMember]
        public bool? EstDefautEtalon { get; set; }

        [DataMember]
        public bool EstCommune { get; set; }

        [DataMember]
        public bool EstCollaboratif { get; set; }

        [DataMember]
        public bool? EstDefautEtalonCollaboratif { get; set; }

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public string LoginCreateur { get; set; }

        [DataMember]
        public string CodeDossier { get; set; }
    }
}
