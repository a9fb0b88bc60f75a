using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe de paramètre d'actualisation
    /// </summary>
    [DataContract]
    public class ParametreActualisation
    {
        /// <summary>
        /// Code fonctionnel du paramètre d'actualisation
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public string Code { get; set; }

        /// <summary>
        /// Ordre du paramètre d'actualisation
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Libelle du paramètre d'actualisation
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant du paramètre d'actualisation
        /// </summary>
        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ParametreActualisationConcept ParametreActualisationConcept { get; set; }
        /// <summary>
        /// Catégorie du paramètre d'actualisation
        /// </summary>
        [DataMember]
        public ParametreActualisationCategorie ParametreActualisationCategorie { get; set; }
    }
}
