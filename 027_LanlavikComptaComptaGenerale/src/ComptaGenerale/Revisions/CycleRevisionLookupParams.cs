/*
 * Holds the lookup parameters for revision cycles: the dossier and period Guids, a reload flag and
 * the ProgTrvPerio context.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class CycleRevisionLookupParams
    {
        public Guid DossierId { get; set; }
        public Guid PeriodeId { get; set; }
        public bool EstCycleARecharger { get; set; }
        public ProgTrvPerio ProgTrvPerio { get; set; }
    }
}
