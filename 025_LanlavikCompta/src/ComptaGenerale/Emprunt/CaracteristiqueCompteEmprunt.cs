using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Caractéristiques d'un compte emprunt
    /// </summary>
    [DataContract]
    public class CaracteristiqueCompteEmprunt
    {
        /// <summary>
        /// Compte emprunt 
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Libellé du compte emprunt
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Catégorie emprunt du compte emprunt
        /// </summary>
        [DataMember]
        public EnumCategorieEmprunt? CategorieEmprunt { get; set; }

        /// <summary>
        /// Mode de remboursement de l'emprunt
        /// </summary>
        [DataMember]
        public EnumModeRemboursementEmprunt? ModeRemboursementEmprunt { get; set; }

        /// <summary>
        /// Analytique obligatoire
        /// </summary>
        [DataMember]
        public bool? AnalytiqueObligatoire { get; set; }

        /// <summary>
        /// Arrêt sur la ligne d'analytique
        /// </summary>
        [DataMember]
        public bool? ArretSurZoneAnalytique { get; set; }

        /// <summary>
        /// Génération d'écritures comptables
        /// </summary>
        [DataMember]
        public bool? GenerationEcriture { get; set; }
    }
}
