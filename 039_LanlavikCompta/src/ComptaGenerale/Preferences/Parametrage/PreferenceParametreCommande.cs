/*
 * Holds an IdRubrique Guid and an integer MyProperty, with no behaviour.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage
{
    public class PreferenceParametreCommande
    {
        public Guid IdRubrique { get; set; }
        public int MyProperty { get; set; }
    }
}
