/*
 * Holds a single string Code, marked with the Key attribute from Lanlavik.Data, as the object's
 * only value. Code starts as null.
 */
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class ExportIni
    {
        /// <summary>
        /// Code du paramètre
        /// </summary>
        [Key]
        public string Code { get; set; }

    }
}
