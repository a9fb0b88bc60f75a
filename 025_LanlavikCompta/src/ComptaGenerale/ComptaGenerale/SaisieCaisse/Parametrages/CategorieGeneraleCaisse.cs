using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Catégorie générale de caisse (dépense, apport, sortie, ...).
    /// </summary>
    [DataContract]
    public class CategorieGeneraleCaisse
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

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Ordre. </summary>
        [DataMember]
        public int? Ordre { get; set; }

        /// <summary> Catégorie par défaut. </summary>
        [DataMember]
        public bool? ParDefaut { get; set; }

        /// <summary> Type de la catégorie. </summary>
        [DataMember]
        public TypeCategorieCaisse TypeCategorieCaisseId { get; set; }

        /// <summary> Type de quantité saisie. </summary>
        [DataMember]
        public TypeDonneeExtraComptable? TypeQuantiteId { get; set; }

        /// <summary> Compte associé. </summary>
        [DataMember]
        public Guid? CompteId { get; set; }

        /// <summary> Numéro du compte associé. </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary> TVA associée. </summary>
        [DataMember]
        public Guid? TVAId { get; set; }

        /// <summary> Code de la TVA associée. </summary>
        [DataMember]
        public string CodeTva { get; set; }

        /// <summary> La catégorie est supprimable. </summary>
        [DataMember]
        public bool EstSupprimable { get; set; }
    }
}
