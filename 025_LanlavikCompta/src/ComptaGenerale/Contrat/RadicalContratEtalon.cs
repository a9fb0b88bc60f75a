using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Radical contrat de l'étalon : caractéristiques et comptes
    /// </summary>
    [DataContract]
    public class RadicalContratEtalon
    {
        /// <summary>
        /// Identifiant du radical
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
        /// Caractéristiques du radical
        /// </summary>
        [DataMember]
        public CaracteristiqueRadicalContratEtalon CaracteristiqueRadicalContratEtalon { get; set; }

        /// <summary>
        /// Compte de contrat
        /// </summary>
        [DataMember]
        public string CompteContratComptable { get; set; }

        /// <summary>
        /// Compte fournisseur
        /// </summary>
        [DataMember]
        public string CompteFournisseur { get; set; }

        /// <summary>
        /// Compte de charge à payer de loyer
        /// </summary>
        [DataMember]
        public string CompteChgeAPLoyer { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de loyer
        /// </summary>
        [DataMember]
        public string CompteChgeCALoyer { get; set; }

        /// <summary>
        /// Compte de charge d'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAssurance { get; set; }

        /// <summary>
        /// Compte de charge à payer d'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance d'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Compte de charge de prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgePrestationAnnexe { get; set; }

        /// <summary>
        /// Compte de charge à payer de prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgeAPPrestationAnnexe { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgeCAPrestationAnnexe { get; set; }

        /// <summary>
        /// Paramètres de saisie analytique du radical
        /// </summary>
        [DataMember]
        public List<ParamSaisieAffectation> AnalytiqueRadicalContratEtalon { get; set; }
    }
}
