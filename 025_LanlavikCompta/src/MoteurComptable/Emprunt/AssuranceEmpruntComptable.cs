using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Calcul de l'assurance d'un emprunt
    /// </summary>
    [DataContract]
    public class AssuranceEmpruntComptable
    {
        /// <summary>
        /// Critères simples
        /// </summary>
        [DataMember]
        public CriteresSimplesAssuranceEmpruntComptable CriteresSimples { get; set; }

        /// <summary>
        /// Taux ou montants applicables par date
        /// </summary>
        [DataMember]
        public List<TauxEtenduEmpruntComptable> Taux { get; set; }
    }
}
