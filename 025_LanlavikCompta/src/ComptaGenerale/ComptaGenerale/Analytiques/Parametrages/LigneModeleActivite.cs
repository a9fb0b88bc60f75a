using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Activité (regroupement d'un axe) à laquelle s'applique un modèle de quantités.
    /// </summary>
    [DataContract]
    public class LigneModeleActivite
    {
        /// <summary> Identifiant de la ligne. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du modèle de quantités. </summary>
        [DataMember]
        public Guid ModeleQuantiteId { get; set; }

        /// <summary> Identifiant de l'axe analytique. </summary>
        [DataMember]
        public Guid AnaAxeId { get; set; }

        /// <summary> Code de l'axe analytique. </summary>
        [DataMember]
        public string AnaAxeCode { get; set; }

        /// <summary> Code de l'activité. </summary>
        [DataMember]
        public CodeActivite CodeActivite { get; set; }

        /// <summary> Libellé du regroupement. </summary>
        [DataMember]
        public string LibelleRegroupement { get; set; }
    }
}
