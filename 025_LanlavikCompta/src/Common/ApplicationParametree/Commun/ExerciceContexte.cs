/*
 * Identifies an exercise by its Id and end date. DicoRangContexteExtensions returns this Id by
 * rank and picks the exercise with the earliest DateFin not before a given date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ExerciceContexte
    /// </summary>
    [DataContract]
    public class ExerciceContexte
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// TryGetRangPourDate compares only the date part of this value.
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }
    }
}
