using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Catégorie de libellés automatiques
    /// </summary>
    [DataContract]
    public class CategorieV1
    {
        /// <summary>
        /// Identifiant de la catégorie
        /// </summary>
        [DataMember]
        public Guid CategorieId { get; set; }

        /// <summary>
        /// Identifiant fonctionnel
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de la rubrique
        /// </summary>
        [DataMember]
        public Guid RubriqueId { get; set; }

        /// <summary>
        /// Libellé de la catégorie
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Nom de l'icône
        /// </summary>
        [DataMember]
        public string NomIcone { get; set; }

        /// <summary>
        /// Code du type de taux de TVA
        /// </summary>
        [DataMember]
        public string CodeTypeTauxTVA { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Type de la rubrique
        /// </summary>
        [DataMember]
        public TypeRubriqueV1 TypeLibelleRubrique { get; set; }

        /// <summary>
        /// La catégorie est une catégorie de relevé bancaire
        /// </summary>
        [DataMember]
        public bool EstCategorieReleveBancaire { get; set; }

        /// <summary>
        /// La catégorie est supprimée
        /// </summary>
        [DataMember]
        public bool EstSupprime { get; set; }
    }
}
