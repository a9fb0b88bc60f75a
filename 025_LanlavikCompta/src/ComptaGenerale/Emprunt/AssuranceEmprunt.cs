using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Assurance d'un emprunt
    /// </summary>
    [DataContract]
    public class AssuranceEmprunt
    {
        /// <summary>
        /// Critères simples de l'assurance
        /// </summary>
        [DataMember]
        public CriteresSimplesAssuranceEmpruntComptable CriteresSimples { get; set; }

        /// <summary>
        /// Taux ou montants de l'assurance par date
        /// </summary>
        [DataMember]
        public List<TauxEtenduEmprunt> Taux { get; set; }
    }
}
