using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Direct-debit mandate keyed by Id. Wire name H is unused, so the names jump from G to I.
    /// </summary>
    [DataContract]
    public class ReferenceUniqueMandat
    {
        /// <summary>
        /// Numéro du mandat ou ICS défini dans le contrat avec la CFONB
        /// </summary>
        [DataMember(Name = "A")]
        public string Numero { get; set; }

        /// <summary>
        /// Date de création du mandat
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime? DateSignature { get; set; }

        /// <summary>
        /// Date de début de l'autorisation de prélèvement auprès de la banque
        /// </summary>
        [DataMember(Name = "C")]
        public DateTime? DateDebutAutorisation { get; set; }

        /// <summary>
        /// Date de fin de l'autorisation de prélèvement auprès de la banque
        /// </summary>
        [DataMember(Name = "D")]
        public DateTime? DateFinAutorisation { get; set; }

        /// <summary>
        /// Etat du mandat
        /// 0 étant l'état initial 
        /// </summary>
        [DataMember(Name = "E")]
        public string Etat { get; set; }

        /// <summary>
        /// Défini le mandat par défaut, dans le cas où plusieurs mandat sont dispomible pour une entreprise
        /// </summary>
        [DataMember(Name = "F")]
        public bool Defaut { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise associé
        /// </summary>
        [DataMember(Name = "G")]
        public Guid IdEntreprise { get; set; }

        /// <summary>
        /// Identifiant du mandat
        /// </summary>
        [Key]
        [DataMember(Name = "I")]
        public Guid Id { get; set; }

        /// <summary>
        /// Type récapitulatif de l'amendement
        /// </summary>
        [DataMember(Name = "J")]
        public AmendementType? TypeAmendement { get; set; }

        /// <summary>
        /// IBAN Suite à amendement.
        /// </summary>
        [DataMember(Name = "K")]
        public string IBANAmendement { get; set; }

        /// <summary>
        /// Etat de l'amendement
        /// </summary>
        [DataMember(Name = "L")]
        public AmendementEtat? EtatAmendement { get; set; }

        /// <summary>
        /// ICS de la banque (précédente en cas d'amendement)
        /// </summary>
        [DataMember(Name = "M")]
        public string ICSPrecedent { get; set; }
    }
}
