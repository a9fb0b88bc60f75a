/*
 * Loan gap-check parameters: a date interval and a situation Guid. With no Order set, members
 * serialize alphabetically, so IdSituationP comes before IntervalleDates.
 */
using Lanlavik.Compta.Common.Interop.Dates;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    [DataContract(Namespace = "")]
    public class ParametresControleEcartEmpruntContratInteropEntity
    {
        [DataMember]
        public IntervalleDatesInterop IntervalleDates { get; set; }
        [DataMember]
        public Guid IdSituationP { get; set; }
    }
}
