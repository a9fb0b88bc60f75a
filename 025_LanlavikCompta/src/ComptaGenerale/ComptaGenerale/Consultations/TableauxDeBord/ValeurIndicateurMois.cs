namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Valeur pour un mois d'un indicateur et d'un TBB, Calcul pour les T&B détail
    /// </summary>
    [DataContract]
    public class ValeurIndicateurMois
    {

        /// <summary>
        /// Obtient ou définit le code de l'indicateurs 
        /// </summary>
        [DataMember]
        public string CodeIndicateur { get; set; }

        /// <summary>
        /// Obtient ou défini le perimetre de l'indicateur
        /// </summary>
        [DataMember]
        public Guid PerimetreIndicateurId { get; set; }

        /// <summary>
        /// Obtient ou définit le dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Obtient ou défini le domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou défini le mois ex: 04/2018
        /// </summary>
        [DataMember]
        public DateTime Mois { get; set; }

        /// <summary>
        /// Obtient ou défini la valeur de l'indicateur lié au mois traités
        /// </summary>
        [DataMember]
        public decimal? Valeur { get; set; }
    }
}
