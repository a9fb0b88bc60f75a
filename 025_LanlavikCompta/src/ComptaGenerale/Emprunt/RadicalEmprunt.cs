using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Radical emprunt du dossier : caractéristiques et comptes
    /// </summary>
    [DataContract]
    public class RadicalEmprunt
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
        public CaracteristiqueRadicalEmprunt CaracteristiqueRadicalEmprunt { get; set; }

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
        /// Compte de charge d'intérêts
        /// </summary>
        [DataMember]
        public string CompteChgeInteret { get; set; }

        /// <summary>
        /// Compte de charge à payer d'intérêts
        /// </summary>
        [DataMember]
        public string CompteChgeAPInteret { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance d'intérêts
        /// </summary>
        [DataMember]
        public string CompteChgeCAInteret { get; set; }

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
        /// Compte de charge de frais
        /// </summary>
        [DataMember]
        public string CompteChgeFrais { get; set; }

        /// <summary>
        /// Compte de charge à payer de frais
        /// </summary>
        [DataMember]
        public string CompteChgeAPFrais { get; set; }

        /// <summary>
        /// Compte de charge constatée d'avance de frais
        /// </summary>
        [DataMember]
        public string CompteChgeCAFrais { get; set; }

        /// <summary>
        /// Paramètres de saisie analytique du radical
        /// </summary>
        [DataMember]
        public List<ParamSaisieAffectation> AnalytiqueRadicalEmprunt { get; set; }
    }
}
