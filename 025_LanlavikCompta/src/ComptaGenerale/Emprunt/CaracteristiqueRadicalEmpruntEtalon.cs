using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Caractéristiques d'un radical
    /// </summary>
    [DataContract]
    public class CaracteristiqueRadicalEmpruntEtalon
    {
        /// <summary>
        /// Radical
        /// </summary>
        [DataMember]
        public string Radical { get; set; }

        /// <summary>
        /// Libellé du compte emprunt
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Génération d'écritures comptables
        /// </summary>
        [DataMember]
        public bool? GenerationEcriture { get; set; }

        /// <summary>
        /// Analytique obligatoire
        /// </summary>
        [DataMember]
        public bool? AnalytiqueObligatoire { get; set; }

        /// <summary>
        /// Catégorie emprunt du compte emprunt
        /// </summary>
        [DataMember]
        public EnumCategorieEmprunt? CategorieEmprunt { get; set; }

        /// <summary>
        /// Arret sur la ligne d'analytique
        /// </summary>
        [DataMember]
        public bool? ArretSurZoneAnalytique { get; set; }

        /// <summary>
        /// Mode de remboursement de l'emrpunt
        /// </summary>
        [DataMember]
        public EnumModeRemboursementEmprunt? ModeRemboursementEmprunt { get; set; }
    }
}
