using System;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// La Classe représentant un dto
    /// </summary>
    [DataContract]
    public class CategorieVenteCaisse
    {
        #region Propriété

        /// <summary>
        /// Recupère ou définit l'id d'une caisse
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Recupère ou définit l'Id du Dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Recupère ou définit l'Id du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Recupère ou définit l'Id de la caisse
        /// </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary>
        /// Recupère ou définit le libelle de la categoriie
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Recupère ou définit l'Id du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Recupère ou définit l'Id du code tva
        /// </summary>
        [DataMember]
        public Guid? CodeTvaId { get; set; }

        /// <summary>
        /// Récupère ou définit Le type de donnée extra comptable
        /// </summary>
        [DataMember]
        public TypeDonneeExtraComptable? TypeDonneeExtraComptable { get; set; }

        /// <summary>
        /// Recupère ou définit l'orde d'affichage des categories de la caisse
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Recupère ou définit si la categorie de vente est actif
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Code de l'activité du document comptable associé à la categorie (origine poste)
        /// </summary>
        [DataMember]
        public string CodeActivite { get; set; }

        /// <summary>
        /// Découpe activité du document comptable associé à la categorie (origine poste)
        /// </summary>
        [DataMember]
        public string DecoupeActivite { get; set; }

        #endregion Propriété
    }
}
