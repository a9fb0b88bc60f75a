using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Élément paramétrable suivi d'un décalage de période ("Matrice-FORMULE01(P-1)")
    /// </summary>
    [DataContract, Serializable]
    public class ElementParametrablePeriode : ElementParametrable
    {
        /// <summary>
        /// Le décalage de période (0 pour la période courante)
        /// </summary>
        [DataMember]
        public int Periode { get; set; }
    }
}
