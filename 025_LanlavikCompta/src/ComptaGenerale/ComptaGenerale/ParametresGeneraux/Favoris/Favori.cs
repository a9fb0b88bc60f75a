using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    /// <summary>
    /// Favori (compte, catégorie, rubrique, ...) d'un dossier.
    /// </summary>
    [DataContract]
    public class Favori
    {
        /// <summary> Identifiant du favori. </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Provenance du favori. </summary>
        [DataMember]
        public ProvenanceFavoris ProvenanceFavori { get; set; }

        /// <summary> Lien vers l'élément favori. </summary>
        [DataMember]
        public LienProvenanceFavori LienProvenanceFavori { get; set; }

        /// <summary> Le favori est actif. </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary> Ordre du favori. </summary>
        [DataMember]
        public int? NoOrdre { get; set; }

        /// <summary> Le favori sert de comparaison. </summary>
        [DataMember]
        public bool EstComparaison { get; set; }

        /// <summary> Statut de règlement retenu. </summary>
        [DataMember]
        public StatutReglementEcheance? StatutReglement { get; set; }
    }
}
