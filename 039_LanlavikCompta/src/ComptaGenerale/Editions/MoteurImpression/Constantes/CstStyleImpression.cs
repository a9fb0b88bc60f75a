/*
 * Style names used by the print engine. The first group covers report blocks such as the header,
 * the main and comparison frames, table top and bottom, subtotal, total and line spacing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Constantes
{
    public static class CstStyleImpression
    {
        public static readonly string Entete = "entete";
        public static readonly string CadrePrincipal = "principal";
        public static readonly string CadreComparatif1 = "comparatif1";
        public static readonly string CadreComparatif2 = "comparatif2";
        public static readonly string HautTableau = "hauttableau";
        public static readonly string BasTableau = "bastableau";
        public static readonly string SousTotal = "soustotal";
        public static readonly string Total = "total";
        public static readonly string Interligne = "interligne";

        /// <summary>
        /// A second set of style names, compared as exact strings, is used for the BProjetes
        /// titles, spacing and comments and for the Plaquette_2011 layout and its column.
        /// </summary>
        public static readonly string BProjeteTitre = "BProjetes_titre";
        public static readonly string BProjeteInterligne = "BProjetes_interligne";
        public static readonly string BProjeteCommentaires = "BProjetes_commentaires";
        public static readonly string Plaquette2011 = "Plaquette_2011";
        public static readonly string Plaquette2011Colonne = "Plaquette_2011_colonne";
    }
}
