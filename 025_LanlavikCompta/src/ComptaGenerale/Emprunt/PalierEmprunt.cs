using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Palier d'un emprunt.
    /// </summary>
    [DataContract]
    public class PalierEmprunt
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Date et montant du palier. </summary>
        [DataMember]
        public PalierEmpruntComptable PalierComptable { get; set; }
    }
}
