using Lanlavik.Data;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt {
    /// <summary>
    /// Standard account settings for one loan radical, sent as a data contract. Every property
    /// carries [DataMember] with no explicit Name, so the property name is the serialized member
    /// name, and renaming one breaks any client or stored payload that uses the old name. Each
    /// account number (bank, suspense, capital, then interest, insurance and fees, each with
    /// expense, accrued-expense and "CA" variants) is paired with a Libelle… property holding its
    /// label. When changing one account, keep its label in step, because nothing here links the
    /// two. The constructor assigns nothing. A new instance therefore has Id equal to Guid.Empty
    /// and every string null, including TypeDossierCode, until the caller or deserializer fills
    /// them. Code reading this type must treat null as "not set" rather than as an empty account.
    /// </summary>
    [DataContract]
    public class RadicalEmpruntStandard {
        /// <summary>
        /// Initialise les propriétés
        /// </summary>
        public RadicalEmpruntStandard() {
        }

        #region Public properties

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Radical
        /// </summary>
        [DataMember]
        public string Radical { get; set; }

        /// <summary>
        /// Libelle
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Compte Banque
        /// </summary>
        [DataMember]
        public string CompteBanque { get; set; }

        /// <summary>
        /// Libelle Banque
        /// </summary>
        [DataMember]
        public string LibelleCompteBanque { get; set; }

        /// <summary>
        /// Compte Attente
        /// </summary>
        [DataMember]
        public string CompteAttente { get; set; }

        /// <summary>
        /// Libelle compte Attente
        /// </summary>
        [DataMember]
        public string LibelleCompteAttente { get; set; }

        /// <summary>
        /// Compte Principal
        /// </summary>
        [DataMember]
        public string CompteCapital { get; set; }

        /// <summary>
        /// Libelle Principal
        /// </summary>
        [DataMember]
        public string LibelleCompteCapital { get; set; }

        /// <summary>
        /// Compte de charge intérêt
        /// </summary>
        [DataMember]
        public string CompteChgeInteret { get; set; }

        /// <summary>
        /// Libelle compte charge intérêt
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeInteret { get; set; }

        /// <summary>
        /// Compte de charge à payer intérêt
        /// </summary>
        [DataMember]
        public string CompteChgeAPInteret { get; set; }

        /// <summary>
        /// Libelle compte de charge à payer intérêt
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAPInteret { get; set; }

        /// <summary>
        /// Compte de produit à recevoir intérêt
        /// </summary>
        [DataMember]
        public string CompteChgeCAInteret { get; set; }

        /// <summary>
        /// Libelle compte de produit à recevoir intérêt
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeCAInteret { get; set; }

        /// <summary>
        /// Compte de charge assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAssurance { get; set; }

        /// <summary>
        /// Libelle compte charge assurance
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAssurance { get; set; }

        /// <summary>
        /// Compte de charge à payer assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Libelle compte charge à payer assurance
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Compte de produit à recevoir assurance
        /// </summary>
        [DataMember]
        public string CompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Libelle compte de produitde charge à recevoir 
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Compte de charge frais
        /// </summary>
        [DataMember]
        public string CompteChgeFrais { get; set; }

        /// <summary>
        /// Libelle compte charge frais
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeFrais { get; set; }

        /// <summary>
        /// Compte de charge à payer frais
        /// </summary>
        [DataMember]
        public string CompteChgeAPFrais { get; set; }

        /// <summary>
        /// Libelle compte charge à payer frais
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAPFrais { get; set; }

        /// <summary>
        /// Compte de produit à encaisser frais
        /// </summary>
        [DataMember]
        public string CompteChgeCAFrais { get; set; }

        /// <summary>
        /// Libelle compte Produit encaissable frais
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeCAFrais { get; set; }
        /// <summary>
        /// type de dossier Code
        /// </summary>
        [DataMember]
        public string TypeDossierCode { get; set; }

        #endregion Public properties
    }
}
