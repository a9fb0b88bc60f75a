/*
 * Bundles the EstCreation and EstDuplication flags, the current Forme and an IObjectProvider into
 * one settable object. The two flags are not kept mutually exclusive.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class ParamSaisieFormeUI
    {
        public bool EstCreation { get; set; }
        public bool EstDuplication { get; set; }
        public Forme FormeCourante { get; set; }
        public IObjectProvider ParentModule { get; set; }
    }
}
