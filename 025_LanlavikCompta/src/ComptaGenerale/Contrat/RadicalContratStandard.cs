using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Radical contrat standard : comptes par défaut et leurs libellés
    /// </summary>
    [DataContract]
    public class RadicalContratStandard
    {
        /// <summary>
        /// Identifiant du radical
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
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Code du type de dossier
        /// </summary>
        [DataMember]
        public string TypeDossierCode { get; set; }

        /// <summary>
        /// Type de bien
        /// </summary>
        [DataMember]
        public EnumTypeBienContrat? TypeBien { get; set; }

        /// <summary>
        /// Type de contrat
        /// </summary>
        [DataMember]
        public EnumTypeContrat? TypeContrat { get; set; }

        /// <summary>
        /// Compte de contrat
        /// </summary>
        [DataMember]
        public string CompteContratComptable { get; set; }

        /// <summary>
        /// Libellé du compte de contrat
        /// </summary>
        [DataMember]
        public string LibelleCompteContratComptable { get; set; }

        /// <summary>
        /// Compte fournisseur
        /// </summary>
        [DataMember]
        public string CompteFournisseur { get; set; }

        /// <summary>
        /// Libellé du compte fournisseur
        /// </summary>
        [DataMember]
        public string LibelleCompteFournisseur { get; set; }

        /// <summary>
        /// Compte de charge à payer de loyer
        /// </summary>
        [DataMember]
        public string CompteChgeAPLoyer { get; set; }

        /// <summary>
        /// Libellé du compte de charge à payer de loyer
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAPLoyer { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de loyer
        /// </summary>
        [DataMember]
        public string CompteChgeCALoyer { get; set; }

        /// <summary>
        /// Libellé du compte de charge constatée d'avance de loyer
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeCALoyer { get; set; }

        /// <summary>
        /// Compte de charge d'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAssurance { get; set; }

        /// <summary>
        /// Libellé du compte de charge d'assurance
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAssurance { get; set; }

        /// <summary>
        /// Compte de charge à payer d'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Libellé du compte de charge à payer d'assurance
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance d'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Libellé du compte de charge constatée d'avance d'assurance
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Compte de charge de prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgePrestationAnnexe { get; set; }

        /// <summary>
        /// Libellé du compte de charge de prestation annexe
        /// </summary>
        [DataMember]
        public string LibelleCompteChgePrestationAnnexe { get; set; }

        /// <summary>
        /// Compte de charge à payer de prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgeAPPrestationAnnexe { get; set; }

        /// <summary>
        /// Libellé du compte de charge à payer de prestation annexe
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeAPPrestationAnnexe { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgeCAPrestationAnnexe { get; set; }

        /// <summary>
        /// Libellé du compte de charge constatée d'avance de prestation annexe
        /// </summary>
        [DataMember]
        public string LibelleCompteChgeCAPrestationAnnexe { get; set; }
    }
}
