/*
 * Holds the default lettrage code and the code handed back after entry, a nullable partial flag,
 * and a Guid key marked Data.Key.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class ContexteSaisieLettrageManuelUI
    {
        public string CodeLettrageParDefaut { get; set; }

        public string CodeLettrageEnRetour { get; set; }

        [Data.Key]
        public Guid Key { get; set; }

        public bool? EstLettragePartiel { get; set; }
    }
}
