using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Vente d'une catégorie pour un relevé de caisse
    /// </summary>
    [DataContract]
    public class ReleveVenteCaisse
    {
        /// <summary> Identifiant du relevé. </summary>
        [DataMember]
        public Guid ReleveId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Catégorie de vente. </summary>
        [DataMember]
        public Guid CategorieVenteId { get; set; }

        /// <summary> Montant toutes taxes comprises. </summary>
        [DataMember]
        public decimal? MontantTTC { get; set; }

        /// <summary> Montant hors taxe. </summary>
        [DataMember]
        public decimal? MontantHT { get; set; }

        /// <summary> Montant de TVA. </summary>
        [DataMember]
        public decimal? MontantTVA { get; set; }

        /// <summary> Taux de TVA. </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }

        /// <summary> Quantité 1. </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary> Quantité 2. </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }
    }
}
