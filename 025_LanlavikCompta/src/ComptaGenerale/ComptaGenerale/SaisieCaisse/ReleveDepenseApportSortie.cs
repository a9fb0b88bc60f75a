using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Dépense, apport ou sortie d'un relevé de caisse
    /// </summary>
    [DataContract]
    public class ReleveDepenseApportSortie
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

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
        public Guid ReleveCaisseId { get; set; }

        /// <summary> Catégorie générale de caisse. </summary>
        [DataMember]
        public Guid CategorieGeneraleCaisseId { get; set; }

        /// <summary> Type de la catégorie (dépense, apport ou sortie). </summary>
        [DataMember]
        public TypeCategorieCaisse TypeCategorieCaisseId { get; set; }

        /// <summary> Mode de règlement. </summary>
        [DataMember]
        public Guid ModeReglementId { get; set; }

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Montant hors taxe. </summary>
        [DataMember]
        public decimal? MontantHT { get; set; }

        /// <summary> Montant toutes taxes comprises. </summary>
        [DataMember]
        public decimal? MontantTTC { get; set; }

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
