/*
 * Holds a lettrage code, a nullable partial-lettrage flag that can stay unset, and a Guid key
 * marked Data.Key.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class CodeLettrageManuelUI
    {
        public string CodeLettrage { get; set; }

        public bool? EstLettragePartiel { get; set; }

        [Data.Key]
        public Guid Key { get; set; }
    }
}
