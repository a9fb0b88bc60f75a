using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Compte contrat
    /// </summary>
    [DataContract]
    public class CompteContrat
    {
        /// <summary>
        /// Identifiant du compte contrat
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public int IdDomaine { get; set; }

        /// <summary>
        /// Caractéristiques du compte contrat
        /// </summary>
        [DataMember]
        public CaracteristiqueCompteContrat CaracteristiqueCompteContrat { get; set; }

        /// <summary>
        /// Compte contrat comptable
        /// </summary>
        [DataMember]
        public string CompteContratComptable { get; set; }

        /// <summary>
        /// Identifiant du compte contrat comptable
        /// </summary>
        [DataMember]
        public Guid IdCompteContratComptable { get; set; }

        /// <summary>
        /// Compte fournisseur
        /// </summary>
        [DataMember]
        public string CompteFournisseur { get; set; }

        /// <summary>
        /// Identifiant du compte fournisseur
        /// </summary>
        [DataMember]
        public Guid IdCompteFournisseur { get; set; }

        /// <summary>
        /// Compte de charge de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAssurance { get; set; }

        /// <summary>
        /// Identifiant du compte de charge de l'assurance
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeAssurance { get; set; }

        /// <summary>
        /// Compte de charge des prestations annexes
        /// </summary>
        [DataMember]
        public string CompteChgePrestationAnnexe { get; set; }

        /// <summary>
        /// Identifiant du compte de charge des prestations annexes
        /// </summary>
        [DataMember]
        public Guid IdCompteChgePrestationAnnexe { get; set; }

        /// <summary>
        /// Compte de charge à payer du loyer
        /// </summary>
        [DataMember]
        public string CompteChgeAPLoyer { get; set; }

        /// <summary>
        /// Identifiant du compte de charge à payer du loyer
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeAPLoyer { get; set; }

        /// <summary>
        /// Compte de charge à payer de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Identifiant du compte de charge à payer de l'assurance
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Compte de charge à payer des prestations annexes
        /// </summary>
        [DataMember]
        public string CompteChgeAPPrestationAnnexe { get; set; }

        /// <summary>
        /// Identifiant du compte de charge à payer des prestations annexes
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeAPPrestationAnnexe { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance du loyer
        /// </summary>
        [DataMember]
        public string CompteChgeCALoyer { get; set; }

        /// <summary>
        /// Identifiant du compte de charge constatée d'avance du loyer
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeCALoyer { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Identifiant du compte de charge constatée d'avance de l'assurance
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance des prestations annexes
        /// </summary>
        [DataMember]
        public string CompteChgeCAPrestationAnnexe { get; set; }

        /// <summary>
        /// Identifiant du compte de charge constatée d'avance des prestations annexes
        /// </summary>
        [DataMember]
        public Guid IdCompteChgeCAPrestationAnnexe { get; set; }

        /// <summary>
        /// Paramétrage analytique du compte contrat
        /// </summary>
        [DataMember]
        public List<ParamSaisieAffectation> AnalytiqueCompteContrat { get; set; }
    }
}
