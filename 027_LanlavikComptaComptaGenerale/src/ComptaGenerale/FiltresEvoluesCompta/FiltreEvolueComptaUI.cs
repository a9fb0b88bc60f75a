/*
 * Holds the settings of one filter entry: a Guid key marked Data.Key, flags for an assistant and a
 * formula, the formula text, an Operator from Lanlavik.Data.AdvancedFilter, and a flag for whether
 * the formula block is shown.
 */
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    public class FiltreEvolueComptaUI
    {
        [Data.Key]
        public Guid Key { get; set; }

        public bool PossedeAssistant { get; set; }

        public bool PossedeFormule { get; set; }

        public string Formule { get; set; }

        public Lanlavik.Data.AdvancedFilter.Operator Operateur { get; set; }

        public bool EstBlocFormuleVisible { get; set; }
    }
}
