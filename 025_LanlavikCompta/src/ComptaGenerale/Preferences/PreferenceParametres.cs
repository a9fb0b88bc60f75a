/*
 * Carries a module type and two rubric identifiers as plain settable values, with no checks.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    public class PreferenceParametres
    {
        public EnumModuleCompta TypeModule { get; set; }

        public Guid IdRubriqueParente { get; set; }

        public Guid IdRubriqueCourante { get; set; }
    }
}
