using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom.Compta.Harmonisation
{
    /// <summary>
    /// Paramètres du retaillage des comptes de la gestion commerciale.
    /// </summary>
    [DataContract]
    public class RetaillerParamsV1
    {
        /// <summary>
        /// Longueur des comptes après retaillage.
        /// </summary>
        [DataMember]
        public int LongueurRetaillage { get; set; }

        /// <summary>
        /// Entreprises dont les comptes sont retaillés.
        /// </summary>
        [DataMember]
        public List<Guid> ListeEntrepriseId { get; set; } = new List<Guid>();
    }
}
