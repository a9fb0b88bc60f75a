using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Calcul des autres frais d'un emprunt
    /// </summary>
    [DataContract]
    public class AutresFraisEmpruntComptable
    {
        /// <summary>
        /// Critères simples
        /// </summary>
        [DataMember]
        public CriteresSimplesAutresFraisEmpruntComptable CriteresSimples { get; set; }

        /// <summary>
        /// Taux ou montants applicables par date
        /// </summary>
        [DataMember]
        public List<TauxEtenduEmpruntComptable> Taux { get; set; }
    }
}
