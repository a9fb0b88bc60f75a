/*
 * Options for duplicating a list: an optional selected perimeter, the plan-comptable flag and an
 * optional start date of the source application period. Every member is nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIDupliquerListe
    /// </summary>
    public class UIDupliquerListe
    {
        public System.Nullable<Guid> PerimetreSelectionne { get; set; }

        public bool? EstPlanComptableAgricole { get; set; }

        public System.Nullable<DateTime> DateDebutPeriodeApplicationSource { get; set; }
    }
}
