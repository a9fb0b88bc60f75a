/*
 * Holds a ModeMajModule value, marked with the Key attribute, together with a Libelle label
 * string.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class DonneesEmpruntsContrats
    {
        [Key]
        public ModeMajModule TypeDonneesEmpruntsContrats { get; set; }
        public string Libelle { get; set; }
    }
}
