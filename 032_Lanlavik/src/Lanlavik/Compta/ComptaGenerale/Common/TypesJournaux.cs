/*
 * Maps each journal type to the short string code that stands for it, with NonTypee as the untyped
 * entry.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public static class TypesJournaux
    {
        public static readonly string NonTypee = "";
        /// <summary>
        /// Every typed journal code is two lower-case letters, derived from the type name, for
        /// example "od" for OperationsDiverses.
        /// </summary>
        public static readonly string Achat = "ac";
        public static readonly string ANouveau = "an";
        public static readonly string Extourne = "ex";
        public static readonly string Analytique = "ly";
        public static readonly string OperationsDiverses = "od";
        public static readonly string Situation = "si";
        public static readonly string Stock = "st";
        public static readonly string Tresorerie = "tr";
        public static readonly string Vente = "ve";
    }
}
