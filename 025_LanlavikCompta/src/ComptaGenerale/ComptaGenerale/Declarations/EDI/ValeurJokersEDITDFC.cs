/*
 * Values for the placeholders used when building an EDI output. They cover the dossier and state
 * codes, the recipient code and name, the period bounds, Millesime and MillesimeExo as strings,
 * CodePED and NomPED, and the SIRET number.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
    [DataContract]
    public class ValeurJokersEDITDFC
    {
        [DataMember]
        public string CodeDossier { get; set; }

        [DataMember]
        public string CodeEtat { get; set; }

        [DataMember]
        public string CodeDestinataire { get; set; }

        [DataMember]
        public string NomDestinataire { get; set; }

        /// <summary>
        /// The period bounds are non-nullable, so a missing element deserializes as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateDebutPeriode { get; set; }

        [DataMember]
        public DateTime DateFinPeriode { get; set; }

        [DataMember]
        public string Millesime { get; set; }

        [DataMember]
        public string CodePED { get; set; }

        [DataMember]
        public string NomPED { get; set; }

        [DataMember]
        public string NumSiret { get; set; }

        [DataMember]
        public string MillesimeExo { get; set; }
    }
}
