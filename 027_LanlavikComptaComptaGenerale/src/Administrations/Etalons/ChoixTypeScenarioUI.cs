/*
 * Holds two independent flags; nothing here stops both being true at once.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class ChoixTypeScenarioUI
    {
        public Boolean EstPredefini { get; set; }
        public Boolean EstPersonnalise { get; set; }
    }
}
