using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Informations de la description TVA d'une entreprise
    /// </summary>
    [DataContract]
    public class EntrepriseDescriptionInfosTVA
    {
        /// <summary>
        /// Régime de déclaration TVA
        /// </summary>
        [DataMember(Name = "A")]
        public RegimeDeclarationTVA? RegimeDeclarationTVAId { get; set; }
        /// <summary>
        /// Option sur l'assujetissement
        /// </summary>
        [DataMember(Name = "B")]
        public TypeChoixOption? OptionAssujetissementId { get; set; }
        /// <summary>
        /// Type de déclaration TVA (dépôt TVA)
        /// </summary>
        [DataMember(Name = "C")]
        public TypeDeclarationTVA? TypeDeclarationTVAId { get; set; }
        /// <summary>
        /// Option sur le régime TVA
        /// </summary>
        [DataMember(Name = "D")]
        public TypeChoixOption? OptionRegimeDeclarationTVA { get; set; }
        /// <summary>
        /// Réalisation de la déclaration TVA
        /// </summary>
        [DataMember(Name = "E")]
        public RealisationDeclarationTVA? RealisationDeclarationTVAId { get; set; }
        /// <summary>
        /// Option sur l'exigibilité TVA
        /// </summary>
        [DataMember(Name = "F")]
        public TypeChoixOption? OptionExigibiliteId { get; set; }
        /// <summary>
        /// Périodicité TVA
        /// </summary>
        [DataMember(Name = "G")]
        public PeriodiciteTVA? PeriodiciteTVAId { get; set; }
        /// <summary>
        /// Exigibilité TVA
        /// </summary>
        [DataMember(Name = "H")]
        public TypeExigibiliteTVA? ExigibiliteTVAId { get; set; }
        /// <summary>
        /// Information de l'assujetissement
        /// </summary>
        [DataMember(Name = "I")]
        public InformationAssujetissement? InformationAssujetissementId { get; set; }
        /// <summary>
        /// Option sur la périodicité
        /// </summary>
        [DataMember(Name = "J")]
        public TypeChoixOption? OptionPeriodiciteId { get; set; }
        /// <summary>
        /// Date de début d'assujetissement à la TVA
        /// </summary>
        [DataMember(Name = "K")]
        public DateTime? AssujetissementDateDebut { get; set; }
        /// <summary>
        /// Date de fin d'assujetissement à la TVA
        /// </summary>
        [DataMember(Name = "L")]
        public DateTime? AssujetissementDateFin { get; set; }
        /// <summary>
        /// Date de début du régime TVA
        /// </summary>
        [DataMember(Name = "M")]
        public DateTime? RegimeDeclarationTVADateDebut { get; set; }
        /// <summary>
        /// Date de fin du régime TVA
        /// </summary>
        [DataMember(Name = "N")]
        public DateTime? RegimeDeclarationTVADateFin { get; set; }
        /// <summary>
        /// Date de début de l'exigibilité TVA
        /// </summary>
        [DataMember(Name = "O")]
        public DateTime? ExigibiliteDateDebut { get; set; }
        /// <summary>
        /// Date de fin de l'exigibilité TVA
        /// </summary>
        [DataMember(Name = "P")]
        public DateTime? ExigibiliteDateFin { get; set; }
        /// <summary>
        /// Date de début de la périodicité TVA
        /// </summary>
        [DataMember(Name = "Q")]
        public DateTime? PeriodiciteDateDebut { get; set; }
        /// <summary>
        /// Date de fin de la périodicité TVA
        /// </summary>
        [DataMember(Name = "R")]
        public DateTime? PeriodiciteDateFin { get; set; }
        /// <summary>
        /// Jour limite de dépôt
        /// </summary>
        [DataMember(Name = "S")]
        public string JourLimiteDepot { get; set; }
        /// <summary>
        /// Indique si l'entreprise a l'application du prorata de déduction TVA
        /// </summary>
        [DataMember(Name = "T")]
        public bool EstApplicationProrataDeductionTVA { get; set; }
    }
}
