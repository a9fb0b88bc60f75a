/*
 * Holds one text cell of an n-uple value row, keyed by ValeurId. Chaine is a string and can be
 * null like any string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UINupleString
    /// </summary>
    public class UINupleString
    {
        public Guid ValeurId { get; set; }

        public string Chaine { get; set; }
    }
}
