namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML des listes de données.
        /// </summary>
        public static class ListInputSetting
        {
            /// <summary>
            /// Liste lookup unaire
            /// </summary>
            public static readonly string LookupNupleMonoSetting = "ListSingleInputSetting";

            /// <summary>
            /// Liste lookup multiple
            /// </summary>
            public static readonly string LookupNupleMultiSetting = "ListMultiInputSetting";

            /// <summary>
            /// Liste lookup classe données définition
            /// </summary>
            public static readonly string LookupClasseMetierMultiSetting = "DynamicEntityListMultiInputSetting";

            /// <summary>
            /// List ID attribute name.
            /// </summary>
            public static readonly string ListId = "ListId";
        }
    }
}
