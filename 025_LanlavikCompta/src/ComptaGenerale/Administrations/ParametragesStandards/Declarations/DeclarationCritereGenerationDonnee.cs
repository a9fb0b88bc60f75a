using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Donnée d'une déclaration récurrente à alimenter
    /// </summary>
    [DataContract]
    public class DeclarationCritereGenerationDonnee
    {
        /// <summary>
        /// Ordre d'alimentation pour la donnée de l'entité à créer
        /// </summary>
        [DataMember]
        public short Ordre { get; set; }

        /// <summary>
        /// Code de donnée de l'objet à créer
        /// </summary>
        [DataMember]
        public string DonneeAAlimenter { get; set; }

        /// <summary>
        /// Code de donnée pour alimenter
        /// </summary>
        [DataMember]
        public string DonneeValeur { get; set; }
    }
}
