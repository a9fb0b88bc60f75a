namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML des comptes.
        /// </summary>
        public static class CompteInputSetting
        {
            /// <summary>
            /// Champ de saisi de compte avec interval
            /// </summary>
            public static readonly string InputCompteSetting = "CompteInputSetting";

            /// <summary>
            /// Kind du lookup des comptes en mode intervalle.
            /// </summary>
            public static readonly string CompteIntervalleLookupKind = "CO.Comptes.CompteIntervalleLookupKind";

            /// <summary>
            /// Tag CompteDebut
            /// </summary>
            public static readonly string CompteDebut = "CompteDebut";

            /// <summary>
            /// Tag CompteFin
            /// </summary>
            public static readonly string CompteFin = "CompteFin";

            /// <summary>
            /// Tag CaractereCompletion
            /// </summary>
            public static readonly string CaractereCompletion = "CaractereCompletion";
        }
    }
}
