/*
 * Pairs a code string with a label string; both start as null.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class DossierEtalonPourEnvoiPlateformeUI
    {
        public String Code { get; set; }
        public String Libelle { get; set; }
    }
}
