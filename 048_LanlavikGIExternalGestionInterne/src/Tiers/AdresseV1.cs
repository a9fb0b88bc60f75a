using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant l'adresse d'un tiers V1
    /// </summary>
    [DataContract]
    public class AdresseV1
    {
        /// <summary>
        /// Obtient ou définit la première ligne de l'adresse
        /// </summary>
        [DataMember]
        public string Ligne1 { get; set; }
        /// <summary>
        /// Obtient ou définit la deuxième ligne de l'adresse
        /// </summary>
        [DataMember]
        public string Ligne2 { get; set; }
        /// <summary>
        /// Obtient ou définit la troisième ligne de l'adresse
        /// </summary>
        [DataMember]
        public string Ligne3 { get; set; }
        /// <summary>
        /// Obtient ou définit l'extension de l'adresse
        /// </summary>
        [DataMember]
        public string Extension { get; set; }
        /// <summary>
        /// Obtient ou définit le numéro de la voie
        /// </summary>
        [DataMember]
        public string NumeroVoie { get; set; }
        /// <summary>
        /// Obtient ou définit le nom de la voie (rue)
        /// </summary>
        [DataMember]
        public string Rue { get; set; }
        /// <summary>
        /// Obtient ou définit la ville
        /// </summary>
        [DataMember]
        public string Ville { get; set; }
        /// <summary>
        /// Obtient ou définit le code pays iso
        /// </summary>
        [DataMember]
        public string PaysCodeIso { get; set; }
        /// <summary>
        /// Obtient ou définit le code pays déb
        /// </summary>
        [DataMember]
        public string PaysCodeDeb { get; set; }
        /// <summary>
        /// Obtient ou définit le libellé du pays
        /// </summary>
        [DataMember]
        public string LibellePays { get; set; }
        /// <summary>
        /// Obtient ou définit la description du département
        /// </summary>
        [DataMember]
        public string Departement { get; set; }
        /// <summary>
        /// Obtient ou définit le code postal
        /// </summary>
        [DataMember]
        public string CodePostal { get; set; }
        /// <summary>
        /// Obtient ou définit le code de la commune Insee
        /// </summary>
        [DataMember]
        public string CodeInseeCommune { get; set; }
    }
}
