using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Filtre compte
    /// </summary>
    [DataContract]
    public class FiltreCompte
    {
        /// <summary>
        /// Date de début de période
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de période
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// L'intervalle de compte
        /// </summary>
        [DataMember]
        public IntervalleDeCompte Intervalle { get; set; }
    }
}
