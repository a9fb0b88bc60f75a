/*
 * Holds the number, status, label and creation and modification dates of a version as data
 * contract members.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Données communes aux versions d'état et de forme du générateur d'états.
    /// </summary>
    [DataContract]
    public class GeVersionBase
    {
        /// <summary>
        /// A string, so sorted as text "10" comes before "9".
        /// </summary>
        [DataMember]
        public string NumeroVersion { get; set; }

        /// <summary>
        /// Unset it is Brouillon, value 0.
        /// </summary>
        [DataMember]
        public StatutVersion Statut { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Not nullable; unset it holds DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateCreation { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }
    }
}
