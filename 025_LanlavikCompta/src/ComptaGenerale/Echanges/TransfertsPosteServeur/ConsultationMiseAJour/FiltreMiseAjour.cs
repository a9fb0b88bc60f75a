/*
 * Carries the criteria for consulting transferred updates as a data contract, so each of its six
 * members is serialized across the service boundary.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour
{
    /// <summary>
    /// Filtre de consultation des mises à jour transférées.
    /// </summary>
    [DataContract]
    public class FiltreMiseAjour
    {
        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string CodeSite { get; set; }

        [DataMember]
        public string CodeCollaborateur { get; set; }

        [DataMember]
        public string NomFichier { get; set; }

        /// <summary>
        /// DateDebut and DateFin are non-nullable, so a bound left unset arrives as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        [DataMember]
        public DateTime DateFin { get; set; }
    }
}
