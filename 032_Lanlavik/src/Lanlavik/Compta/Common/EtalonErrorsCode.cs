/*
 * Builds two dotted resource keys under the prefix "Common.EtalonErrors.", such as
 * "Common.EtalonErrors.LibelleEtalonObligatoire", by joining constants when the type initializes.
 */
namespace Lanlavik.Compta.Common
{
    public static class EtalonErrorsCode
    {
        private const string Namespace = "Common";
        private const string ResourceName = "EtalonErrors";
        private const string ResourceNameComplet = Namespace + "." + ResourceName;
        /// <summary>
        /// The trailing dot separates the resource name from each entry name.
        /// </summary>
        private const string Racine = ResourceNameComplet + ".";

        public static readonly string EtalonAbsentOuNonMouline = Racine + "EtalonAbsentOuNonMouline";
        public static readonly string LibelleEtalonObligatoire = Racine + "LibelleEtalonObligatoire";
    }
}
