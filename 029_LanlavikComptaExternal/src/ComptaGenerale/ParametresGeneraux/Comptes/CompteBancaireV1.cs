using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Compte bancaire de l'entreprise d'un dossier
    /// </summary>
    [DataContract]
    public class CompteBancaireV1
    {
        /// <summary>
        /// Identifiant du compte bancaire
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Titulaire du compte
        /// </summary>
        [DataMember]
        public string Titulaire { get; set; }

        /// <summary>
        /// Domiciliation
        /// </summary>
        [DataMember]
        public string Domiciliation { get; set; }

        /// <summary>
        /// Pays
        /// </summary>
        [DataMember]
        public string Pays { get; set; }

        /// <summary>
        /// Code banque
        /// </summary>
        [DataMember]
        public string CodeBanque { get; set; }

        /// <summary>
        /// Code guichet
        /// </summary>
        [DataMember]
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Clé RIB
        /// </summary>
        [DataMember]
        public string CleRib { get; set; }

        /// <summary>
        /// IBAN
        /// </summary>
        [DataMember]
        public string Iban { get; set; }

        /// <summary>
        /// Code BIC
        /// </summary>
        [DataMember]
        public string CodeBic { get; set; }

        /// <summary>
        /// Numéro de contrat
        /// </summary>
        [DataMember]
        public string NumeroContrat { get; set; }

        /// <summary>
        /// Compte par défaut
        /// </summary>
        [DataMember]
        public bool EstDefaut { get; set; }

        /// <summary>
        /// Date de clôture
        /// </summary>
        [DataMember]
        public DateTime? DateCloture { get; set; }

        /// <summary>
        /// Date de désactivation
        /// </summary>
        [DataMember]
        public DateTime? DateDesactivation { get; set; }
    }
}
