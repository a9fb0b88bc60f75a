using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Catégorie de libellés automatiques d'une rubrique.
    /// </summary>
    [DataContract]
    public class Categorie
    {
        /// <summary> Identifiant technique. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant fonctionnel. </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la rubrique. </summary>
        [DataMember]
        public Guid RubriqueId { get; set; }

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Nom de l'icône. </summary>
        [DataMember]
        public string NomIcone { get; set; }

        /// <summary> La catégorie est supprimée. </summary>
        [DataMember]
        public bool EstSupprime { get; set; }

        /// <summary> Catégorie des relevés bancaires. </summary>
        [DataMember]
        public bool EstCategorieReleveBancaire { get; set; }

        /// <summary> Catégorie de consultation. </summary>
        [DataMember]
        public bool EstCategorieConsultation { get; set; }

        /// <summary> Code du type de taux de TVA. </summary>
        [DataMember]
        public string CodeTypeTauxTVA { get; set; }

        /// <summary> Taux libre. </summary>
        [DataMember]
        public decimal? TauxLibre { get; set; }

        /// <summary> Favori associé. </summary>
        [DataMember]
        public Favori Favori { get; set; }
    }
}
