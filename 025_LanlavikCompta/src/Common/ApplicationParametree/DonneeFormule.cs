using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe DTO d'échange d'une donnée formule
    /// </summary>
    [DataContract, Serializable]
    public class DonneeFormule
    {
        /// <summary>
        /// Getter / setter pour id.
        /// </summary>
        [Key, DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Expression interne (Ou expression technique), représentation textuelle de la formule utilisée pour le compilateur.
        /// </summary>
        [DataMember]
        public string ExpressionInterne { get; set; }

        /// <summary>
        /// Expression métier de la formule.
        /// </summary>
        [DataMember]
        public string ExpressionMetier { get; set; }

        /// <summary>
        /// Expression compilée de la formule
        /// </summary>
        [DataMember]
        public Noeud ExpressionCompilee { get; set; }
    }
}
