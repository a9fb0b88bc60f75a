namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Lanlavik.Data;

    /// <summary>
    /// Valeur d'un indicateur pour un tableaux et les TBBs détail (Mois)
    /// </summary>
    [DataContract]
    public class ValeurIndicateur
    {
        /// <summary>
        /// Obtient ou défini l'id de la valeur
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou défini l'id de l'indicateur
        /// </summary>
        [DataMember]
        public Guid IndicateurId { get; set; }

        /// <summary>
        /// Obtient ou défini le dossier actif auquel cette valeur est liées
        /// </summary> 
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Oobtient ou défini la valeur de l'indicateur 
        /// </summary>
        [DataMember]
        public decimal Valeur { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des valeur de l'indicateur pour chaque mois renseigné par rapport aux perimetre définie (mois, anneBtoday)
        /// </summary>
        [DataMember]
        public List<ValeurIndicateurMois> ListeValeurIndicateurMois { get; set; }
    }
}
