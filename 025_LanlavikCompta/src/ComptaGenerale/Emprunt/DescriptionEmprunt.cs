using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Description d'un emprunt
    /// </summary>
    [DataContract]
    public class DescriptionEmprunt
    {
        /// <summary>
        /// Libellé de l'emprunt
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant du compte emprunt
        /// </summary>
        [DataMember]
        public Guid CompteEmpruntId { get; set; }

        /// <summary>
        /// [A ne plus utiliser] Libellé du groupe
        /// </summary>
        [DataMember]
        public string Groupe { get; set; }

        /// <summary>
        /// Numéro de l'emprunt
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Numéro d'ordre de l'emprunt
        /// </summary>
        [DataMember]
        public int? NumeroOrdre { get; set; }

        /// <summary>
        /// Organisme prêteur
        /// </summary>
        [DataMember]
        public string OrganismePreteur { get; set; }

        /// <summary>
        /// Catégorie de l'emprunt
        /// </summary>
        [DataMember]
        public EnumCategorieEmprunt? Categorie { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }

        /// <summary>
        /// Frais de dossier
        /// </summary>
        [DataMember]
        public decimal? FraisDossier { get; set; }

        /// <summary>
        /// Gestion des engagements
        /// </summary>
        [DataMember]
        public bool? GestionEngagements { get; set; }

        /// <summary>
        /// Intérêts fiscalement non déductibles
        /// </summary>
        [DataMember]
        public bool? InteretsFiscalementNonDeductibles { get; set; }

        /// <summary>
        /// Identifiant de l'objet de l'emprunt
        /// </summary>
        [DataMember]
        public Guid? ObjetId { get; set; }

        /// <summary>
        /// Pourcentage de déductibilité
        /// </summary>
        [DataMember]
        public decimal? PourcentageDeductibilite { get; set; }

        /// <summary>
        /// Echéancier simulation
        /// </summary>
        [DataMember]
        public bool? Simulation { get; set; }

        /// <summary>
        /// Type des autres frais
        /// </summary>
        [DataMember]
        public string TypeAutresFrais { get; set; }

        /// <summary>
        /// Type de taux
        /// </summary>
        [DataMember]
        public EnumTypeTauxEmprunt? TypeTaux { get; set; }
    }
}
