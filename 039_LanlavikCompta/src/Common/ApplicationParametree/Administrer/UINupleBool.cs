/*
 * Holds one boolean cell of an n-uple value row, keyed by ValeurId. Booleen is nullable, so the
 * cell can stay unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UINupleBool
    /// </summary>
    public class UINupleBool
    {
        public Guid ValeurId { get; set; }

        public bool? Booleen { get; set; }
    }
}
