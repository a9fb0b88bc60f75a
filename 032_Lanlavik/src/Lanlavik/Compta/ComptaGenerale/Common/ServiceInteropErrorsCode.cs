/*
 * Provides the error-message keys for the interop service under the
 * "ComptaGenerale.Common.ServiceInteropErrors." root. Each key is the root plus the field name.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class ServiceInteropErrorsCode
    {
        private const string Namespace = "ComptaGenerale.Common";
        private const string ResourceName = "ServiceInteropErrors";
        private const string ResourceNameComplet = "ComptaGenerale.Common.ServiceInteropErrors";
        private const string Racine = "ComptaGenerale.Common.ServiceInteropErrors.";
        public static readonly string ModificationDatesExerciceEtVisaModule = Racine + "ModificationDatesExerciceEtVisaModule";
        public static readonly string ModificationDatesExerciceEtVisaEntite = Racine + "ModificationDatesExerciceEtVisaEntite";
        /// <summary>
        /// This key is about GED viewing, unlike the two exercise-date keys above it.
        /// </summary>
        public static readonly string GedErreurVisualisation = Racine + "GedErreurVisualisation";
    }
}
