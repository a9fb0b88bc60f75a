using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe de Catégorie d'actualisation
    /// </summary>
    [DataContract]
    public class ParametreActualisationCategorie
    {
        /// <summary>
        /// Code fonctionnelle de la catégorie d'actualisation
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public string Code { get; set; }

        /// <summary>
        /// Ordre de la catégorie d'actualisation
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Libelle de la catégorie d'actualisation
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
