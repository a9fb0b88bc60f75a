using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Situation de consultation des emprunts (0 capital début, 1 nouveaux financements, 2 remboursements, 3 capital fin)
    /// </summary>
    [DataContract]
    public class SituationConsultationEmprunt
    {
        /// <summary>
        /// Identifiant de la situation
        /// </summary>
        [DataMember]
        public int Identifiant { get; set; }
    }
}
