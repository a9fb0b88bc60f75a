namespace Lanlavik.Compta.ComptaGenerale.Stocks
{
    #region Using
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Lanlavik.Data;
    #endregion
    /// <summary>
    /// Définit la structure d'un mouvement libre stock appro
    /// </summary>
    [DataContract]
    public class MouvementLibreStockAppro
    {
        /// <summary>
        /// Obtient ou defnit l'id du mouvement libre
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou défini l'ID de la période.
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Obtient ou défini l'ID de l'exercice.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Obtient ou défini l'ID du compte.
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Obtient ou défini la date de mouvement.
        /// </summary>
        [DataMember]
        public DateTime DateMouvement { get; set; }

        /// <summary>
        /// Obtient ou défini le libellé.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Obtient ou défini le montant.
        /// </summary>
        [DataMember]
        public decimal Montant { get; set; }

        /// <summary>
        /// Obtient ou défini la quantité 1
        /// </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Obtient ou défini la quantité 2
        /// </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Obtient ou défini l'Id du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit les informations liées au mouvement stock appro
        /// </summary>
        [DataMember]
        public MouvementStockAppro InfosMouvementStockAppro { get; set; }
    }
}
