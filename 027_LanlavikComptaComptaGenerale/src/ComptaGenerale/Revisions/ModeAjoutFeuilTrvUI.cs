/*
 * Wraps a ModeAjoutFeuilTrv value, which sets how a worksheet is added, together with a Guid key.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class ModeAjoutFeuilTrvUI
    {
        [Data.Key]
        public Guid Key { get; set; }

        public Enumerations.ModeAjoutFeuilTrv ModeAjoutFeuilTrv { get; set; }

    }
}
