/*
 * Holds one date cell of an n-uple value row, keyed by ValeurId. Date is a nullable DateTime, so
 * the cell can stay unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UINupleDateTimeNullable
    /// </summary>
    public class UINupleDateTimeNullable
    {
        public Guid ValeurId { get; set; }

        public DateTime? Date { get; set; }
    }
}
