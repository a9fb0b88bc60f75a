using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Stock d'un mode de règlement dans une caisse pour un relevé.
    /// </summary>
    [DataContract]
    public class StockCaisse
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Identifiant du relevé. </summary>
        [DataMember]
        public Guid ReleveId { get; set; }

        /// <summary> Type de stock (initial ou final). </summary>
        [DataMember]
        public TypeStock TypeStockId { get; set; }

        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary> Nombre. </summary>
        [DataMember]
        public int? Nombre { get; set; }

        /// <summary> Montant. </summary>
        [DataMember]
        public decimal? Montant { get; set; }

        /// <summary> Montant en devise. </summary>
        [DataMember]
        public decimal? MontantDevise { get; set; }

        /// <summary> Taux de change. </summary>
        [DataMember]
        public decimal? TauxChange { get; set; }

        /// <summary> Le stock est à créer. </summary>
        [DataMember]
        public bool EstACree { get; set; }
    }
}
