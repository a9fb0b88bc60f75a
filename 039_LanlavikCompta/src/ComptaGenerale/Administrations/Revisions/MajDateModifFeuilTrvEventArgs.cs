/*
 * Event data carrying a worksheet's domain id, its id and its new modification date.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public class MajDateModifFeuilTrvEventArgs : EventArgs
    {
        public int FeuilleDomaineId { get; set; }

        public Guid FeuilleId { get; set; }

        public DateTime DateModification { get; set; }
    }
}
