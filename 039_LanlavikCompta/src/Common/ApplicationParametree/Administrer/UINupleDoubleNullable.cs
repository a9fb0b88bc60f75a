/*
 * Holds one numeric cell of an n-uple value row, keyed by ValeurId. Numeric is a nullable double,
 * so the cell can stay unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UINupleDoubleNullable
    /// </summary>
    public class UINupleDoubleNullable
    {
        public Guid ValeurId { get; set; }

        public double? Numeric { get; set; }
    }
}
