using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Autres frais d'un emprunt
    /// </summary>
    [DataContract]
    public class AutresFraisEmprunt
    {
        /// <summary>
        /// Critères simples des autres frais
        /// </summary>
        [DataMember]
        public CriteresSimplesAutresFraisEmpruntComptable CriteresSimples { get; set; }

        /// <summary>
        /// Taux ou montants des autres frais par date
        /// </summary>
        [DataMember]
        public List<TauxEtenduEmprunt> Taux { get; set; }
    }
}
