using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Account filter built from two sources: the interval list applies only to intervals of type
    /// Compte, and IdFoncCycle only to intervals of type CompteFonctionnelCycle.
    /// </summary>
    [DataContract]
    public class FiltreDonneesCompte
    {
        #region Propriétés

        /// <summary>
        /// Liste des interalles de compte. Le filtre ne s'applique que sur les comptes dont TypeIntervalle = Compte
        /// </summary>
        [DataMember]
        public List<IntervalleDetail> ListeIntervalleDetail { get; set; }


        /// <summary>
        /// Compte fonctionnel de cycle. Le filtre ne s'applique que sur les comptes dont TypeIntervalle = CompteFonctionnelCycle
        /// </summary>
        [DataMember]
        public Guid IdFoncCycle { get; set; }
        #endregion Propriétés
    }
}
