namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Data;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Ligne d'un indicateur : base des lignes de calcul et des lignes comptables
    /// </summary>
    [DataContract]
    [KnownType(typeof(LigneIndicateurCalcul))]
    [KnownType(typeof(LigneIndicateurComptable))]
    public abstract class LigneIndicateur
    {
        /// <summary>
        /// Obtient ou définit l'id de la ligne
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du domaine de la ligne
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou définit l'ordre d'application de la ligne
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Obtient ou définit le signe qui applique la ligne au résultat
        /// </summary>
        [DataMember]
        public SigneIndicateur Signe { get; set; }
    }
}
