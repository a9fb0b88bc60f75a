/*
 * Maps the integer TypeModule of a SuppressionDossierInterop to its EnumTypeModule member, and
 * raises an ApplicationException when no member has that value.
 */
using Lanlavik.Compta.Common.Interop.SuppressionEntreprise;
using System;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.Common.Interop.SuppressionDossier
{
    public static class SuppressionDossierInteropExtensions
    {
        /// <summary>
        /// Récupérer l'enum du module associé
        /// </summary>
        public static EnumTypeModule GetTypeModule(this SuppressionDossierInterop suppressionDossierInterop)
        {
            try
            {
                // Walks the defined enum values and takes the first whose integer equals
                // TypeModule; First throws when nothing matches.
                return Enum.GetValues(typeof(EnumTypeModule))
                    .Cast<EnumTypeModule>()
                    .Where(e => (int)e == suppressionDossierInterop.TypeModule)
                    .First();
            }
            catch (Exception)
            {
                // Any exception from the lookup is replaced by this one, which reports the unknown
                // value formatted invariantly.
                throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, "EnumTypeModule inconnu : {0}", suppressionDossierInterop.TypeModule));
            }
        }
    }
}
