/*
 * Describes which movements a lettrage works on: a range of account codes, a Cycle string, a date
 * range and a TypeSituationCompte value, all plain serialized fields with no checks in this class.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class FiltreLettrage
    {
        [DataMember]
        public string CompteDebut { get; set; }

        [DataMember]
        public string CompteFin { get; set; }

        [DataMember]
        public string Cycle { get; set; }

        /// <summary>
        /// The dates are not nullable, so an unset DateDebut or DateFin deserializes as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        [DataMember]
        public DateTime DateFin { get; set; }

        [DataMember]
        public TypeSituationCompte SituationCompte { get; set; }
    }
}
