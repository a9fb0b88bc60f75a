using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.GL;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Favori de consultation d'un dossier
    /// </summary>
    [DataContract]
    public class FavoriV1
    {
        /// <summary>
        /// Identifiant du favori
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Provenance du favori
        /// </summary>
        [DataMember]
        public ProvenanceFavorisV1 ProvenanceFavori { get; set; }

        /// <summary>
        /// Lien du favori vers l'élément dont il provient
        /// </summary>
        [DataMember]
        public LienProvenanceFavoriV1 LienProvenanceFavoriV1 { get; set; }

        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        [DataMember]
        public int? NoOrdre { get; set; }

        /// <summary>
        /// Le favori est actif
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Le favori est affiché en comparaison
        /// </summary>
        [DataMember]
        public bool EstComparaison { get; set; }

        /// <summary>
        /// Statut de règlement suivi
        /// </summary>
        [DataMember]
        public StatutReglementV1? StatutReglement { get; set; }

        /// <summary>
        /// Solde de l'élément sur la période demandée
        /// </summary>
        [DataMember]
        public decimal Solde { get; set; }
    }
}
