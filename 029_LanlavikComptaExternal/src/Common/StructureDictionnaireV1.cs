using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Structure d'un dictionnaire de valeurs
    /// </summary>
    [DataContract]
    public class StructureDictionnaireV1
    {
        /// <summary>
        /// Type du dictionnaire
        /// </summary>
        [DataMember]
        public TypeDictionnaireV1 TypeDictionnaire { get; set; }

        /// <summary>
        /// Cible des valeurs
        /// </summary>
        [DataMember]
        public CibleDictionnaireV1 Cible { get; set; }

        /// <summary>
        /// Propriétaire
        /// </summary>
        [DataMember]
        public TypeProprieteV1 Proprietaire { get; set; }

        /// <summary>
        /// Les valeurs sont périodiques
        /// </summary>
        [DataMember]
        public bool EstPeriodique { get; set; }

        /// <summary>
        /// Les valeurs sont indicées
        /// </summary>
        [DataMember]
        public bool EstTableau { get; set; }

        /// <summary>
        /// Niveau
        /// </summary>
        [DataMember]
        public int? Niveau { get; set; }
    }
}
