using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Compte emprunt
    /// </summary>
    [DataContract]
    public class CompteEmprunt
    {
        /// <summary>
        /// Identifiant du compte emprunt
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
        /// Caractéristiques du compte emprunt
        /// </summary>
        [DataMember]
        public CaracteristiqueCompteEmprunt CaracteristiqueCompteEmprunt { get; set; }

        /// <summary>
        /// Compte de capital
        /// </summary>
        [DataMember]
        public string CompteCapital { get; set; }

        /// <summary>
        /// Compte d'attente
        /// </summary>
        [DataMember]
        public string CompteAttente { get; set; }

        /// <summary>
        /// Compte de banque
        /// </summary>
        [DataMember]
        public string CompteBanque { get; set; }

        /// <summary>
        /// Compte de charge des intérêts
        /// </summary>
        [DataMember]
        public string CompteChgeInteret { get; set; }

        /// <summary>
        /// Compte de charge de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAssurance { get; set; }

        /// <summary>
        /// Compte de charge des frais
        /// </summary>
        [DataMember]
        public string CompteChgeFrais { get; set; }

        /// <summary>
        /// Compte de charge à payer des intérêts
        /// </summary>
        [DataMember]
        public string CompteChgeAPInteret { get; set; }

        /// <summary>
        /// Compte de charge à payer de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeAPAssurance { get; set; }

        /// <summary>
        /// Compte de charge à payer des frais
        /// </summary>
        [DataMember]
        public string CompteChgeAPFrais { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance des intérêts
        /// </summary>
        [DataMember]
        public string CompteChgeCAInteret { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeCAAssurance { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance des frais
        /// </summary>
        [DataMember]
        public string CompteChgeCAFrais { get; set; }

        /// <summary>
        /// Paramétrage analytique du compte emprunt
        /// </summary>
        [DataMember]
        public List<ParamSaisieAffectation> AnalytiqueCompteEmprunt { get; set; }
    }
}
