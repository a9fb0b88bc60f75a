using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant la TVA V1
    /// </summary>
    [DataContract]
    public class DPTVAV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant de l'assujettissement
        /// </summary>
        [DataMember]
        public int AssujettissementId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'assujettissement
        /// </summary>
        [DataMember]
        public string AssujettissementLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'option d'assujettissement
        /// </summary>
        [DataMember]
        public int? AssujettissementOptionId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'option d'assujettissement
        /// </summary>
        [DataMember]
        public string AssujettissementOptionLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début de l'option d'assujettissement
        /// </summary>
        [DataMember]
        public DateTime? AssujettissementOptionDateDebut { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'exigibilité
        /// </summary>
        [DataMember]
        public int ExigibiliteId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'exigibilité
        /// </summary>
        [DataMember]
        public string ExigibiliteLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'option d'exigibilité
        /// </summary>
        [DataMember]
        public int? ExigibiliteOptionId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'option d'exigibilité
        /// </summary>
        [DataMember]
        public string ExigibiliteOptionLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début de l'option d'exigibilité
        /// </summary>
        [DataMember]
        public DateTime? ExigibiliteOptionDateDebut { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de la périodicité
        /// </summary>
        [DataMember]
        public int? PeriodiciteId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de la périodicité
        /// </summary>
        [DataMember]
        public string PeriodiciteLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de l'option de périodicité
        /// </summary>
        [DataMember]
        public int? PeriodiciteOptionId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'option de périodicité
        /// </summary>
        [DataMember]
        public string PeriodiciteOptionLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début de l'option de périodicité
        /// </summary>
        [DataMember]
        public DateTime? PeriodiciteOptionDateDebut { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant du régime
        /// </summary>
        [DataMember]
        public int RegimeId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé du régime
        /// </summary>
        [DataMember]
        public string RegimeLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit l'identidiant de l'option du régime
        /// </summary>
        [DataMember]
        public int? RegimeOptionId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'option du régime
        /// </summary>
        [DataMember]
        public string RegimeOptionLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début de l'option du régime
        /// </summary>
        [DataMember]
        public DateTime? RegimeOptionDateDebut { get; set; }

        /// <summary>
        /// Obtient ou définit le jour limite du dépôt
        /// </summary>
        [DataMember]
        public int? JourLimiteDepot { get; set; }

        /// <summary>
        /// Obtient ou définit l'identifiant de la réalisation déclaration
        /// </summary>
        [DataMember]
        public int? RealisationDeclarationId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de la réalisation déclaration
        /// </summary>
        [DataMember]
        public string RealisationDeclarationLibelle { get; set; }
    }
}
