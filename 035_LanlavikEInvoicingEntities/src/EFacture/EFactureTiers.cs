using System.Runtime.Serialization;

namespace Lanlavik.EInvoicing.Entities.EFacture
{
    /// <summary>
    /// Représente le structure d'un client / fournisseur
    /// </summary>
    [DataContract]
    public class EFactureTiers 
    {
        /// <summary>Mode distribution</summary>
        [DataMember]
        public ModeDistributionEnum ModeDistribution { get; set; }

        /// <summary>Pays</summary>
        [DataMember]
        public string Pays { get; set; }

        /// <summary>Type d'identifiant</summary>
        [DataMember]
        public TypeIdentifiantEnum TypeIdentifiant { get; set; }

        /// <summary>Identifiant</summary>
        [DataMember]
        public string Identifiant { get; set; }

        /// <summary>Raison sociale</summary>
        [DataMember]
        public string RaisonSociale { get; set; }

        /// <summary>Nom de l'adresse</summary>
        [DataMember]
        public string NomAdresse { get; set; }

        /// <summary>Code</summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>Mail</summary>
        [DataMember]
        public string Mail { get; set; }

        /// <summary>Mail en copie</summary>
        [DataMember]
        public string MailCC { get; set; }

        /// <summary>Langue</summary>
        [DataMember]
        public string Langue { get; set; }

        /// <summary>Adresse</summary>
        [DataMember]
        public string Adresse { get; set; }

        /// <summary>Complément d'adresse</summary>
        [DataMember]
        public string Complement { get; set; }

        /// <summary>Code postal</summary>
        [DataMember]
        public string CodePostal { get; set; }

        /// <summary>Commune</summary>
        [DataMember]
        public string Commune { get; set; }

        /// <summary>ID cecurity du tiers</summary>
        [DataMember]
        public string CecurityId { get; set; }
    }
}
